/*
 * Builds in code the view for a radio-choice question with an optional free-text answer: a title,
 * a list of radio options, a text field, an error label and a delete button, all bound by property
 * name to the item's binding context. Each call creates a new set of controls, so the method can
 * act as a DataTemplate factory. Styles are looked up by key in Application.Current.Resources when
 * the method runs, so those keys must already be registered.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using BelviNix.Converters;
using UraniumUI.Material.Controls;

namespace BelviNix.Resources.Styles
{
    public partial class QuestionnaireTemplates : ResourceDictionary
    {
        private sealed partial class RadioTextTemplate
        {
            internal object LoadDataTemplate()
            {
                var template = new VerticalStackLayout();

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                titleLabel.Style = (Style)Application.Current.Resources["QuestionTitleLabelStyle"];
                template.Children.Add(titleLabel);

                var radioList = new StackLayout();
                radioList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Items"));
                // The two-way binding writes the checked option's value back to SelectedItem, and
                // GroupName ties the generated buttons into one group.
                radioList.SetBinding(RadioButtonGroup.SelectedValueProperty, new Binding("SelectedItem", BindingMode.TwoWay));
                radioList.SetBinding(RadioButtonGroup.GroupNameProperty, new Binding("GroupName"));
                // IsEditable is bound on the list, text field and delete button alike, so one flag
                // locks every input.
                radioList.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsEditable"));
                radioList.Orientation = StackOrientation.Vertical;
                // The DataTemplate takes the method as a factory delegate and calls it for each
                // option it renders.
                BindableLayout.SetItemTemplate(radioList, new DataTemplate(new RadioTextOptionTemplate().LoadDataTemplate));
                template.Children.Add(radioList);

                var textField = new TextField();
                textField.SetBinding(TextField.TextProperty, new Binding("Value"));
                textField.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowTextField"));
                textField.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsEditable"));
                textField.SetValue(TextField.ReturnTypeProperty, ReturnType.Done);
                template.Children.Add(textField);

                var errorLabel = new Label();
                errorLabel.SetBinding(Label.TextProperty, new Binding("Error"));
                errorLabel.Style = (Style)Application.Current.Resources["QuestionError"];
                // Visibility comes from the same Error property through StringNotEmptyConverter,
                // not from a separate flag.
                errorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Error", converter: new StringNotEmptyConverter()));
                template.Children.Add(errorLabel);

                var deleteButton = new Button();
                deleteButton.Style = (Style)Application.Current.Resources["PopupButtonStyle"];
                deleteButton.SetBinding(Button.TextProperty, new Binding("DeleteButtonText"));
                deleteButton.HorizontalOptions = LayoutOptions.Start;
                // Clearing the selection runs through DeleteSelectionCommand, and ShowDeleteButton
                // controls whether the button is visible.
                deleteButton.SetBinding(Button.CommandProperty, new Binding("DeleteSelectionCommand"));
                deleteButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowDeleteButton"));
                deleteButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsEditable"));
                template.Children.Add(deleteButton);

                return template;
            }
        }
    }
}
