/*
 * Matches text-input questions whose Item ends with the detailed-definition suffix constant. Both
 * conditions must hold, and the answer and parameter play no part.
 */
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database.User.Questionnaire;
using System;

namespace BelviNix.Core.Preparer.QuestionMatcher;

public class DetailedDefinitionMatcher : IQuestionMatcher
{
    public bool Matches(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
    {
        return Matches(rawQuestion);
    }

    public bool Matches(BasisFrage rawQuestion)
    {
        // A null Item yields false through the null-conditional and ?? instead of throwing.
        bool itemEndsWithI = rawQuestion.Item?.EndsWith(RaiConstants.Questionnaire.ItemEndingForDetailedDefinition) ?? false;
        // A question without a Fragetyp value never matches.
        bool typeIsText = rawQuestion.Fragetyp.HasValue && rawQuestion.Fragetyp.Value == QuestionType.TextInput;

        return itemEndsWithI && typeIsText;
    }
}
