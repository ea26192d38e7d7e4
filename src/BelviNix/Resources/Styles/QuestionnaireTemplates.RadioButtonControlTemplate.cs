/*
 * Builds, in code, a small visual tree whose root is a Border holding a two-column Grid: column 0
 * stacks a 20-unit outlined ellipse and a 10-unit filled ellipse, and column 1 holds a
 * ContentPresenter. A visual state group attached to the Border switches the inner ellipse's
 * opacity between 1 and 0 through the states "Checked" and "Unchecked", finding the ellipse by the
 * name "_check" in a name scope set on the Border. Both ellipses take their colours from the
 * "Primary" resource, looked up first in this dictionary and then in the application's resources.
 * The finished Border is returned as an object.
 */
namespace BelviNix.Resources.Styles {
    public partial class QuestionnaireTemplates : global::Microsoft.Maui.Controls.ResourceDictionary {
        private object LoadRadioButtonTemplate() {
            // Looks a key up in this dictionary first, then in Application.Current.Resources, so a
            // local entry wins over an application-wide one. Returns null when neither holds the
            // key, or when there is no current application.
            object FindResource(string key) {
                if (TryGetValue(key, out object value)) {
                    return value;
                }
                if (global::Microsoft.Maui.Controls.Application.Current != null && global::Microsoft.Maui.Controls.Application.Current.Resources.TryGetValue(key, out value)) {
                    return value;
                }
                return null;
            }

            global::Microsoft.Maui.Controls.Setter checkedSetter = new global::Microsoft.Maui.Controls.Setter();
            global::Microsoft.Maui.Controls.VisualState checkedState = new global::Microsoft.Maui.Controls.VisualState();
            global::Microsoft.Maui.Controls.Setter uncheckedSetter = new global::Microsoft.Maui.Controls.Setter();
            global::Microsoft.Maui.Controls.VisualState uncheckedState = new global::Microsoft.Maui.Controls.VisualState();
            global::Microsoft.Maui.Controls.VisualStateGroup checkedStates = new global::Microsoft.Maui.Controls.VisualStateGroup();
            global::Microsoft.Maui.Controls.VisualStateGroupList visualStateGroups = new global::Microsoft.Maui.Controls.VisualStateGroupList();
            global::Microsoft.Maui.Controls.Shapes.Ellipse outerCircle = new global::Microsoft.Maui.Controls.Shapes.Ellipse();
            global::Microsoft.Maui.Controls.Shapes.Ellipse check = new global::Microsoft.Maui.Controls.Shapes.Ellipse();
            global::Microsoft.Maui.Controls.ContentPresenter contentPresenter = new global::Microsoft.Maui.Controls.ContentPresenter();
            global::Microsoft.Maui.Controls.Grid grid = new global::Microsoft.Maui.Controls.Grid();
            global::Microsoft.Maui.Controls.Border border = new global::Microsoft.Maui.Controls.Border();
            global::Microsoft.Maui.Controls.Internals.NameScope nameScope = new global::Microsoft.Maui.Controls.Internals.NameScope();

            // The name scope is set on the Border so that every element under it can be found by
            // name; the setters below find their target only because "_check" is registered here.
            global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(border, nameScope);
            ((global::Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName("_check", check);
            // StyleId is filled with the registered name only when it is still null, so a value
            // that is already set is kept.
            if (check.StyleId == null) {
                check.StyleId = "_check";
            }

            border.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new global::Microsoft.Maui.Thickness(5.0));
            border.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty, global::Microsoft.Maui.Controls.Brush.Transparent);
            border.SetValue(global::Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 0.0);
            border.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, global::Microsoft.Maui.Graphics.Colors.Red);

            // A state's setters take effect only when the visual state manager is told to go to a
            // state with that exact name, so "Checked" and "Unchecked" must match the names used
            // by whatever drives this tree.
            checkedStates.Name = "CheckedStates";
            checkedState.Name = "Checked";
            // TargetName makes the setter change the inner ellipse instead of the element the
            // group is attached to; in the checked state the ellipse is fully opaque.
            checkedSetter.TargetName = "_check";
            checkedSetter.Property = global::Microsoft.Maui.Controls.VisualElement.OpacityProperty;
            checkedSetter.Value = 1.0;
            checkedState.Setters.Add(checkedSetter);
            checkedStates.States.Add(checkedState);
            uncheckedState.Name = "Unchecked";
            uncheckedSetter.TargetName = "_check";
            uncheckedSetter.Property = global::Microsoft.Maui.Controls.VisualElement.OpacityProperty;
            // Opacity 0 hides the inner ellipse while still keeping its place in the layout, so
            // the outer ring stays put when the state changes.
            uncheckedSetter.Value = 0.0;
            uncheckedState.Setters.Add(uncheckedSetter);
            checkedStates.States.Add(uncheckedState);
            visualStateGroups.Add(checkedStates);
            // The group list is attached to the root Border, where "_check" is resolvable through
            // the name scope set above.
            border.SetValue(global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty, visualStateGroups);

            grid.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Fill);
            grid.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Fill);
            // The Auto column takes the width of its widest child, here the 20-unit outer ellipse,
            // and the Star column gets all the remaining width for the content.
            grid.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new global::Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Auto), new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Star)));

            outerCircle.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
            outerCircle.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 20.0);
            outerCircle.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 20.0);
            outerCircle.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
            outerCircle.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
            outerCircle.SetValue(global::Microsoft.Maui.Controls.Shapes.Shape.StrokeThicknessProperty, 2.0);
            outerCircle.SetValue(global::Microsoft.Maui.Controls.Shapes.Shape.FillProperty, global::Microsoft.Maui.Controls.Brush.Transparent);
            // The stroke comes from the "Primary" resource, read once while the tree is built; if
            // the key is not found, FindResource hands null to SetValue.
            outerCircle.SetValue(global::Microsoft.Maui.Controls.Shapes.Shape.StrokeProperty, FindResource("Primary"));
            grid.Children.Add(outerCircle);

            // Same column and both centred as the outer ellipse, so the 10-unit circle sits
            // concentrically inside the 20-unit one, inset 5 units on each side.
            check.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
            check.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 10.0);
            check.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 10.0);
            check.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
            check.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
            check.SetValue(global::Microsoft.Maui.Controls.Shapes.Shape.StrokeThicknessProperty, 1.0);
            check.SetValue(global::Microsoft.Maui.Controls.Shapes.Shape.FillProperty, FindResource("Primary"));
            check.SetValue(global::Microsoft.Maui.Controls.Shapes.Shape.StrokeProperty, FindResource("Primary"));
            grid.Children.Add(check);

            contentPresenter.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
            // Thickness takes left, top, right, bottom, so the content gets 5 units on three sides
            // and 7 below.
            contentPresenter.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new global::Microsoft.Maui.Thickness(5d, 5d, 5d, 7d));
            contentPresenter.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Start);
            contentPresenter.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
            grid.Children.Add(contentPresenter);

            // Every child has been added to the grid before it becomes the Border's content, and
            // the Border is the only element returned to the caller.
            border.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, grid);
            return border;
        }
    }
}
