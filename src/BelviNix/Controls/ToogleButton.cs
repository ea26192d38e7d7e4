/*
 * A button that flips a checked flag on each click unless it is marked read-only, and paints its
 * background with one of two bindable colors. IsChecked, DefaultBackgroundColor and
 * ToogledBackgroundColor share one property-changed callback that calls UpdateState, so the
 * background follows the state whether it changed through a click, a binding or code. The click
 * handler, wired in the constructor, only writes IsChecked and relies on that callback to repaint.
 */
using System;

namespace BelviNix.Controls
{
    public class ToogleButton : Button
    {
        /// <summary>
        /// Two-way by default, so a click pushes the new value back to a bound source. The callback
        /// runs only when the value actually changes, so the background is first painted when one
        /// of the three watched properties leaves its default. The `as` cast skips the repaint if
        /// the bindable is not a ToogleButton.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(ToogleButton), false,
                                                                                            BindingMode.TwoWay, null,
                                                                                            (bindable, oldValue, newValue) =>
                                                                                            {
                                                                                                var b = (bindable as ToogleButton);
                                                                                                if (b is not null)
                                                                                                {
                                                                                                    b.UpdateState();
                                                                                                }
                                                                                            });

        /// <summary>
        /// This property has no callback and is read only in the click handler, so it blocks
        /// toggling by the user but not by code or bindings that set IsChecked.
        /// </summary>
        public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(ToogleButton), false,
                                                                                         BindingMode.TwoWay, null, null);

        /// <summary>
        /// This color is used while the button is unchecked. Changing it repaints at once, even
        /// while the button is checked; in that case UpdateState sets the same toggled color again
        /// and nothing visibly changes.
        /// </summary>
        public static readonly BindableProperty DefaultBackgroundColorProperty = BindableProperty.Create(nameof(DefaultBackgroundColor), typeof(Color), typeof(ToogleButton), Colors.Transparent,
                                                                                            BindingMode.TwoWay, null,
                                                                                            (bindable, oldValue, newValue) =>
                                                                                            {
                                                                                                var b = (bindable as ToogleButton);
                                                                                                if (b is not null)
                                                                                                {
                                                                                                    b.UpdateState();
                                                                                                }
                                                                                            });

        /// <summary>
        /// This color is used while the button is checked. It has the same repaint callback, so a
        /// new toggled color shows immediately if IsChecked is true.
        /// </summary>
        public static readonly BindableProperty ToogledBackgroundColorProperty = BindableProperty.Create(nameof(ToogledBackgroundColor), typeof(Color), typeof(ToogleButton), Colors.Transparent,
                                                                                                          BindingMode.TwoWay, null,
                                                                                                          (bindable, oldValue, newValue) =>
                                                                                                          {
                                                                                                              var b = (bindable as ToogleButton);
                                                                                                              if (b is not null)
                                                                                                              {
                                                                                                                  b.UpdateState();
                                                                                                              }
                                                                                                          });

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public Color DefaultBackgroundColor
        {
            get => (Color)GetValue(DefaultBackgroundColorProperty);
            set => SetValue(DefaultBackgroundColorProperty, value);
        }

        public Color ToogledBackgroundColor
        {
            get => (Color)GetValue(ToogledBackgroundColorProperty);
            set => SetValue(ToogledBackgroundColorProperty, value);
        }

        public ToogleButton()
        {
            Clicked += ToogleButton_Clicked;
        }

        /// <summary>
        /// Example: with IsReadOnly false and IsChecked false, a click sets IsChecked to true. The
        /// property callback then sets BackgroundColor to ToogledBackgroundColor, and a second
        /// click sets it back to DefaultBackgroundColor.
        /// </summary>
        void ToogleButton_Clicked(object sender, EventArgs e)
        {
            if (IsReadOnly == false)
            {
                IsChecked = !IsChecked;
            }
        }

        /// <summary>
        /// The color is recomputed from the current values each time rather than tracked, so the
        /// order in which the three properties are set does not change the final color.
        /// </summary>
        private void UpdateState()
        {
            BackgroundColor = IsChecked ? ToogledBackgroundColor : DefaultBackgroundColor;
        }
    }
}
