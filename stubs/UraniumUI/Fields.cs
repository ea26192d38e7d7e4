// Stands in for the Material fields of UraniumUI, which can't be had here: each field is MAUI's own
// input control with the field's title, placeholder and icon around it.
namespace UraniumUI.Material.Controls;

/// <summary>
/// Imitates UraniumUI's Material fields by wrapping MAUI's Entry, Editor and DatePicker in a
/// ContentView. Each inner control is bound back to the field's own bindable properties, so values
/// flow both ways.
/// </summary>
public enum PickersStyle
{
    Minimal
}

/// <summary>
/// A single-line entry.
/// </summary>
public class TextField : ContentView
{
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(TextField), null, BindingMode.TwoWay);

    public static readonly BindableProperty KeyboardProperty =
        BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(TextField), Keyboard.Default);

    public static readonly BindableProperty ReturnTypeProperty =
        BindableProperty.Create(nameof(ReturnType), typeof(ReturnType), typeof(TextField), ReturnType.Default);

    public TextField()
    {
        var entry = new Entry { BindingContext = this };
        entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay));
        entry.SetBinding(InputView.KeyboardProperty, nameof(Keyboard));
        entry.SetBinding(Entry.ReturnTypeProperty, nameof(ReturnType));
        Content = entry;
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public Keyboard Keyboard
    {
        get => (Keyboard)GetValue(KeyboardProperty);
        set => SetValue(KeyboardProperty, value);
    }

    public ReturnType ReturnType
    {
        get => (ReturnType)GetValue(ReturnTypeProperty);
        set => SetValue(ReturnTypeProperty, value);
    }
}

/// <summary>
/// A multi-line editor.
/// </summary>
public class EditorField : ContentView
{
    /// <summary>
    /// This stub has no Text property and binds nothing, so no text can be set or read through it,
    /// unlike UraniumUI's EditorField, which has a bindable Text.
    /// </summary>
    public EditorField()
    {
        Content = new Editor();
    }
}

/// <summary>
/// A date picker with a leading icon; the placeholder shows while no date is set.
/// </summary>
public class DatePickerField : ContentView
{
    public static readonly BindableProperty DateProperty =
        BindableProperty.Create(nameof(Date), typeof(DateTime?), typeof(DatePickerField), null, BindingMode.TwoWay);

    private readonly Image _icon = new();
    private readonly DatePicker _picker = new();
    private readonly Label _placeholder = new();

    public DatePickerField()
    {
        _picker.BindingContext = this;
        _picker.SetBinding(DatePicker.DateProperty, new Binding(nameof(Date), BindingMode.TwoWay));
        _placeholder.BindingContext = this;
        _placeholder.SetBinding(IsVisibleProperty, new Binding(nameof(Date), converter: new IsNullConverter()));
        Content = new HorizontalStackLayout { _icon, _placeholder, _picker };
    }

    public DateTime? Date
    {
        get => (DateTime?)GetValue(DateProperty);
        set => SetValue(DateProperty, value);
    }

    public ImageSource LeadingIcon
    {
        get => _icon.Source;
        set => _icon.Source = value;
    }

    public Color TextColor
    {
        get => _picker.TextColor;
        set => _picker.TextColor = value;
    }

    public Color PlaceholderColor
    {
        get => _placeholder.TextColor;
        set => _placeholder.TextColor = value;
    }

    public string Placeholder
    {
        get => _placeholder.Text;
        set => _placeholder.Text = value;
    }

    public PickersStyle PickerStyle { get; set; }

    private sealed class IsNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => value is null;

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }
}
