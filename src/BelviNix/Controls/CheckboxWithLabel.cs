/*
 * Both inner views take the control itself as their binding context, so the check box and the
 * label follow its two bindable properties, and IsChecked binds two-way to the outside by default.
 */
namespace BelviNix.Controls;

/// <summary>
/// A check box with its text beside it; tapping the text checks the box too.
/// </summary>
public class CheckboxWithLabel : ContentView
{
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(CheckboxWithLabel));

    public static readonly BindableProperty IsCheckedProperty =
        BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckboxWithLabel), false, BindingMode.TwoWay);

    public CheckboxWithLabel()
    {
        // The box binds two-way to IsChecked, so a click on the box and a change from the bound
        // view model both land in the same property.
        var checkBox = new CheckBox { BindingContext = this, VerticalOptions = LayoutOptions.Center };
        checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(IsChecked), BindingMode.TwoWay));

        var label = new Label { BindingContext = this, VerticalOptions = LayoutOptions.Center };
        label.SetBinding(Label.TextProperty, nameof(Text));
        // The tap flips IsChecked rather than the box itself; the box then follows through its
        // binding.
        label.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsChecked = !IsChecked) });

        Content = new HorizontalStackLayout { checkBox, label };
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public bool IsChecked
    {
        get => (bool)GetValue(IsCheckedProperty);
        set => SetValue(IsCheckedProperty, value);
    }
}
