/*
 * Builds, in code, the visual tree for a single-checkbox questionnaire item: a title label, a
 * labeled checkbox and an error label stacked vertically. LoadDataTemplate creates the controls
 * and binds each one to a QuestionnaireSingleCheckbox through CreateBinding, which wraps the
 * getters and setters so that a null binding context yields no value instead of throwing. Styles
 * are looked up by key through ProvideStyle, which builds the service provider a
 * StaticResourceExtension needs to search from the control out through its parents. GetError and
 * SetError supply the accessors for the Error property, which two bindings share.
 */
namespace BelviNix.Resources.Styles
{
    using System;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Internals;
    using Microsoft.Maui.Controls.Xaml;
    using Microsoft.Maui.Controls.Xaml.Internals;
    using BelviNix.Controls;
    using BelviNix.Converters;
    using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
    using BelviNix.Core.Models.ViewItems.Questionnaire.Items;

    public partial class QuestionnaireTemplates : ResourceDictionary
    {
        private sealed partial class CheckboxTemplate
        {
            // ListItemQuestionnaireCheckbox: title, checkbox with hint, validation error.
            internal object LoadDataTemplate()
            {
                var container = new VerticalStackLayout();
                // Each template instance gets its own name scope on its root, so names inside one
                // item don't clash with those of other items.
                var templateScope = new NameScope();
                NameScope.SetNameScope(container, templateScope);

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty,
                    CreateBinding<string>("Title", question => question.Title, null));
                // Title is bound with a null setter, so it only reads from the question.
                titleLabel.SetValue(VisualElement.StyleProperty,
                    ProvideStyle("QuestionTitleLabelStyle", titleLabel, container, templateScope, 74, 20));
                container.Children.Add(titleLabel);

                var checkbox = new CheckboxWithLabel();
                checkbox.SetBinding(CheckboxWithLabel.TextProperty,
                    CreateBinding<string>("Hint", question => question.Hint, null));
                // Only this binding has a setter, so ticking the box writes back into
                // question.Checkbox; the guarded setter skips the write when the context is null.
                checkbox.SetBinding(CheckboxWithLabel.IsCheckedProperty,
                    CreateBinding<bool>("Checkbox", question => question.Checkbox, (question, value) => question.Checkbox = value));
                checkbox.SetBinding(CheckboxWithLabel.IsEnabledProperty,
                    CreateBinding<bool>("IsEditable", question => question.IsEditable, null));
                container.Children.Add(checkbox);

                var errorLabel = new Label();
                errorLabel.SetBinding(Label.TextProperty,
                    CreateBinding<ValidationError>("Error", GetError, SetError));
                errorLabel.SetValue(VisualElement.StyleProperty,
                    ProvideStyle("QuestionError", errorLabel, container, templateScope, 84, 20));
                // A second binding object is built instead of reusing the text binding, because
                // setting Converter on a shared instance would also convert the displayed text.
                var errorVisibility = CreateBinding<ValidationError>("Error", GetError, SetError);
                errorVisibility.Converter = new StringNotEmptyConverter();
                errorLabel.SetBinding(VisualElement.IsVisibleProperty, errorVisibility);
                container.Children.Add(errorLabel);

                return container;
            }

            private object ProvideStyle(string key, BindableObject target, Layout container, NameScope templateScope, int line, int column)
            {
                // Slots 0 and 1 hold the control and the stack layout, so the lookup sees the
                // control first, then its container, then the outer parents copied from
                // parentValues; with three parent values the array has five entries.
                var targetAndParents = new object[parentValues.Length + 2];
                Array.Copy(parentValues, 0, targetAndParents, 2, parentValues.Length);
                targetAndParents[0] = target;
                targetAndParents[1] = container;

                var valueTarget = new SimpleValueTargetProvider(
                    targetAndParents,
                    VisualElement.StyleProperty,
                    new INameScope[] { templateScope, templateScope, templateScope, _scope9, _scope0 },
                    root);

                var services = new XamlServiceProvider();
                services.Add(typeof(IProvideValueTarget), valueTarget);
                services.Add(typeof(IReferenceProvider), valueTarget);
                services.Add(typeof(IRootObjectProvider), valueTarget);
                // The line and column go into the line info reported with the lookup, for example
                // in the exception raised when the key is not found.
                services.Add(typeof(IXmlLineInfoProvider), new XmlLineInfoProvider(new XmlLineInfo(line, column)));

                var resource = new StaticResourceExtension();
                resource.Key = key;
                // Returns the resource stored under key, which the caller applies as the control's
                // Style.
                return resource.ProvideValue(services);
            }

            private static TypedBinding<QuestionnaireSingleCheckbox, T> CreateBinding<T>(
                string path,
                Func<QuestionnaireSingleCheckbox, T> getter,
                Action<QuestionnaireSingleCheckbox, T> setter)
            {
                Action<QuestionnaireSingleCheckbox, T> guardedSetter = null;
                if (setter != null)
                {
                    guardedSetter = (question, value) =>
                    {
                        if (question != null)
                        {
                            setter(question, value);
                        }
                    };
                }

                // For a non-null question the getter pairs the value with true, and for a null one
                // it returns default(T) with false, telling the binding that no value is
                // available. The single handler listens on the question itself for change
                // notifications of the property named by path, so the binding refreshes when that
                // property changes.
                return new TypedBinding<QuestionnaireSingleCheckbox, T>(
                    question => question != null ? (getter(question), true) : default((T, bool)),
                    guardedSetter,
                    new[]
                    {
                        new Tuple<Func<QuestionnaireSingleCheckbox, object>, string>(question => question, path)
                    });
            }

            /// <summary>
            /// Named accessors used by both Error bindings; they don't check for null themselves
            /// and rely on CreateBinding's wrappers to keep null questions away.
            /// </summary>
            private static ValidationError GetError(QuestionnaireSingleCheckbox question)
            {
                return question.Error;
            }

            private static void SetError(QuestionnaireSingleCheckbox question, ValidationError error)
            {
                question.Error = error;
            }
        }
    }
}
