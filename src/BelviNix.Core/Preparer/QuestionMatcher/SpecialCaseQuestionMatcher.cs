/*
 * Matches a question by exact Item and, optionally, exact ICode. With the one-argument constructor
 * Icode stays null and any ICode is accepted.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;
using System;

namespace BelviNix.Core.Preparer.QuestionMatcher;

internal class SpecialCaseQuestionMatcher : IQuestionMatcher
{
    public string Item { get; }
    public string Icode { get; }

    public SpecialCaseQuestionMatcher(string item, string icode)
    {
        Item = item;
        Icode = icode;
    }

    public SpecialCaseQuestionMatcher(string item)
    {
        Item = item;
    }

    public bool Matches(BasisFrage rawQuestion)
    {
        // A null Item never matches. A null Icode makes the second test true, because null !=
        // false holds. A set Icode must equal ICode ordinally, so ("R1b", "CHR1b") fails on an
        // ICode of "chr1b".
        return Item?.Equals(rawQuestion.Item) == true &&
               Icode?.Equals(rawQuestion.ICode) != false;
    }

    public override string ToString()
    {
        return $"{GetType().Name} (item: {Item}, icode: {Icode})";
    }
}
