using System.ComponentModel;
using System.Reflection;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

/// <summary>
/// A question with a typed value, its validators and its validation state. A change of the answer
/// is passed up to the parents and runs the update action.
/// </summary>
public abstract class BaseTallevioQuestion<TValue> : QuestionnaireEntry, IBaseTallevioQuestion<TValue>
{
    private readonly List<IValueValidator<TValue>> _validators = new();
    private readonly List<IValueValidator<TValue>> _warningValidators = new();
    private TValue _value;
    private ValidationError _error;
    private ValidationError _warning;

    protected BaseTallevioQuestion(IQuestionnaireEntry parent, TValue initialValue) : base(parent)
    {
        _value = initialValue;
    }

    /// <summary>
    /// Taken from the blueprint; run after each change of the answer.
    /// </summary>
    public Action UpdateAction { get; set; }

    public TValue Value
    {
        get => _value;
        set => SetProperty(ref _value, value);
    }

    /// <summary>
    /// Set by ValidateSelf; an error keeps the questionnaire from going on.
    /// </summary>
    public ValidationError Error
    {
        get => _error;
        set => SetProperty(ref _error, value);
    }

    /// <summary>
    /// Set by ValidateSelf; a warning is shown but does not block.
    /// </summary>
    public ValidationError Warning
    {
        get => _warning;
        protected set => SetProperty(ref _warning, value);
    }

    public void AddValidator(IValueValidator<TValue> validator) => _validators.Add(validator);

    public void AddWarningValidator(IValueValidator<TValue> validator) => _warningValidators.Add(validator);

    public override IEnumerable<ValidationError> ValidateValue() => Validate(_validators, Value);

    public override Task<bool> ValidateSelf()
    {
        Error = Validate(_validators, Value).FirstOrDefault();
        Warning = Validate(_warningValidators, Value).FirstOrDefault();
        return Task.FromResult(Error == null);
    }

    protected static List<ValidationError> Validate<T>(IEnumerable<IValueValidator<T>> validators, T value)
    {
        return validators.Select(validator => validator.Validate(value)).Where(error => error != null).ToList();
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);

        if (e.PropertyName == nameof(Value) || GetType().GetProperties()
                .Any(property => property.Name == e.PropertyName && property.IsDefined(typeof(AnswerValueAttribute))))
        {
            Parent?.OnAnswerChanged(this, e);
            UpdateAction?.Invoke();
        }
    }
}
