/*
 * Matches a question when its Item ends with one configured suffix and its ICode ends with
 * another. Both suffixes are fixed at construction.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;
using System;

namespace BelviNix.Core.Preparer.QuestionMatcher.GroupSpecialCaseMatcher;

internal class EndsWithQuestionMatcher : IQuestionMatcher
{
    private readonly string itemText;
    private readonly string icodeText;

    public EndsWithQuestionMatcher(string itemText, string icodeText)
    {
        this.itemText = itemText;
        this.icodeText = icodeText;
    }

    public bool Matches(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
    {
        return Matches(rawQuestion);
    }

    public bool Matches(BasisFrage rawQuestion)
    {
        // Item and ICode are dereferenced directly, so a null in either throws rather than
        // counting as a mismatch. String EndsWith with a string argument compares
        // culture-sensitively.
        return rawQuestion.Item.EndsWith(itemText) && rawQuestion.ICode.EndsWith(icodeText);
    }
}
