/*
 * Builds a template whose label binds to a questionnaire page's header text and takes its style
 * from the given dictionary, else from application resources.
 */
using Microsoft.Maui.Controls;
using BelviNix.Core.Models.ViewItems.Questionnaire;

namespace BelviNix.Resources.Styles
{
    public partial class QuestionnaireTemplates : ResourceDictionary
    {
        internal static DataTemplate CreatePageHeaderTemplate(QuestionnaireTemplates root)
        {
            // The factory runs per templated item, giving each its own label and binding.
            return new DataTemplate(() =>
            {
                var headerLabel = new Label();
                headerLabel.SetBinding(Label.TextProperty, nameof(QuestionnairePage.HeaderString));

                // A missing key leaves the label with its default style.
                var style = FindStyle(root, "MainTitleLabelStyle");
                if (style != null)
                    headerLabel.Style = style;

                return headerLabel;
            });
        }

        static Style FindStyle(ResourceDictionary root, string key)
        {
            if (root != null && root.TryGetValue(key, out var local) && local is Style localStyle)
                return localStyle;

            // Reached when root is null or holds no Style under the key.
            if (Application.Current?.Resources != null
                && Application.Current.Resources.TryGetValue(key, out var shared)
                && shared is Style sharedStyle)
                return sharedStyle;

            return null;
        }
    }
}
