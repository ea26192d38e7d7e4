using System;
using System.Globalization;

namespace BelviNix.Converters;

/// <summary>
/// The number of characters of a text, 0 for none; feeds the counter of the text questions.
/// </summary>
public class TextLenghtConverter : BaseValueConverter<string?, int>
{
    public override int ConvertValue(string? value, Type targetType, object parameter, CultureInfo culture)
    {
        return value?.Length ?? 0;
    }
}
