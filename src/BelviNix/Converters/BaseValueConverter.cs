using System;
using System.Globalization;

namespace BelviNix.Converters;

/// <summary>
/// One-way converter from TIn to TOut. A value of another type reaches a string converter as its
/// text, so a ValidationError arrives as its message; for other types it arrives as the default.
/// </summary>
public abstract class BaseValueConverter<TIn, TOut> : IValueConverter
{
    public abstract TOut ConvertValue(TIn value, Type targetType, object parameter, CultureInfo culture);

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var input = value switch
        {
            TIn typed => typed,
            not null when typeof(TIn) == typeof(string) => (TIn)(object)value.ToString(),
            _ => default
        };
        return ConvertValue(input, targetType, parameter, culture);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
