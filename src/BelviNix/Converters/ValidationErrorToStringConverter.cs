/*
 * Turns a validation error into its message text for display, giving null when there is no error.
 */
using System;
using System.Globalization;

using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Converters;

public class ValidationErrorToStringConverter : BaseValueConverter<ValidationError?, string?>
{
    public override string? ConvertValue(ValidationError? value, Type targetType, object parameter, CultureInfo culture)
    {
        // A null error yields null rather than an empty string.
        if (value is not ValidationError err)
        {
            return null;
        }

        return err.Message;
    }
}
