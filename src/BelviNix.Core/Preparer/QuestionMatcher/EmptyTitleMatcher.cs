/*
 * Matches questions that have no heading. That is either a null or empty Ueberschrift, or a
 * complete title that is exactly "()" once surrounding whitespace is trimmed.
 */
using BelviNix.Core.Extensions;
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Preparer.QuestionMatcher;

internal class EmptyTitleMatcher : IQuestionMatcher
{
    public bool Matches(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
    {
        return Matches(rawQuestion);
    }

    public bool Matches(BasisFrage rawQuestion)
    {
        return string.IsNullOrEmpty(rawQuestion.Ueberschrift) ||
               rawQuestion.CompleteTitle().Trim().Equals("()");
    }
}
