/*
 * Builds one answer set for a patient and questionnaire type. It runs the editing and the finished
 * answer queries side by side, then merges their lists into a dictionary keyed by question id.
 * Finished answers take precedence, and an editing answer is kept only for a question that has no
 * finished answer.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Extensions;
using BelviNix.Core.Services.Questionnaire.Queries;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BelviNix.Core.Services.Questionnaire.Queries;

/// <summary>
///     Fetches all the RAI-Questionnaire Answers for both the editing and the finished part.
/// </summary>
public class QuestionnaireFetchAnswersQuery : IQuery<RawQuestionnaireAnswers>
{
    private readonly QuestionnaireType _questionnaireType;
    private readonly long _patientId;
    public QuestionnaireFetchAnswersQuery(QuestionnaireType questionnaireType, long patientId)
    {
        _questionnaireType = questionnaireType;
        _patientId = patientId;
    }
    public async Task<RawQuestionnaireAnswers> Execute(SQLiteAsyncConnection connection, CancellationToken ct = default)
    {
        var editingQuery = new QuestionnaireFetchEditingAnswersQuery(_questionnaireType, _patientId);
        var finishedQuery = new QuestionnaireFetchFinishedAnswersQuery(_questionnaireType, _patientId);

        // Both queries are started before either is awaited, so they run concurrently on the same
        // connection.
        var editingAnswersTask = editingQuery.Execute(connection, ct);
        var finishedAnswersTask = finishedQuery.Execute(connection, ct);

        // If either query fails, awaiting WhenAll rethrows its exception and no merge happens.
        await Task.WhenAll([editingAnswersTask, finishedAnswersTask]).AnyContext();

        // Both tasks have completed at this point, so reading Result returns at once rather than
        // blocking.
        var editingAnswers = editingAnswersTask.Result;
        var finishedAnswers = finishedAnswersTask.Result;

        var rawAnswers = MergeAnswers(editingAnswers, finishedAnswers);
        return new RawQuestionnaireAnswers(rawAnswers);
    }

    private static Dictionary<long, BasisAbklaerung> MergeAnswers(
        List<BasisAbklaerung> editingAnswers,
        List<BasisAbklaerung> finishedAnswers
    )
    {
        // ToDictionary throws ArgumentException if two finished answers share a Frage_Id; the
        // finished query's group by returns one row per Frage_Id.
        Dictionary<long, BasisAbklaerung> answers =
            finishedAnswers.ToDictionary(item => item.Frage_Id);

        foreach (var answerEntry in editingAnswers)
        {
            // Example: finished holds Frage_Id 5 and editing holds 5 and 7; the result keeps the
            // finished 5 and adds the editing 7.
            if (answers.ContainsKey(answerEntry.Frage_Id))
            {
                continue;
            }

            answers[answerEntry.Frage_Id] = answerEntry;
        }

        return answers;
    }
}
