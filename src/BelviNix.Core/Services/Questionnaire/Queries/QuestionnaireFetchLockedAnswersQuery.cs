/*
 * Loads the locked answers of one patient for one questionnaire type: rows whose Codtr column is
 * '0', grouped per question and filtered by date. Unlike the editing and finished queries, it
 * returns the answers already keyed by question id. The public Convert method builds that
 * dictionary, and the result is wrapped in RawQuestionnaireAnswers.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Services.Questionnaire.Queries;
using SQLite;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BelviNix.Core.Services.Questionnaire.Queries;

/// <summary>
///     Fetch the RAI-Questionnaire Answers for the locked part.
/// </summary>
public class QuestionnaireFetchLockedAnswersQuery : IQuery<RawQuestionnaireAnswers>
{
    private readonly QuestionnaireType _questionnaireType;
    private readonly long _patientId;
    public QuestionnaireFetchLockedAnswersQuery(QuestionnaireType questionnaireType, long patientId)
    {
        _questionnaireType = questionnaireType;
        _patientId = patientId;
    }
    public Task<RawQuestionnaireAnswers> Execute(SQLiteAsyncConnection connection, CancellationToken ct = default)
    {
        // Each enum value picks its answer table; values outside these four throw
        // InvalidEnumArgumentException instead of querying.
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

    private async Task<RawQuestionnaireAnswers> Query<T>(SQLiteAsyncConnection connection)
        where T : BasisAbklaerung, new()
    {
        // Table and column names come from the sqlite-net mapping of T.
        var mapping = await connection.GetMappingAsync<T>();
        var sql = GetQuery(mapping);

        // _patientId fills the single ? placeholder.
        var items = await connection.QueryAsync<T>(sql, _patientId).AnyContext();

        // The rows are widened to the base type first, so one Convert serves every table type.
        var rawAnswers = Convert(items.Cast<BasisAbklaerung>().ToList());
        return new RawQuestionnaireAnswers(rawAnswers);
    }

    private static string GetQuery(TableMapping mapping)
    {
        var codtrColumn = mapping.PropertyToColumnName(nameof(BasisAbklaerung.Codtr));
        var posColumn = mapping.PropertyToColumnName(nameof(BasisAbklaerung.Pos));
        
        // Group by Frage_Id gives one row per question. The having clause keeps a group only when
        // its Datum equals the largest Datum among that question's locked rows.
        return 
            $"""
            select * from {mapping.TableName}
            where {mapping.PropertyToColumnName(nameof(BasisAbklaerung.Patientennummer))} = ?
            	and {codtrColumn} = '0'
            group by {mapping.PropertyToColumnName(nameof(BasisAbklaerung.Frage_Id))}
            having {mapping.PropertyToColumnName(nameof(BasisAbklaerung.Datum))} = max({mapping.PropertyToColumnName(nameof(BasisAbklaerung.Datum))})
            """;
    }

    // Maps the List<BasisAbklaerung> -> Dictionary<Frage_Id, BasisAbklaerung>
    public Dictionary<long, BasisAbklaerung> Convert(List<BasisAbklaerung> abklaerungen)
    {
        // The first lookup is realized via a ToDictionary-call, with the questions Frage_IDs as it's key.

        var dictionary = abklaerungen.ToDictionary(item => item.Frage_Id);

        // The ToDictionary above throws ArgumentException when two entries share a Frage_Id; input
        // from Query has one row per Frage_Id. This loop then stores each entry under its own key
        // once more.
        foreach (var abklaerung in abklaerungen)
        {
            // The indexer overwrites an existing key instead of throwing, so for equal keys a
            // later entry replaces an earlier one.
            dictionary[abklaerung.Frage_Id] = abklaerung;
        }

        return dictionary;
    }
}
