/*
 * Matches a raw question by exact equality of its area (Bereich), sequence number (Laufnr) and
 * sub-sequence number (SubLaufnr). The three-argument overload ignores the answer and parameter
 * and only checks the question. ToString prints the three stored values.
 */
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Preparer.QuestionMatcher;

public class AreaQuestionMatcher : IQuestionMatcher
{
    private readonly string _area;
    private readonly int _sequenceNumber;
    private readonly int _subSequenceNumber;

    public AreaQuestionMatcher(string area, int sequenceNumber, int subSequenceNumber = 0)
    {
        _area = area;
        _sequenceNumber = sequenceNumber;
        _subSequenceNumber = subSequenceNumber;
    }

    /// <summary>
    /// Maps a letter to a sub-sequence number as its offset from 'a' plus one: 'a' gives 1 and 'c'
    /// gives 3. This leaves 0 for the int constructor's default. The check runs after the fields
    /// are set and accepts results from 0 to 25, so 'y' (25) passes and 'z' (26) fails.
    /// </summary>
    public AreaQuestionMatcher(string area, int sequenceNumber, char subSequenceNumber)
    {
        _area = area;
        _sequenceNumber = sequenceNumber;
        _subSequenceNumber = subSequenceNumber - 'a' + 1;
        SimpleContracts.Requires(_subSequenceNumber >= 0 && _subSequenceNumber <= 25, "Incorrect value for subSequenceNumber");
    }

    public bool Matches(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
    {
        return Matches(rawQuestion);
    }

    public bool Matches(BasisFrage rawQuestion)
    {
        return rawQuestion.Bereich == _area
                && rawQuestion.Laufnr == _sequenceNumber
                && rawQuestion.SubLaufnr == _subSequenceNumber;
    }

    public override string ToString()
    {
        return $"AreaQuestionMatcher({_area}, {_sequenceNumber}, {_subSequenceNumber})";
    }
}
