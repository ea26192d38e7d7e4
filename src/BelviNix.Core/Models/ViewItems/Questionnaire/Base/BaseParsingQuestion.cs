/*
 * Checks a question on two levels: the validators of the entered value from the base class, and
 * validators of the value that the subclass's TryParse produces from it. ValidateValue returns
 * both kinds of errors together. ValidateSelf runs the base check first, which sets Error and
 * Warning, and then sets ParsedError.
 */
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

/// <summary>
/// A question whose entered value is parsed into another type; the parsed value has validators of
/// its own, whose error is ParsedError. A value that does not parse is an error too.
/// </summary>
public abstract class BaseParsingQuestion<TView, TParsed> : MutableQuestion<TView>
{
    /// <summary>
    /// These only run when TryParse succeeds; a value that fails to parse yields the no-value error
    /// instead.
    /// </summary>
    private readonly List<IValueValidator<TParsed>> _parsedValidators = new();
    private readonly List<IValueValidator<TParsed>> _parsedWarningValidators = new();
    private ValidationError _parsedError;

    protected BaseParsingQuestion(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, IQuestionnaireEntry parent)
        : base(rawQuestion, rawAnswer, parent)
    {
    }

    public ValidationError ParsedError
    {
        get => _parsedError;
        set => SetProperty(ref _parsedError, value);
    }

    public void AddParsedValueValidator(IValueValidator<TParsed> validator) => _parsedValidators.Add(validator);

    public void AddParsedWarningValidator(IValueValidator<TParsed> validator) => _parsedWarningValidators.Add(validator);

    protected abstract bool TryParse(TView value, out TParsed parsed);

    public override IEnumerable<ValidationError> ValidateValue() => base.ValidateValue().Concat(ValidateParsedValue());

    public override async Task<bool> ValidateSelf()
    {
        var valid = await base.ValidateSelf();
        ParsedError = ValidateParsedValue().FirstOrDefault();
        // The base call has already set Warning from the entered-value warning validators. A
        // parsed-value warning is only looked for when there is none and the value parses, so an
        // entered-value warning takes precedence.
        if (Warning == null && TryParse(Value, out var parsed))
        {
            Warning = Validate(_parsedWarningValidators, parsed).FirstOrDefault();
        }

        // Both must pass: for example, text that fails to parse leaves the entered-value Error
        // null but sets ParsedError, so the result is false.
        return valid && ParsedError == null;
    }

    /// <summary>
    /// Value is parsed again on each call, so the result always matches the current text.
    /// </summary>
    private List<ValidationError> ValidateParsedValue()
    {
        return TryParse(Value, out var parsed)
            ? Validate(_parsedValidators, parsed)
            : [new ValidationError(AppResources.questionnaire_validation_novalue)];
    }
}
