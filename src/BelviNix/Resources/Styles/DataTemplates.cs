/*
 * Builds in code a grid holding one centered label with the localized empty-list text, taking its
 * style and color from this dictionary's resources or, failing that, the application's.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using BelviNix.Core.Localization;

namespace BelviNix.Resources.Styles
{
    public partial class DataTemplates : ResourceDictionary
    {
        internal Grid LoadEmptyListTemplate()
        {
            object? FindResource(string key)
            {
                if (TryGetValue(key, out var value))
                    return value;
                // Returns null when neither dictionary has the key or Application.Current is null,
                // and that null is then passed on to SetValue.
                return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
            }

            var label = new Label();
            var grid = new Grid();
            label.HorizontalTextAlignment = TextAlignment.Center;
            label.SetValue(VisualElement.StyleProperty, FindResource("MicroLabelStyle"));
            label.Text = AppResources.empty_list;
            label.SetValue(Label.TextColorProperty, FindResource("Gray300"));
            label.VerticalTextAlignment = TextAlignment.Center;
            grid.Children.Add(label);
            return grid;
        }
    }
}
