/*
 * Yields true for any non-empty string, so null and "" give false while whitespace-only text gives
 * true.
 */
using System;
using System.Globalization;

namespace BelviNix.Converters;

public class StringNotEmptyConverter : BaseValueConverter<string?, bool>
{
    public override bool ConvertValue(string? value, Type targetType, object parameter, CultureInfo culture)
    {
        return !string.IsNullOrEmpty(value);
    }
}
