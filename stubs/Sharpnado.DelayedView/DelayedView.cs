// Stands in for Sharpnado's DelayedView, which can't be had here: it shows its view only once its
// delay has passed, so the page around it appears first.
using Microsoft.Maui.Controls;

[assembly: XmlnsDefinition("http://sharpnado.com", "Sharpnado.Tasks")]

namespace Sharpnado.Tasks;

public class DelayedView : ContentView
{
    public static readonly BindableProperty ViewProperty = BindableProperty.Create(nameof(View), typeof(View), typeof(DelayedView),
        propertyChanged: (bindable, _, _) => ((DelayedView)bindable).ShowViewAfterDelay());

    public View View
    {
        get => (View)GetValue(ViewProperty);
        set => SetValue(ViewProperty, value);
    }

    public int DelayInMilliseconds { get; set; }

    private async void ShowViewAfterDelay()
    {
        await Task.Delay(DelayInMilliseconds);
        Content = View;
    }
}
