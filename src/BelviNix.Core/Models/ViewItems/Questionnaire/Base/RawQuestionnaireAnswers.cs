using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

/// <summary>
/// The answers of one questionnaire keyed by question id; answers created while preparing are
/// added to the same dictionary, so it holds everything that is saved.
/// </summary>
public class RawQuestionnaireAnswers
{
    public RawQuestionnaireAnswers(Dictionary<long, BasisAbklaerung> answers)
    {
        AllAnswers = answers;
    }

    public Dictionary<long, BasisAbklaerung> AllAnswers { get; }

    /// <summary>
    /// Null when the question has no answer yet.
    /// </summary>
    public BasisAbklaerung AnswerForQuestion(long questionId)
    {
        return AllAnswers.TryGetValue(questionId, out var answer) ? answer : null;
    }
}
