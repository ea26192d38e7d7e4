/*
 * Loads every question of the newest version of one questionnaire type, in display order. Execute
 * picks the question table type from the enum. Query turns that table's mapping into SQL, runs it
 * without parameters and returns the rows as the shared base question type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Services.Questionnaire.Queries;
using SQLite;

namespace BelviNix.Core.Services.Questionnaire.Queries;

/// <summary>
///     Fetches all <see cref="BasisFrage"/> from the given questionnaire, defined by <see cref="QuestionnaireType"/>.
/// </summary>
public class QuestionnaireFetchQuery : IQuery<List<BasisFrage>>
{
    private readonly QuestionnaireType _questionnaireType;

    public QuestionnaireFetchQuery(QuestionnaireType questionnaireType)
    {
        _questionnaireType = questionnaireType;
    }

    /// <summary>
    ///     Select the concrete implementation by the given <see cref="QuestionnaireType"/>.
    /// </summary>
    /// <exception cref="InvalidEnumArgumentException"></exception>
    public Task<List<BasisFrage>> Execute(SQLiteAsyncConnection connection, CancellationToken ct = default)
    {
        // Each enum value selects its question table; any other value throws
        // InvalidEnumArgumentException.
        return _questionnaireType switch
        {
            QuestionnaireType.Admin =>
                Query<RaiAdminFrage>(connection),
            QuestionnaireType.Mds =>
                Query<RaiMdsFrage>(connection),
            QuestionnaireType.Hw =>
                Query<RaiHwFrage>(connection),
            QuestionnaireType.Mh =>
                Query<RaiMhFrage>(connection),
            _ =>
                throw new InvalidEnumArgumentException(nameof(_questionnaireType), (int)_questionnaireType, typeof(QuestionnaireType))
        };
    }
    private async Task<List<BasisFrage>> Query<T>(SQLiteAsyncConnection connection) where T : BasisFrage, new()
    {
        // The mapping of T supplies the table and column names for the SQL.
        var mapping = await connection.GetMappingAsync<T>();
        var sql = GetQuery(mapping);

        // The SQL has no placeholders, so no arguments are passed.
        var items = await connection.QueryAsync<T>(sql).AnyContext();
        // Casting to the base type lets all four question tables share one return type.
        return items.Cast<BasisFrage>().ToList();
    }

    private static string GetQuery(TableMapping mapping)
    {
        // The subquery finds the highest Version in the table, and the outer query keeps only rows
        // of that version. Example: rows with versions 1 and 2 yield only the version 2 questions.
        // With an empty table, max is NULL, the comparison never holds and the list is empty. Rows
        // are sorted by Bereich, with ties broken by Laufnr, then SubLaufnr, then Text1.
        return 
        $"""
        select t1.* from {mapping.TableName} t1
        where {mapping.PropertyToColumnName(nameof(BasisFrage.Version))} = 
        	(
        		select max(t2.{mapping.PropertyToColumnName(nameof(BasisFrage.Version))}) from {mapping.TableName} t2
        	)
        order by
        	t1.{mapping.PropertyToColumnName(nameof(BasisFrage.Bereich))},
        	t1.{mapping.PropertyToColumnName(nameof(BasisFrage.Laufnr))},
        	t1.{mapping.PropertyToColumnName(nameof(BasisFrage.SubLaufnr))},
        	t1.{mapping.PropertyToColumnName(nameof(BasisFrage.Text1))}
        """;
    }
}
