/*
 * Loads the finished answers of one patient for one questionnaire type: rows whose Codtr column is
 * '1' or '4', one per question. The flow matches the editing-answers query: the enum chooses the
 * table type, the mapping supplies table and column names, and the patient id is bound as a
 * parameter. The merged answer query gives these rows precedence over editing rows for the same
 * question.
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
///     Fetch the RAI-Questionnaire Answers for the finished part.
/// </summary>
public class QuestionnaireFetchFinishedAnswersQuery : IQuery<List<BasisAbklaerung>>
{
    private readonly QuestionnaireType _questionnaireType;
    private readonly long _patientId;
    public QuestionnaireFetchFinishedAnswersQuery(QuestionnaireType questionnaireType, long patientId)
    {
        _questionnaireType = questionnaireType;
        _patientId = patientId;
    }
    public  Task<List<BasisAbklaerung>> Execute(
        SQLiteAsyncConnection connection,
        CancellationToken ct = default
    )
    {
        // Each of the four enum values selects its answer table; any other value throws
        // InvalidEnumArgumentException before touching the database.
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
        // The mapping of T provides the table name and column names used in the SQL text.
        var mapping = await connection.GetMappingAsync<T>();
        var sql = GetQuery(mapping);

        // The one ? in the SQL takes _patientId.
        var items = await connection.QueryAsync<T>(sql, _patientId).AnyContext();
        return items.Cast<BasisAbklaerung>().ToList();
    }

    private static string GetQuery(TableMapping mapping)
    {
        // The Codtr column name is looked up once here because the condition uses it twice.
        var codtrColumn = mapping.PropertyToColumnName(nameof(BasisAbklaerung.Codtr));
        var posColumn = mapping.PropertyToColumnName(nameof(BasisAbklaerung.Pos));

        // The parentheses keep the or inside the patient filter; without them, every row with
        // Codtr '4' would match regardless of patient. Group by Frage_Id yields one row per
        // question, which the merge's ToDictionary depends on.
        return
            $"""
            select * from {mapping.TableName}
            where {mapping.PropertyToColumnName(nameof(BasisAbklaerung.Patientennummer))} = ?
            	and (
            		{codtrColumn} = '1'
            		or
            		{codtrColumn} = '4'
            		)
            group by {mapping.PropertyToColumnName(nameof(BasisAbklaerung.Frage_Id))}
            -- having {posColumn} = max({posColumn})
            """;
    }
}
