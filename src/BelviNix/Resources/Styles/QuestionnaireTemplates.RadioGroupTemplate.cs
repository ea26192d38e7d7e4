/*
 * Builds the view for a single-choice question in code: a vertical stack holding a title label, a
 * bindable list of radio options, an error label and a delete button, each bound to properties of
 * the item's binding context. Styles are looked up by key, first in root when it is a
 * ResourceDictionary, then in the application's resources, else null. Option views come from
 * RadioGroupOptionTemplate, which gets the same root.
 */
namespace BelviNix.Resources.Styles {
    using Microsoft.Maui.Controls;
    using BelviNix.Converters;
    
    
    public partial class QuestionnaireTemplates : global::Microsoft.Maui.Controls.ResourceDictionary {
        
        private sealed partial class RadioGroupTemplate {
            
            internal object LoadDataTemplate() {
                var layout = new VerticalStackLayout();

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                titleLabel.SetValue(VisualElement.StyleProperty, FindResource("QuestionTitleLabelStyle"));
                layout.Children.Add(titleLabel);

                var options = new StackLayout();
                options.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Items"));
                // OneWay carries SelectedItem from the context into the group only, so picking a
                // radio button does not write back through this binding.
                options.SetBinding(RadioButtonGroup.SelectedValueProperty, new Binding("SelectedItem", BindingMode.OneWay));
                options.SetBinding(RadioButtonGroup.GroupNameProperty, new Binding("GroupName"));
                options.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsEditable"));
                options.Orientation = StackOrientation.Vertical;
                var optionTemplate = new RadioGroupOptionTemplate();
                // Sharing root lets each option view look up styles in the same dictionary as this
                // template.
                optionTemplate.root = root;
                // The DataTemplate keeps LoadDataTemplate as a factory, so a fresh option view is
                // built for each entry in Items.
                options.SetValue(BindableLayout.ItemTemplateProperty, new DataTemplate(optionTemplate.LoadDataTemplate));
                layout.Children.Add(options);

                var errorLabel = new Label();
                errorLabel.SetBinding(Label.TextProperty, new Binding("Error"));
                errorLabel.SetValue(VisualElement.StyleProperty, FindResource("QuestionError"));
                // Visibility follows the Error text through StringNotEmptyConverter rather than a
                // separate flag.
                errorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Error", converter: new StringNotEmptyConverter()));
                layout.Children.Add(errorLabel);

                var deleteButton = new Button();
                deleteButton.SetValue(VisualElement.StyleProperty, FindResource("PopupButtonStyle"));
                deleteButton.SetBinding(Button.TextProperty, new Binding("DeleteButtonText"));
                deleteButton.HorizontalOptions = LayoutOptions.Start;
                deleteButton.SetBinding(Button.CommandProperty, new Binding("DeleteSelectionCommand"));
                deleteButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowDeleteButton"));
                // The options and this button both follow IsEditable, so selecting and clearing
                // are disabled together.
                deleteButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsEditable"));
                layout.Children.Add(deleteButton);

                return layout;
            }

            private object FindResource(string key) {
                object value;
                // Keys found in root win over same-named keys in the application's resources.
                if (root is ResourceDictionary dictionary && dictionary.TryGetValue(key, out value)) {
                    return value;
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)) {
                    return value;
                }
                // With no match in either place, the element's Style is set to null.
                return null;
            }
        }
    }
}
