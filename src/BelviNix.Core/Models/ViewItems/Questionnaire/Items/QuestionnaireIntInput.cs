/*
 * Edits a whole number as text read from the answer through Source. The text is parsed into an
 * int? for the parsed-value validators, and PrepareRawAnswer writes the text back unchanged.
 * Unlike the float input, it sets no title or hint and adds no validator of its own.
 */
using System.Globalization;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

/// <summary>
/// Whole number entered as text; an empty text is no number and parses as null.
/// </summary>
public class QuestionnaireIntInput : BaseParsingQuestion<string, int?>
{
    public QuestionnaireIntInput(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, AnswerSource source,
        IQuestionnaireEntry parent) : base(rawQuestion, rawAnswer, parent)
    {
        Source = source.NotNull();
        Value = Source.Get(rawAnswer);
    }

    protected override bool TryParse(string value, out int? parsed)
    {
        parsed = null;
        // Blank text parses to null and counts as success, so an empty answer is not flagged here.
        if (string.IsNullOrWhiteSpace(value)) return true;
        // NumberStyles.Integer allows only surrounding spaces and a sign: " -12 " gives -12, but
        // "1.0", "1,000" and values beyond the int range fail.
        if (!int.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var number)) return false;
        parsed = number;
        return true;
    }

    public override void SetAnswerValue(string value)
    {
        Value = value;
    }

    public override BasisAbklaerung PrepareRawAnswer()
    {
        // The entered text is stored as it is, not the parsed number.
        Source.Set(RawAnswer, Value);
        return RawAnswer;
    }

    public class Blueprint : TallevioQuestionBlueprint<string, int?>
    {
        internal override BaseTallevioQuestion<string> BuildInternal(IQuestionnaireEntry parent)
        {
            return new QuestionnaireIntInput(RawQuestion, RawAnswer, Source, parent);
        }
    }
}
