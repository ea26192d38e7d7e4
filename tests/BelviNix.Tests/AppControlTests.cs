/*
 * Tests app controls and value converters directly, without the phone: the toggle button's state
 * and colour, the converters that merge two validation errors, and how converters treat a value of
 * an unexpected type.
 */
using System.Globalization;
using BelviNix.Controls;
using BelviNix.Converters;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Tests;

public class AppControlTests
{
    [Fact]
    public void The_toggle_button_flips_on_a_tap_unless_read_only_and_shows_the_colour_of_its_state()
    {
        var button = new ToogleButton { DefaultBackgroundColor = Colors.White, ToogledBackgroundColor = Colors.Green };
        // Calling SendClicked through IButtonController stands in for a tap, so no rendered button
        // is needed.
        var tap = ((IButtonController)button).SendClicked;

        tap();
        Assert.Equal((true, Colors.Green), (button.IsChecked, button.BackgroundColor));
        tap();
        Assert.Equal((false, Colors.White), (button.IsChecked, button.BackgroundColor));

        button.IsReadOnly = true;
        tap();
        Assert.Equal((false, Colors.White), (button.IsChecked, button.BackgroundColor));
    }

    [Theory]
    [InlineData("Required", "Not a number", "Required")]
    [InlineData(null, "Not a number", "Not a number")]
    [InlineData(null, null, null)]
    public void The_combined_error_shows_the_first_error_present_and_only_when_there_is_one(string? error, string? parsedError, string? shown)
    {
        // The first slot holds the field's own error and the second the parse error, and the first
        // non-null one wins. With both set, "Required" shows; with neither, the text is null and
        // the visibility false.
        object[] values = [error == null ? null : new ValidationError(error), parsedError == null ? null : new ValidationError(parsedError)];

        Assert.Equal(shown, new CombinedErrorConverter().Convert(values, typeof(string), null, CultureInfo.InvariantCulture));
        Assert.Equal(shown != null, new CombinedErrorVisibilityConverter().Convert(values, typeof(bool), null, CultureInfo.InvariantCulture));
    }

    [Fact]
    public void A_value_converter_takes_a_value_of_another_type_as_its_text_or_as_none()
    {
        var culture = CultureInfo.InvariantCulture;

        // StringNotEmptyConverter gives true for a ValidationError, not only for strings.
        // ValidationErrorToStringConverter gives null for a plain string.
        Assert.Equal(true, new StringNotEmptyConverter().Convert(new ValidationError("Required"), typeof(bool), null, culture));
        Assert.Equal(false, new StringNotEmptyConverter().Convert(null, typeof(bool), null, culture));
        Assert.Null(new ValidationErrorToStringConverter().Convert("Required", typeof(string), null, culture));
    }
}
