using System.Globalization;
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

/// <summary>
/// Date question; the answer holds the date as text in RaiConstants.TallevioDateTimeFormat.
/// </summary>
public class QuestionnaireDateInput : MutableQuestion<DateTime?>
{
    /// <summary>
    /// Checks a date against the date of another field; returns null when both fit.
    /// </summary>
    public delegate ValidationError DateValidator(DateTime? value, DateTime? otherValue);

    private static readonly string[] Formats = [RaiConstants.TallevioDateTimeFormat, RaiConstants.TallevioDateFormat];

    public string Title { get; }
    public string Hint { get; }

    public QuestionnaireDateInput(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, AnswerSource source,
        IQuestionnaireEntry parent) : base(rawQuestion, rawAnswer, parent)
    {
        Source = source.NotNull();
        Title = rawQuestion.CompleteTitle();
        Hint = rawQuestion.CompleteAnswerDescription();
        Value = DateTime.TryParseExact(Source.Get(rawAnswer), Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
            ? date
            : null;
    }

    /// <summary>
    /// Validates this date against the other field's date whenever this one is validated.
    /// </summary>
    public void ConnectOtherDateField(QuestionnaireDateInput other, DateValidator validator)
    {
        AddValidator(new OtherDateValidator(other, validator));
    }

    public override BasisAbklaerung PrepareRawAnswer()
    {
        Source.Set(RawAnswer, Value?.ToString(RaiConstants.TallevioDateTimeFormat, CultureInfo.InvariantCulture));
        return RawAnswer;
    }

    private class OtherDateValidator(QuestionnaireDateInput other, DateValidator validator) : IValueValidator<DateTime?>
    {
        public ValidationError Validate(DateTime? value) => validator(value, other.Value);
    }

    public class Blueprint : TallevioQuestionBlueprint<DateTime?>
    {
        internal override BaseTallevioQuestion<DateTime?> BuildInternal(IQuestionnaireEntry parent)
        {
            return new QuestionnaireDateInput(RawQuestion, RawAnswer, Source, parent);
        }
    }

    /// <summary>
    /// For the Datetime content type; the stored text always carries the time.
    /// </summary>
    public class DateTimeBlueprint : Blueprint
    {
    }

    /// <summary>
    /// Fills an empty answer with today's date before the question is built, like
    /// Blueprints.AutfillDate.
    /// </summary>
    public class AutofillBlueprint : Blueprint
    {
        internal override BaseTallevioQuestion<DateTime?> BuildInternal(IQuestionnaireEntry parent)
        {
            if (string.IsNullOrWhiteSpace(Source.Get(RawAnswer)))
            {
                Source.Set(RawAnswer, DateTime.Now.Date.ToString(RaiConstants.TallevioDateTimeFormat, CultureInfo.InvariantCulture));
            }

            return base.BuildInternal(parent);
        }
    }
}
