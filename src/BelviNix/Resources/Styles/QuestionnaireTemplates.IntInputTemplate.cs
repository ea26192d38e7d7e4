/*
 * Builds in code the view for a questionnaire item that takes an integer, and returns it as the
 * content of a data template. The view is a vertical stack: a heading label, a description label,
 * a numeric text field bound to Value, and error and warning labels. All bindings use relative
 * paths, so they resolve against whatever BindingContext the stack receives. Styles are looked up
 * by key through FindStaticResource.
 */
namespace BelviNix.Resources.Styles {
    using System;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using BelviNix.Converters;
    using UraniumUI.Material.Controls;
    
    
    public partial class QuestionnaireTemplates : Microsoft.Maui.Controls.ResourceDictionary {
        
        private sealed partial class IntInputTemplate {
            
            internal object LoadDataTemplate() {
                VerticalStackLayout layout = new VerticalStackLayout();
                // The binding sits on the container, so the item's editable state is set in one
                // place rather than on each child.
                layout.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsEditable"));

                Label titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, new Binding("RawQuestion.Ueberschrift"));
                // If the key is not found, FindStaticResource returns null and the label is given
                // a null style.
                titleLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("QuestionTitleLabelStyle"));
                layout.Children.Add(titleLabel);

                Label descriptionLabel = new Label();
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("RawQuestion.Text1"));
                descriptionLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("QuestionDescription"));
                layout.Children.Add(descriptionLabel);

                TextField valueField = new TextField();
                valueField.SetBinding(TextField.TextProperty, new Binding("Value"));
                // The numeric keyboard only changes the on-screen keys; the field's text is still
                // bound to Value as a string.
                valueField.SetValue(TextField.KeyboardProperty, Keyboard.Numeric);
                valueField.SetValue(TextField.ReturnTypeProperty, ReturnType.Done);
                layout.Children.Add(valueField);

                Label errorLabel = new Label();
                errorLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("QuestionError"));
                // Both the error text and its visibility combine Error and ParsedError through
                // separate converters, so the label updates when either property changes.
                MultiBinding errorTextBinding = new MultiBinding();
                errorTextBinding.Converter = new CombinedErrorConverter();
                errorTextBinding.Bindings.Add(new Binding("Error"));
                errorTextBinding.Bindings.Add(new Binding("ParsedError"));
                errorLabel.SetBinding(Label.TextProperty, errorTextBinding);
                MultiBinding errorVisibilityBinding = new MultiBinding();
                errorVisibilityBinding.Converter = new CombinedErrorVisibilityConverter();
                errorVisibilityBinding.Bindings.Add(new Binding("Error"));
                errorVisibilityBinding.Bindings.Add(new Binding("ParsedError"));
                errorLabel.SetBinding(VisualElement.IsVisibleProperty, errorVisibilityBinding);
                layout.Children.Add(errorLabel);

                Label warningLabel = new Label();
                // The label's text comes from converting Warning to a string, and its visibility
                // comes from a non-empty check on the same Warning.
                warningLabel.SetBinding(Label.TextProperty, new Binding("Warning", converter: new ValidationErrorToStringConverter()));
                warningLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("QuestionWarning"));
                warningLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Warning", converter: new StringNotEmptyConverter()));
                layout.Children.Add(warningLabel);

                return layout;
            }

            /// <summary>
            /// Keys are searched first in root when it is a ResourceDictionary, then in the
            /// application's resources, and null is returned when neither holds the key or there is
            /// no current application.
            /// </summary>
            private object FindStaticResource(string key) {
                if (root is ResourceDictionary dictionary && dictionary.TryGetValue(key, out object value)) {
                    return value;
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)) {
                    return value;
                }
                return null;
            }
        }
    }
}
