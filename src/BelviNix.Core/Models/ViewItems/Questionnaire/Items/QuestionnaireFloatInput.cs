/*
 * Edits a decimal as text. The text comes from the answer through Source, is checked by
 * FloatDefinitionValidator before any parsing, and is parsed into a float? for the parsed-value
 * validators. PrepareRawAnswer writes back the text, not the number.
 */
using System.Globalization;
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

/// <summary>
/// Decimal number entered as text with "." as separator; an empty text parses as null.
/// </summary>
public class QuestionnaireFloatInput : BaseParsingQuestion<string, float?>
{
    public string Title { get; }
    public string Hint { get; }

    public QuestionnaireFloatInput(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, AnswerSource source,
        IQuestionnaireEntry parent) : base(rawQuestion, rawAnswer, parent)
    {
        Source = source.NotNull();
        Value = Source.Get(rawAnswer);
        Title = rawQuestion.CompleteTitle();
        Hint = rawQuestion.CompleteAnswerDescription();
        // Checks the raw text; the two resource arguments are the messages for invalid characters
        // and for text that is too long.
        AddValidator(new FloatDefinitionValidator(
            AppResources.questionnaire_general_FloatFieldContainsInvalidCharError,
            AppResources.questionnaire_general_FloatFieldTooLongError));
    }

    protected override bool TryParse(string value, out float? parsed)
    {
        parsed = null;
        // Blank text is a successful parse to null, so an empty answer does not get the parsing
        // layer's no-value error.
        if (string.IsNullOrWhiteSpace(value)) return true;
        // With invariant culture and NumberStyles.Float, "1.5" gives 1.5 and "1e3" gives 1000, but
        // "1,5" fails because Float allows no thousands separators; a failure gives the no-value
        // error.
        if (!float.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var number)) return false;
        parsed = number;
        return true;
    }

    public override void SetAnswerValue(string value)
    {
        Value = value;
    }

    public override BasisAbklaerung PrepareRawAnswer()
    {
        // The text is stored as typed, surrounding spaces included; the trimming above only
        // affects parsing.
        Source.Set(RawAnswer, Value);
        return RawAnswer;
    }

    public class Blueprint : TallevioQuestionBlueprint<string, float?>
    {
        internal override BaseTallevioQuestion<string> BuildInternal(IQuestionnaireEntry parent)
        {
            return new QuestionnaireFloatInput(RawQuestion, RawAnswer, Source, parent);
        }
    }
}
