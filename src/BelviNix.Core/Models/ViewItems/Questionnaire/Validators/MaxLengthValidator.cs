/*
 * Limits text to a maximum number of characters. Null always passes.
 */
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

public class MaxLengthValidator : IValueValidator<string>
{
    private readonly int _maxLength;
    private readonly string _errorKey;

    public MaxLengthValidator(int maxLength, string errorKey)
    {
        _maxLength = maxLength;
        _errorKey = errorKey;
    }
    
    public ValidationError Validate(string value)
    {
        // The boundary is inclusive. With a maximum of 5, "abcde" passes and "abcdef" fails, and
        // the error carries the limit.
        return (value == null || value.Length <= _maxLength) ? null : new ValidationError(_errorKey, _maxLength);
    }
}
