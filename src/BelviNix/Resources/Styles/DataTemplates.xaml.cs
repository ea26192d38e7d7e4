/*
 * Builds in code the data template that renders a questionnaire date input as a vertical stack of
 * title, hint, date picker, warning and error, each bound to the item's properties. The template
 * is created once and cached, while its factory runs for each view the template produces. Styles
 * are looked up by key in this resource dictionary first and then in the application's resources.
 * Warning and error texts pass through ValidationErrorToStringConverter, and the labels'
 * visibility is bound through StringNotEmptyConverter.
 */
#pragma warning disable IDE0130 // Namespace muss der Ordnerstruktur entsprechen.

using BelviNix.Controls;
using BelviNix.Converters;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;

namespace BelviNix.Resources.Styles;

partial class DataTemplates
{
    public DataTemplates()
    {
        // Loads the XAML-declared entries so that later style lookups in this dictionary can find
        // them.
        InitializeComponent();
        AddDateInputTemplate();
    }

    /// <summary>
    /// Stays null until the first request, and every later caller gets that same template instance.
    /// </summary>
    private DataTemplate? _questionnaireDateInputViewTemplate;

    internal DataTemplate GetQuestionnaireDateInputViewTemplate()
    {
        // A key held by this dictionary wins over the application's. A key found in neither makes
        // the application indexer throw, and a value that is not a Style makes the cast throw.
        Style FindStyle(string key)
        {
            if (TryGetValue(key, out var style))
            {
                return (Style)style;
            }

            return (Style)Application.Current!.Resources[key];
        }

        return _questionnaireDateInputViewTemplate ?? (_questionnaireDateInputViewTemplate = new DataTemplate(() =>
        {
            // Binding paths resolve against each produced view's binding context, which is
            // expected to be a QuestionnaireDateInput item. The description label shows its Hint.
            var valueBinding = new Binding(
                nameof(QuestionnaireDateInput.Value));
            var isEditable = new Binding(
                nameof(QuestionnaireDateInput.IsEditable));
            var title = new Binding(
                nameof(QuestionnaireDateInput.Title));
            var description = new Binding(
                nameof(QuestionnaireDateInput.Hint));
            var warning = new Binding(
                nameof(QuestionnaireDateInput.Warning),
                converter: new ValidationErrorToStringConverter());
            var warningVisible = new Binding(
                nameof(QuestionnaireDateInput.Warning),
                converter: new StringNotEmptyConverter());
            var error = new Binding(
                nameof(QuestionnaireDateInput.Error),
                converter: new ValidationErrorToStringConverter());
            var errorVisible = new Binding(
                nameof(QuestionnaireDateInput.Error),
                converter: new StringNotEmptyConverter());

            var layout = new VerticalStackLayout();

            // Binding IsEnabled on the stack ties the interactivity of the whole question to
            // IsEditable.
            layout.SetBinding(Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, isEditable);

            {
                var titleLabel = new Label()
                {
                    Style = FindStyle("QuestionTitleLabelStyle")
                };

                titleLabel.SetBinding(Label.TextProperty, title);

                layout.Children.Add(titleLabel);
            }

            {
                var descriptionLabel = new Label()
                {
                    Style = FindStyle("QuestionDescription")
                };

                descriptionLabel.SetBinding(Label.TextProperty, description);

                layout.Children.Add(descriptionLabel);
            }

            {
                var timePicker = new TallevioDatePickerField();

                timePicker.SetBinding(UraniumUI.Material.Controls.DatePickerField.DateProperty, valueBinding);
                layout.Children.Add(timePicker);
            }

            {
                var warningLabel = new Label()
                {
                    Style = FindStyle("QuestionWarning")
                };

                warningLabel.SetBinding(Label.TextProperty, warning);
                warningLabel.SetBinding(VisualElement.IsVisibleProperty, warningVisible);

                layout.Children.Add(warningLabel);
            }

            {
                var errorLabel = new Label()
                {
                    Style = FindStyle("QuestionError")
                };

                errorLabel.SetBinding(Label.TextProperty, error);
                errorLabel.SetBinding(VisualElement.IsVisibleProperty, errorVisible);

                layout.Children.Add(errorLabel);
            }

            return layout;
        }));
    }
}
