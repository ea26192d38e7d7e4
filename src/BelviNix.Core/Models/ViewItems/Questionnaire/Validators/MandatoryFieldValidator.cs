/*
 * Rejects null, and for strings also rejects "". Whitespace and non-null values of other types,
 * such as 0, pass.
 */
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

class MandatoryFieldValidator<TValue> : IValueValidator<TValue>
{
    string ErrorKey;

    public MandatoryFieldValidator(string errorKey)
    {
        ErrorKey = errorKey;
    }
    
    public ValidationError Validate(TValue value)
    {
        if (value == null) return new ValidationError(ErrorKey, "");
        // Only applies when the value is a string, so empty collections and other empty objects
        // are not caught here.
        if (value is string sValue && string.IsNullOrEmpty(sValue)) return new ValidationError(ErrorKey, "");
        
        return null;
    }
}
