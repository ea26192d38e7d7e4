using System;
using System.Globalization;
using System.Linq;

namespace BelviNix.Converters;

/// <summary>
/// The text of the first error present among the bound errors, e.g. of Error, then of ParsedError.
/// </summary>
public class CombinedErrorConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        return values?.FirstOrDefault(value => value != null)?.ToString();
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
