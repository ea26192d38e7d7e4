/*
 * Checks a text value as dot-separated groups of at most two digits each. Empty input is optional
 * by default. Every non-digit character found is reported together in one error.
 */
using BelviNix.Core.Exceptions;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Localization;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Validators;

internal class FloatDefinitionValidator : IValueValidator<string>
{
    public string InvalidCharErrorKey { get; }
    public string TooLongErrorkey { get; }

    public FloatDefinitionValidator(string invalidCharErrorKey, string tooLongErrorkey)
    {
        InvalidCharErrorKey = invalidCharErrorKey;
        TooLongErrorkey = tooLongErrorkey;
    }

    private char[] AcceptedValues => new[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
    public bool IsEmptyValueValid = true;

    public ValidationError Validate(string value)
    {
        // The IsEmptyValueValid flag decides whether null or "" passes or fails. Either way,
        // nothing past these two lines sees an empty value.
        if(IsEmptyValueValid && string.IsNullOrEmpty(value)) return null;
        if (!IsEmptyValueValid && string.IsNullOrEmpty(value)) return new ValidationError(AppResources.questionnaire_general_FieldMustNotBeEmpty, "");
        
        // Empty groups are dropped. ".5" and "1..2" therefore pass, because only the nonempty
        // groups are checked.
        var blocks = value.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
        var disallowed = new List<char>();

        foreach (var block in blocks)
        {
            // The length check returns on the first long group, before characters in later groups
            // are examined. "123.x" reports the length error only.
            if (block.Length > 2) return new ValidationError(TooLongErrorkey, "");

            disallowed.AddRange(block.Where(c => IsAnyOf(c, AcceptedValues) == false));
        }

        // The bad characters are joined in the order found. "1a.b2" reports "ab".
        if(disallowed.Any()) return new ValidationError(InvalidCharErrorKey, string.Join("", disallowed));

        return null;
    }
    
    private bool IsAnyOf(char needle, char[] haystack)
    {
        return haystack.Contains(needle);
    }
}
