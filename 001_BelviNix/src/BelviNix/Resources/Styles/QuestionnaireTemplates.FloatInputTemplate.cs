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
        /// Builds one question block for a decimal answer; the context is expected to be a
        /// QuestionnaireFloatInput, since every binding path names its members.
        /// </summary>
        internal object LoadDataTemplate() {
            VerticalStackLayout verticalStackLayout = new VerticalStackLayout();
            // Binding IsEnabled on the container disables the title, hint, entry field and
            // messages together when the question is not editable.
            verticalStackLayout.SetBinding(VisualElement.IsEnabledProperty, nameof(QuestionnaireFloatInput.IsEditable));

            Label label = new Label();
            label.SetBinding(Label.TextProperty, nameof(QuestionnaireFloatInput.Title));
            label.SetValue(VisualElement.StyleProperty, FindResource("QuestionTitleLabelStyle"));
            verticalStackLayout.Children.Add(label);

            Label label2 = new Label();
            label2.SetBinding(Label.TextProperty, nameof(QuestionnaireFloatInput.Hint));
            label2.SetValue(VisualElement.StyleProperty, FindResource("QuestionDescription"));
            verticalStackLayout.Children.Add(label2);

            TextField textField = new TextField();
            textField.SetBinding(TextField.TextProperty, nameof(QuestionnaireFloatInput.Value));
            // The numeric keyboard only limits the keys offered; the bound Value still receives
            // whatever text is typed.
            textField.SetValue(TextField.KeyboardProperty, Keyboard.Numeric);
            textField.SetValue(TextField.ReturnTypeProperty, ReturnType.Done);
            verticalStackLayout.Children.Add(textField);

            Label label3 = new Label();
            label3.SetBinding(Label.TextProperty, new Binding(nameof(QuestionnaireFloatInput.Error), converter: new ValidationErrorToStringConverter()));
            label3.SetValue(VisualElement.StyleProperty, FindResource("QuestionError"));
            // Visibility is bound separately from the text, so the label takes no space while
            // Error is empty.
            label3.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(QuestionnaireFloatInput.Error), converter: new StringNotEmptyConverter()));
            verticalStackLayout.Children.Add(label3);

            Label label4 = new Label();
            label4.SetBinding(Label.TextProperty, new Binding(nameof(QuestionnaireFloatInput.Warning), converter: new ValidationErrorToStringConverter()));
            label4.SetValue(VisualElement.StyleProperty, FindResource("QuestionWarning"));
            // Same pattern as the error label: the warning only shows when Warning is non-empty.
            label4.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(QuestionnaireFloatInput.Warning), converter: new StringNotEmptyConverter()));
            verticalStackLayout.Children.Add(label4);

            return verticalStackLayout;
        }

        /// <summary>
        /// Looks in this dictionary first, then in the application resources; a missing key yields
        /// null, which leaves that label unstyled instead of throwing.
        /// </summary>
        private object FindResource(string key) {
            object value;
            if (root is ResourceDictionary dictionary && dictionary.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
