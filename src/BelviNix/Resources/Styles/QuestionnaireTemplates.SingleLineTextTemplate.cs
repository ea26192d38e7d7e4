/*
 * Builds in code the view for a single-line text question: a vertical stack with a title label, a
 * hint label, a text field bound to Value, and a character counter. Each element binds by path
 * against the binding context it inherits, so that context needs IsEditable, Title, Hint, Value,
 * MaxLength and HasMaxLength. Styles and the length converter come from FindResource while the
 * tree is built, so those keys must resolve by then.
 */
using global::CommunityToolkit.Maui.Converters;
using global::Microsoft.Maui.Controls;
using global::Microsoft.Maui.Graphics;

namespace BelviNix.Resources.Styles;

public partial class QuestionnaireTemplates : global::Microsoft.Maui.Controls.ResourceDictionary
{
	private sealed partial class SingleLineTextTemplate
	{
		internal object LoadDataTemplate()
		{
			var layout = new VerticalStackLayout();
			// In MAUI a disabled layout also disables its children, so the text field can't be
			// edited when IsEditable is false.
			layout.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsEditable"));

			var titleLabel = new Label();
			titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
			titleLabel.SetValue(VisualElement.StyleProperty, FindResource("QuestionTitleLabelStyle"));
			// The title and hint labels hide when their text is null or empty, so they leave no
			// blank gap.
			titleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Title")
			{
				Converter = new IsStringNotNullOrEmptyConverter()
			});
			layout.Children.Add(titleLabel);

			var hintLabel = new Label();
			hintLabel.SetBinding(Label.TextProperty, new Binding("Hint"));
			hintLabel.SetValue(VisualElement.StyleProperty, FindResource("QuestionDescription"));
			hintLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Hint")
			{
				Converter = new IsStringNotNullOrEmptyConverter()
			});
			layout.Children.Add(hintLabel);

			var textField = new global::UraniumUI.Material.Controls.TextField();
			// The counter below also reads Value, so it follows whatever this field holds.
			textField.SetBinding(global::UraniumUI.Material.Controls.TextField.TextProperty, new Binding("Value"));
			layout.Children.Add(textField);

			var counterLabel = new Label();
			// The number of characters typed and the most allowed, e.g. "3/160".
			counterLabel.SetBinding(Label.TextProperty, new MultiBinding
			{
				Bindings = { new Binding("Value", converter: (IValueConverter)FindResource("TextLenghtConverter")), new Binding("MaxLength") },
				StringFormat = "{0}/{1}"
			});
			counterLabel.SetValue(VisualElement.StyleProperty, FindResource("MicroLabelStyle"));
			counterLabel.SetValue(Label.TextColorProperty, Colors.Gray);
			counterLabel.SetValue(Label.HorizontalTextAlignmentProperty, global::Microsoft.Maui.TextAlignment.End);
			// HasMaxLength alone decides whether the counter shows; MaxLength is only displayed.
			counterLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasMaxLength"));
			layout.Children.Add(counterLabel);

			return layout;
		}

		/// <summary>
		/// Searches like a StaticResource lookup: each parentValues entry in order, a dictionary
		/// directly or an element through its Resources, then root, then application resources. The
		/// first hit wins, so a nearer dictionary shadows a later one with the same key.
		/// </summary>
		private object FindResource(string key)
		{
			// A null parentValues skips straight to root.
			if (parentValues != null)
			{
				foreach (var parent in parentValues)
				{
					if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var value))
						return value;
					if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var elementValue))
						return elementValue;
				}
			}

			if (root is ResourceDictionary rootDictionary && rootDictionary.TryGetValue(key, out var rootValue))
				return rootValue;

			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
				return appValue;

			// Reached when no source has the key, for example a misspelt style name; the error
			// arises while the template is being built.
			throw new global::Microsoft.Maui.Controls.Xaml.XamlParseException($"StaticResource not found for key {key}");
		}
	}
}
