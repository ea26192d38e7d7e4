/*
 * Matches questions whose content type from GetContentType is IntAndText. Only the question-based
 * Matches is defined here.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Preparer.QuestionMatcher;

public class IntAndTextQuestionMatcher : IQuestionMatcher
{
    public bool Matches(BasisFrage rawQuestion)
    {
        return rawQuestion.GetContentType() == ContentType.IntAndText;
    }
}
