/*
 * Loads the editing answers of one patient for one questionnaire type: rows whose Codtr column is
 * '2', one per question. Execute picks the answer table type from the enum, and Query builds the
 * SQL from that table's mapping and runs it with the patient id. The rows come back as a list of
 * the shared base type.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Services.Questionnaire.Queries;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SQLite;

namespace BelviNix.Core.Services.Questionnaire.Queries;

/// <summary>
///     Fetch the RAI-Questionnaire Answers for the editable part.
/// </summary>
public class QuestionnaireFetchEditingAnswersQuery : IQuery<List<BasisAbklaerung>>
{
    private readonly QuestionnaireType _questionnaireType;
    private readonly long _patientId;
    public QuestionnaireFetchEditingAnswersQuery(QuestionnaireType questionnaireType, long patientId)
    {
        _questionnaireType = questionnaireType;
        _patientId = patientId;
    }
    public Task<List<BasisAbklaerung>> Execute(
        SQLiteAsyncConnection connection,
        CancellationToken ct = default
    )
    {
        // Each enum value maps to its own answer table; any value outside these four, such as a
        // cast integer, throws InvalidEnumArgumentException before any query runs.
        return _questionnaireType switch
        {
            QuestionnaireType.Admin =>
                Query<RaiAbklaerungAdmin>(connection),
            QuestionnaireType.Mds =>
                Query<RaiAbklaerungMds>(connection),
            QuestionnaireType.Hw =>
                Query<RaiAbklaerungHw>(connection),
            QuestionnaireType.Mh =>
                Query<RaiAbklaerungMh>(connection),
            _ =>
                throw new InvalidEnumArgumentException(nameof(_questionnaireType), (int)_questionnaireType, typeof(QuestionnaireType))
        };
    }

    private async Task<List<BasisAbklaerung>> Query<T>(SQLiteAsyncConnection connection)
        where T : BasisAbklaerung, new()
    {
        // Table and column names are read from the sqlite-net mapping of T, so the SQL follows
        // whatever names the mapping gives each property.
        var mapping = await connection.GetMappingAsync<T>();
        var sql = GetQuery(mapping);

        // _patientId is bound to the single ? placeholder rather than spliced into the SQL text.
        var items = await connection.QueryAsync<T>(sql, _patientId).AnyContext();
        // Casting to the base type lets all four table types share one return type.
        return items.Cast<BasisAbklaerung>().ToList();
    }

    private static string GetQuery(TableMapping mapping)
    {
        // Codtr is compared as the text '2', and group by Frage_Id reduces the result to one row
        // per question.
        return 
            $"""
            select * from {mapping.TableName} t1
            where {mapping.PropertyToColumnName(nameof(BasisAbklaerung.Codtr))} = '2'
            	and {mapping.PropertyToColumnName(nameof(BasisAbklaerung.Patientennummer))} = ?
            group by {mapping.PropertyToColumnName(nameof(BasisAbklaerung.Frage_Id))}
            """;
    }
}
