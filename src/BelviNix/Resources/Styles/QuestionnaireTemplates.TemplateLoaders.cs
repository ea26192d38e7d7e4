/*
 * Declares the base class that every questionnaire template loader derives from and fills in the
 * small loaders. Each loader holds the root QuestionnaireTemplates dictionary and its parent
 * values. Its LoadDataTemplate either hands off to a template held by the root, or builds one
 * bound view itself with styles found through GetResource. Loaders that call through root must
 * have it set before LoadDataTemplate runs. RadioGroupOptionTemplate builds its button through
 * RadioTextOptionTemplate, handing on its own root, and then adds the write-back of the checked
 * answer.
 */
namespace BelviNix.Resources.Styles
{
    using Microsoft.Maui.Controls;
    using BelviNix.Core.Models.ViewItems.Questionnaire.Items;

    public partial class QuestionnaireTemplates : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        /// <summary>
        /// What InitializeComponent hands every template: the dictionary, the template's parents
        /// and the name scopes of the markup it was generated from.
        /// </summary>
        private abstract class TemplateLoader
        {
            /// <summary>
            /// Dereferenced without a null check by the loaders that delegate to it, so it must be
            /// assigned before any of their LoadDataTemplate calls.
            /// </summary>
            internal QuestionnaireTemplates root;
            /// <summary>
            /// Searched in order by SingleLineTextTemplate.FindResource, ahead of root and the
            /// application resources.
            /// </summary>
            internal object[] parentValues;
            internal global::Microsoft.Maui.Controls.Internals.NameScope
                _scope0, _scope1, _scope2, _scope3, _scope4, _scope5, _scope6, _scope7, _scope8,
                _scope9, _scope10, _scope11, _scope12, _scope13, _scope14, _scope15, _scope16, _scope17,
                _scope18, _scope19, _scope20, _scope21, _scope22, _scope23, _scope24, _scope25, _scope26,
                _scope27, _scope28, _scope29, _scope30, _scope31, _scope32, _scope33, _scope34, _scope35,
                _scope36, _scope37, _scope38, _scope39, _scope40, _scope41, _scope42, _scope43, _scope44,
                _scope45, _scope46, _scope47, _scope48, _scope49, _scope50, _scope51, _scope52, _scope53,
                _scope54, _scope55, _scope56, _scope57, _scope58, _scope59, _scope60, _scope61, _scope62,
                _scope63, _scope64, _scope65, _scope66, _scope67, _scope68, _scope69, _scope70, _scope71,
                _scope72, _scope73, _scope74, _scope75, _scope76, _scope77, _scope78, _scope79, _scope80;

            /// <summary>
            /// Looks in the root dictionary first, then in the application resources; a missing
            /// key yields null.
            /// </summary>
            protected object GetResource(string key)
            {
                object value;
                // A null root skips straight to the application resources rather than failing.
                if (root != null && root.TryGetValue(key, out value))
                    return value;
                // With no current application, for example outside a running app, the lookup ends
                // here and gives null.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                    return value;
                // Callers that pass the result to SetValue end up with an unset-looking null style
                // instead of an exception.
                return null;
            }
        }

        private sealed partial class CheckboxTemplate : TemplateLoader { }
        private sealed partial class FloatInputTemplate : TemplateLoader { }
        private sealed partial class IntInputTemplate : TemplateLoader { }
        private sealed partial class PagerTemplate : TemplateLoader { }
        private sealed partial class RadioTextTemplate : TemplateLoader { }
        private sealed partial class RadioGroupTemplate : TemplateLoader { }
        private sealed partial class MultilineTextTemplate : TemplateLoader { }
        private sealed partial class SingleLineTextTemplate : TemplateLoader { }

        private sealed class RadioButtonControlTemplate : TemplateLoader
        {
            internal object LoadDataTemplate() => root.LoadRadioButtonTemplate();
        }

        private sealed class CollectionEmptyViewTemplate : TemplateLoader
        {
            /// <summary>
            /// StyleTemplates is a separate dictionary reached through the root; the empty-list
            /// view comes from there.
            /// </summary>
            internal object LoadDataTemplate() => root.StyleTemplates.LoadEmptyListTemplate();
        }

        /// <summary>
        /// The cast needs FallbackTemplate to resolve to a DataTemplate, and every call creates new
        /// content from it.
        /// </summary>
        private sealed class MissingQuestionTemplate : TemplateLoader
        {
            // The fallback template of FallbackTemplate.xaml.
            internal object LoadDataTemplate() => ((DataTemplate)GetResource("FallbackTemplate")).CreateContent();
        }

        private sealed class DateInputTemplate : TemplateLoader
        {
            // ListItemQuestionnaireDateInput
            internal object LoadDataTemplate() => root.StyleTemplates.GetQuestionnaireDateInputViewTemplate().CreateContent();
        }

        /// <summary>
        /// A new DataTemplate is built from root on each call and is instantiated at once.
        /// </summary>
        private sealed class PageHeaderTemplate : TemplateLoader
        {
            // QuestionnairePageHeaderTemplate
            internal object LoadDataTemplate() => CreatePageHeaderTemplate(root).CreateContent();
        }

        /// <summary>
        /// The ResourceDictionary indexer throws KeyNotFoundException for a missing key, unlike
        /// GetResource, which returns null.
        /// </summary>
        private sealed class BlockHeaderTemplate : TemplateLoader
        {
            // The header template of Resources/Styles/DataTemplates.xaml.
            internal object LoadDataTemplate() => ((DataTemplate)root.StyleTemplates["HeaderTemplate"]).CreateContent();
        }

        private sealed class RadioTextOptionTemplate : TemplateLoader
        {
            /// <summary>
            /// One answer of a radio question with text; the group's two-way SelectedValue takes
            /// the answer's item when it is checked.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var radioButton = new RadioButton();
                radioButton.SetBinding(RadioButton.ContentProperty, new Binding("Title"));
                // "." binds the answer item itself, so a checked button puts that item object into
                // the group's SelectedValue.
                radioButton.SetBinding(RadioButton.ValueProperty, new Binding("."));
                // Checked follows the answer's IsSelected both ways, so deleting the selection
                // clears the check.
                radioButton.SetBinding(RadioButton.IsCheckedProperty, new Binding("IsSelected"));
                // A missing RadioButtonControlTemplate key makes this set null.
                radioButton.SetValue(TemplatedView.ControlTemplateProperty, GetResource("RadioButtonControlTemplate"));
                return radioButton;
            }
        }

        private sealed class SequentialHeaderTemplate : TemplateLoader
        {
            // ListItemQuestionnaireSequentialHeader: the question's number.
            internal object LoadDataTemplate()
            {
                var numberLabel = new Label();
                numberLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                // The label shows the question's Title text, styled like the title of any other
                // question.
                numberLabel.SetValue(VisualElement.StyleProperty, GetResource("QuestionTitleLabelStyle"));
                return numberLabel;
            }
        }

        private sealed class SubSequentialHeaderTemplate : TemplateLoader
        {
            // ListItemQuestionnaireSubsequentialHeader: the number within a question.
            internal object LoadDataTemplate()
            {
                var numberLabel = new Label();
                numberLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                // Takes the description style, so it reads smaller than the sequential header's
                // title style.
                numberLabel.SetValue(VisualElement.StyleProperty, GetResource("QuestionDescription"));
                return numberLabel;
            }
        }

        private sealed class RadioGroupOptionTemplate : TemplateLoader
        {
            /// <summary>
            /// One answer of a radio question. The group's SelectedValue only follows the
            /// question, so a checked answer is written back as the question's SelectedItem.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Built like an answer of a radio question with text.
                var radioButton = (RadioButton)new RadioTextOptionTemplate { root = root }.LoadDataTemplate();
                // CheckedChanged fires for both checking and unchecking, and only checking writes
                // anything back.
                radioButton.CheckedChanged += (_, e) =>
                {
                    // Parent is the options layout, whose binding context is the question. An
                    // unparented button or another context type is skipped. The cast below needs a
                    // QuestionnaireRadioButtonItem as the button's context. Example: checking
                    // answer B sets question.SelectedItem to B, and the group's one-way
                    // SelectedValue binding then shows B.
                    if (e.Value && radioButton.Parent?.BindingContext is QuestionnaireRadioButton question)
                        question.SelectedItem = (QuestionnaireRadioButtonItem)radioButton.BindingContext;
                };
                return radioButton;
            }
        }

        private sealed class TextOutputTemplate : TemplateLoader
        {
            // ListItemQuestionnaireTextOutput: read-only text.
            internal object LoadDataTemplate()
            {
                var textLabel = new Label();
                // Binds Text, not Title, because output items carry their content under that name.
                textLabel.SetBinding(Label.TextProperty, new Binding("Text"));
                textLabel.SetValue(VisualElement.StyleProperty, GetResource("QuestionDescription"));
                return textLabel;
            }
        }
    }
}
