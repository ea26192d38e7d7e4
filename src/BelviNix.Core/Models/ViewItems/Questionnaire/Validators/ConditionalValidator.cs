/*
 * Runs a wrapped validator only while a condition holds.
 */
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

public class ConditionalValidator<TValue> : IValueValidator<TValue>
{
    public ConditionalValidator(IValueValidator<TValue> validator, Func<bool> condition)
    {
        Validator = validator;
        Condition = condition;
    }

    public IValueValidator<TValue> Validator { get; }
    public Func<bool> Condition { get; }

    public ValidationError Validate(TValue value)
    {
        // The condition is evaluated on every call, so it can depend on other answers at
        // validation time. When it is false, any value passes.
        if (!Condition()) return null;
        return Validator.Validate(value);
    }
}
