/*
 * Matches questions whose content type, as computed by the GetContentType extension, is Cm. The
 * three-argument overload ignores the answer and parameter and delegates to the question-only
 * check.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Preparer.QuestionMatcher.ContentTypeMatcher;

internal class CmQuestionMatcher : IQuestionMatcher
{
    public bool Matches(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
    {
        return Matches(rawQuestion);
    }

    public bool Matches(BasisFrage rawQuestion)
    {
        return rawQuestion.GetContentType() == ContentType.Cm;
    }
}
