/*
 * Reads the highest question Version stored for one questionnaire type. Execute chooses the
 * question table type from the enum. Query builds a max() statement from that table's mapping and
 * reads the single scalar result as an int.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Services.Questionnaire.Queries;
using SQLite;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BelviNix.Core.Services.Questionnaire.Queries;

/// <summary>
///     Fetch the current version of the given <see cref="QuestionnaireType">RAI-Questionnaire</see>.
///     
///     <remarks>
///         Versions are identified by an incrementing number; the highest one is the current version.
///     </remarks>
///
/// </summary>
public class QuestionnaireFetchVersionQuery : IQuery<int>
{
    private readonly QuestionnaireType _questionnaireType;

    public QuestionnaireFetchVersionQuery(QuestionnaireType questionnaireType)
    {
        _questionnaireType = questionnaireType;
    }

    public Task<int> Execute(SQLiteAsyncConnection connection, CancellationToken ct = default)
    {
        // Each of the four enum values selects its question table; any other value throws
        // InvalidEnumArgumentException before any query runs.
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

    private async Task<int> Query<T>(SQLiteAsyncConnection connection) where T : BasisFrage, new()
    {
        // The mapping of T gives the real table and Version column names.
        var mapping = await connection.GetMappingAsync<T>();
        var sql = GetQuery(mapping);

        // ExecuteScalarAsync returns the first column of the first row, which here is the single
        // max value.
        return await connection.ExecuteScalarAsync<int>(sql).AnyContext();
    }

    private static string GetQuery(TableMapping mapping)
    {
        // Example: a table holding versions 3, 4 and 5 returns 5; the statement needs no
        // parameters.
        return $"select max({mapping.PropertyToColumnName(nameof(BasisFrage.Version))}) from {mapping.TableName};";
    }
}
