/*
 * Decides whether a given raw BasisFrage question fits this matcher.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Preparer.QuestionMatcher;

public interface IQuestionMatcher
{
    bool Matches(BasisFrage rawQuestion);
}
