/*
 * Registers, under the key "DateInputTemplate", a template that builds a five-row grid for each
 * date-input item: title, hint, date picker, warning and error. All controls bind by property name
 * to the item, and the grid's IsEnabled follows IsEditable.
 */
using CommunityToolkit.Maui.Converters;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;

namespace BelviNix.Resources.Styles;

public partial class DataTemplates : ResourceDictionary
{
    private void AddDateInputTemplate()
    {
        // The factory runs each time the template is applied, so every item gets its own grid and
        // controls.
        Add("DateInputTemplate", new DataTemplate(() =>
        {
            var grid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                }
            };

            grid.SetBinding(View.IsEnabledProperty, nameof(QuestionnaireDateInput.IsEditable));

            var title = new Label { LineBreakMode = LineBreakMode.WordWrap };
            title.SetBinding(Label.TextProperty, nameof(QuestionnaireDateInput.Title));
            grid.Add(title, 0, 0);

            var hint = new Label { LineBreakMode = LineBreakMode.WordWrap };
            hint.SetBinding(Label.TextProperty, nameof(QuestionnaireDateInput.Hint));
            grid.Add(hint, 0, 1);

            var datePicker = new DatePicker();
            // The two-way binding writes the date the user picks back into Value.
            datePicker.SetBinding(DatePicker.DateProperty, new Binding(nameof(QuestionnaireDateInput.Value), BindingMode.TwoWay));
            grid.Add(datePicker, 0, 2);

            var warning = new Label { LineBreakMode = LineBreakMode.WordWrap };
            warning.SetBinding(Label.TextProperty, nameof(QuestionnaireDateInput.Warning));
            // The warning row is hidden while Warning is null, but an empty string is not null and
            // keeps it shown.
            warning.SetBinding(View.IsVisibleProperty, new Binding(nameof(QuestionnaireDateInput.Warning), converter: new IsNotNullConverter()));
            grid.Add(warning, 0, 3);

            var error = new Label { LineBreakMode = LineBreakMode.WordWrap };
            error.SetBinding(Label.TextProperty, nameof(QuestionnaireDateInput.Error));
            // Error follows the same rule as the warning label.
            error.SetBinding(View.IsVisibleProperty, new Binding(nameof(QuestionnaireDateInput.Error), converter: new IsNotNullConverter()));
            grid.Add(error, 0, 4);

            return grid;
        }));
    }
}
