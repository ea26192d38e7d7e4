/*
 * Matches questions whose content type from GetContentType is Date. The three-argument overload
 * ignores the answer and parameter and only checks the question.
 */
using BelviNix.Core.Extensions;
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Preparer.QuestionMatcher;

internal class DateQuestionMatcher : IQuestionMatcher
{
    public bool Matches(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
    {
        return Matches(rawQuestion);
    }

    public bool Matches(BasisFrage rawQuestion)
    {
        return rawQuestion.GetContentType() == ContentType.Date;
    }
}
