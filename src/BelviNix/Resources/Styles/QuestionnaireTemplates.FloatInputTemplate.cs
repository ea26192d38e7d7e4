/*
 * Builds, in code, the view for one float-input question of a questionnaire: a vertical stack of
 * title, hint, numeric text field, error label and warning label. Each control is bound by
 * property name to a QuestionnaireFloatInput, with no explicit source. LoadDataTemplate creates
 * and returns the tree, and FindResource resolves the named styles while it does so. The bindings
 * show values only once the stack's BindingContext is set to such an item.
 */
namespace BelviNix.Resources.Styles;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using BelviNix.Converters;
using UraniumUI.Material.Controls;
#nullable disable
public partial class QuestionnaireTemplates : global::Microsoft.Maui.Controls.ResourceDictionary {

    private sealed partial class FloatInputTemplate {

        /// <summary>
        /// Each call creates a fresh set of controls, so no two items share view state. The order
        /// of the Children.Add calls sets the top-to-bottom order of the question.
        /// </summary>
        internal object LoadDataTemplate() {
            VerticalStackLayout verticalStackLayout = new VerticalStackLayout();
            // Binding IsEnabled on the container lets one flag disable the title, the field and
            // all the labels together.
            verticalStackLayout.SetBinding(VisualElement.IsEnabledProperty, nameof(QuestionnaireFloatInput.IsEditable));

            Label titleLabel = new Label();
            titleLabel.SetBinding(Label.TextProperty, nameof(QuestionnaireFloatInput.Title));
            titleLabel.SetValue(VisualElement.StyleProperty, FindResource("QuestionTitleLabelStyle"));
            verticalStackLayout.Children.Add(titleLabel);

            Label hintLabel = new Label();
            hintLabel.SetBinding(Label.TextProperty, nameof(QuestionnaireFloatInput.Hint));
            hintLabel.SetValue(VisualElement.StyleProperty, FindResource("QuestionDescription"));
            verticalStackLayout.Children.Add(hintLabel);

            TextField textField = new TextField();
            textField.SetBinding(TextField.TextProperty, nameof(QuestionnaireFloatInput.Value));
            // Numeric and Done only choose the soft keyboard and its return key. The typed text
            // still goes to Value through the binding above.
            textField.SetValue(TextField.KeyboardProperty, Keyboard.Numeric);
            textField.SetValue(TextField.ReturnTypeProperty, ReturnType.Done);
            verticalStackLayout.Children.Add(textField);

            Label errorLabel = new Label();
            // Error is turned into display text by ValidationErrorToStringConverter, not shown as
            // the raw object.
            errorLabel.SetBinding(Label.TextProperty, new Binding(nameof(QuestionnaireFloatInput.Error), converter: new ValidationErrorToStringConverter()));
            errorLabel.SetValue(VisualElement.StyleProperty, FindResource("QuestionError"));
            // Visibility is bound separately from the text, so the titleLabel takes no space while
            // Error is empty.
            errorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(QuestionnaireFloatInput.Error), converter: new StringNotEmptyConverter()));
            verticalStackLayout.Children.Add(errorLabel);

            Label warningLabel = new Label();
            warningLabel.SetBinding(Label.TextProperty, new Binding(nameof(QuestionnaireFloatInput.Warning), converter: new ValidationErrorToStringConverter()));
            warningLabel.SetValue(VisualElement.StyleProperty, FindResource("QuestionWarning"));
            // Same pattern as the error titleLabel: the warning only shows when Warning is non-empty.
            warningLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(QuestionnaireFloatInput.Warning), converter: new StringNotEmptyConverter()));
            verticalStackLayout.Children.Add(warningLabel);

            // The stack is returned as an object, the type the template's loader expects.
            return verticalStackLayout;
        }

        /// <summary>
        /// Looks in this dictionary first, then in the application resources; a missing key yields
        /// null, which leaves that titleLabel unstyled instead of throwing.
        /// </summary>
        private object FindResource(string key) {
            object value;
            // The dictionary is searched first, so a key defined here wins over the
            // application-wide one with the same name.
            if (root is ResourceDictionary dictionary && dictionary.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
