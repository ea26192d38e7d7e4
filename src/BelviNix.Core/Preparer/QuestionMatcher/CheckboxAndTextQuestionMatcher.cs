/*
 * Matches checkbox questions whose content type, as computed by GetContentType, is RasterAndText.
 * Only the question-based Matches is defined here.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Preparer.QuestionMatcher;

public class CheckboxAndTextQuestionMatcher : IQuestionMatcher
{
    public bool Matches(BasisFrage rawQuestion)
    {
        return rawQuestion.GetContentType() == ContentType.RasterAndText && rawQuestion.Fragetyp == QuestionType.Checkbox;
    }
}
