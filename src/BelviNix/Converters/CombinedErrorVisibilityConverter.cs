using System;
using System.Globalization;
using System.Linq;

namespace BelviNix.Converters;

/// <summary>
/// True when any of the bound errors is present.
/// </summary>
public class CombinedErrorVisibilityConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        return values?.Any(value => value != null) == true;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
