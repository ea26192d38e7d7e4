/*
 * Accepts a single digit as text. Longer input fails with a length error, and empty input fails
 * unless explicitly allowed.
 */
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Localization;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

class IntegerDefinitionValidation : IValueValidator<string>
{
    public string ErrorKey { get; }
    /// <summary>
    /// Defaults to false, so null or "" falls through to the must-not-be-empty error.
    /// </summary>
    public bool IsEmptyValueValid = false;

    public IntegerDefinitionValidation(string errorKey)
    {
        ErrorKey = errorKey;
    }
    
    private char[] AcceptedValues => new[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

    public ValidationError Validate(string value)
    {
        if(IsEmptyValueValid && string.IsNullOrEmpty(value)) return null;
        if (!string.IsNullOrEmpty(value))
        {
            // Any value longer than one character fails here, whatever its characters. The
            // argument passed is the length minus one, so "123" passes "2".
            if (value.Length > 1)
            {
                var i = value.Length - 1;
                return new ValidationError(AppResources.questionnaire_general_IntFieldTooLongError,i.ToString());                      
            }
            else
            {
                // A single character is kept only if it is not a digit. "7" yields "" and passes,
                // while "x" yields "x" and is reported.
                var s = string.Concat(value.Where(c => IsAnyOf(c, AcceptedValues) == false));
                return s.Length == 0 ? null : new ValidationError(ErrorKey, s);
            }
        }
        return new ValidationError(AppResources.questionnaire_general_FieldMustNotBeEmpty, "");
    }
    
    private bool IsAnyOf(char needle, char[] haystack)
    {
        return haystack.Contains(needle);
    }
}
