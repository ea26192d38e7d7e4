/*
 * Extends the Uranium material date picker field with a calendar leading icon, theme text and
 * placeholder colours, the minimal picker style and a date-format placeholder. It also exposes the
 * icon size as a bindable property.
 */
using UraniumUI.Material.Controls;
using UraniumUI.Icons.MaterialSymbols;

using BelviNix.Extensions;

namespace BelviNix.Controls;

public partial class TallevioDatePickerField : DatePickerField
{
    private const string DefaultPlaceHolder = "MMM d, yyyy";
    public const double DefaultIconSize = 24.0;

    /// <summary>
    /// Defaults to DefaultIconSize. The constructor builds its icon at that fixed size, and nothing
    /// here rebuilds the icon when this property changes.
    /// </summary>
    public static readonly BindableProperty IconSizeProperty =
        BindableProperty.Create(nameof(IconSize),
                                typeof(double),
                                typeof(TallevioDatePickerField),
                                DefaultIconSize);

    public double IconSize
    {
        get => (double)GetValue(IconSizeProperty);
        set => SetValue(IconSizeProperty, value);
    }

    public TallevioDatePickerField()
    {
        var resources = Application.Current!.Resources;
        LeadingIcon = MaterialSymbol.Calendar_today.ToImageSource(Colors.Black, DefaultIconSize);
        TextColor = resources["Contrast900"] as Color ?? Colors.Black;
        PlaceholderColor = resources["Contrast300"] as Color ?? Colors.DarkGrey;
        PickerStyle = PickersStyle.Minimal;
        Placeholder = DefaultPlaceHolder;
    }
}
