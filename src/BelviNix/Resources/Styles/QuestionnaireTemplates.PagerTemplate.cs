/*
 * Builds the visual content for one questionnaire pager item: a two-column grid with a "previous"
 * button on the left and a "next" button on the right. Each button's text, command and visibility
 * are bound to a QuestionnairePager through typed bindings, so nothing is looked up by reflection
 * when values are read. The controls are created first and share one name scope rooted at the
 * grid. For each button, its three bindings are built, copied from their binding extensions and
 * attached, and only then is the button added to the grid. The finished grid is returned as the
 * template's root element.
 */
namespace BelviNix.Resources.Styles
{
    public partial class QuestionnaireTemplates : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class PagerTemplate
        {
            /// <summary>
            /// Each call creates a fresh grid and fresh buttons, so every item the template is
            /// applied to gets its own controls. The bindings have no source of their own, so they
            /// read from whatever BindingContext the grid receives, which is expected to be a
            /// QuestionnairePager.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Six binding extensions are created up front, three per button. Only their Path
                // and TypedBinding are ever assigned, so Mode, Converter and the other settings
                // keep their defaults.
                global::Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension_0_impl = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                global::Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension_1_impl = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                global::Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension_2_impl = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                global::Microsoft.Maui.Controls.Button __Button_3 = new global::Microsoft.Maui.Controls.Button();
                global::Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension_4_impl = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                global::Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension_5_impl = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                global::Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension_6_impl = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
                global::Microsoft.Maui.Controls.Button __Button_7 = new global::Microsoft.Maui.Controls.Button();
                global::Microsoft.Maui.Controls.Grid __Grid_8 = new global::Microsoft.Maui.Controls.Grid();
                // The grid owns the name scope, and both buttons are pointed at it before they are
                // added as children, so any name lookup from either button resolves against the
                // grid's scope.
                global::Microsoft.Maui.Controls.Internals.NameScope __nameScope = new global::Microsoft.Maui.Controls.Internals.NameScope();
                global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(__Grid_8, __nameScope);
                ((global::Microsoft.Maui.Controls.Element)__Button_3).transientNamescope = __nameScope;
                ((global::Microsoft.Maui.Controls.Element)__Button_7).transientNamescope = __nameScope;
                // Two star columns split the width left after margin and spacing equally. For a
                // 415-unit-wide grid, the 5-unit side margins leave 405, the 5-unit column spacing
                // leaves 400, and each column gets 200.
                __Grid_8.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new global::Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition[]{new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Star)
, new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Star)
}));
                __Grid_8.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnSpacingProperty, 5d);
                // A two-value Thickness sets 5 on the left and right and 0 on the top and bottom,
                // so the pager keeps no vertical margin.
                __Grid_8.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new global::Microsoft.Maui.Thickness(5d, 0d));
                __BindingExtension_0_impl.Path = "PreviousTitle";
                // The getter returns the pair (value, true) when the context is a
                // QuestionnairePager. The null setter makes the binding read-only from the pager's
                // side. The handler pair names the pager itself and "PreviousTitle" as the object
                // and property to watch, so a change notification for that property makes the
                // binding read the title again.
                __BindingExtension_0_impl.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, string>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __in) => 
                {
                    global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager pager = __in;
                    if (pager != null)
                    {
                        {
                            return (pager.PreviousTitle, true);
                        }
                    }
                    // When there is no pager, default yields (null, false). The false flag tells
                    // the binding that no value could be read, so the button does not receive a
                    // null title from a missing context.
                    return default;
                }, null, new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>[]{new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __mbrs0) => __mbrs0, "PreviousTitle")
});
                // These copies carry the extension's settings over to the typed binding. Because
                // none were set, the binding keeps default mode, no converter or format, and no
                // explicit source, so it follows the button's BindingContext. Set any of these on
                // the extension before this point or they will be lost.
                __BindingExtension_0_impl.TypedBinding.Mode = __BindingExtension_0_impl.Mode;
                __BindingExtension_0_impl.TypedBinding.Converter = __BindingExtension_0_impl.Converter;
                __BindingExtension_0_impl.TypedBinding.ConverterParameter = __BindingExtension_0_impl.ConverterParameter;
                __BindingExtension_0_impl.TypedBinding.StringFormat = __BindingExtension_0_impl.StringFormat;
                __BindingExtension_0_impl.TypedBinding.Source = __BindingExtension_0_impl.Source;
                __BindingExtension_0_impl.TypedBinding.UpdateSourceEventName = __BindingExtension_0_impl.UpdateSourceEventName;
                __BindingExtension_0_impl.TypedBinding.FallbackValue = __BindingExtension_0_impl.FallbackValue;
                __BindingExtension_0_impl.TypedBinding.TargetNullValue = __BindingExtension_0_impl.TargetNullValue;
                var __BindingBase_0 = __BindingExtension_0_impl.TypedBinding;
                // The binding is attached only after all of its settings are copied, so it starts
                // with its final configuration.
                __Button_3.SetBinding(global::Microsoft.Maui.Controls.Button.TextProperty, __BindingBase_0);
                __BindingExtension_1_impl.Path = "PreviousCommand";
                // This follows the same pattern as the title binding but yields an ICommand. A tap
                // runs whatever command the pager exposes as PreviousCommand at that moment, and
                // the button's enabled state follows that command's CanExecute.
                __BindingExtension_1_impl.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, global::System.Windows.Input.ICommand>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __in) => 
                {
                    global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager pager = __in;
                    if (pager != null)
                    {
                        {
                            return (pager.PreviousCommand, true);
                        }
                    }
                    return default;
                }, null, new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>[]{new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __mbrs0) => __mbrs0, "PreviousCommand")
});
                __BindingExtension_1_impl.TypedBinding.Mode = __BindingExtension_1_impl.Mode;
                __BindingExtension_1_impl.TypedBinding.Converter = __BindingExtension_1_impl.Converter;
                __BindingExtension_1_impl.TypedBinding.ConverterParameter = __BindingExtension_1_impl.ConverterParameter;
                __BindingExtension_1_impl.TypedBinding.StringFormat = __BindingExtension_1_impl.StringFormat;
                __BindingExtension_1_impl.TypedBinding.Source = __BindingExtension_1_impl.Source;
                __BindingExtension_1_impl.TypedBinding.UpdateSourceEventName = __BindingExtension_1_impl.UpdateSourceEventName;
                __BindingExtension_1_impl.TypedBinding.FallbackValue = __BindingExtension_1_impl.FallbackValue;
                __BindingExtension_1_impl.TypedBinding.TargetNullValue = __BindingExtension_1_impl.TargetNullValue;
                var __BindingBase_1 = __BindingExtension_1_impl.TypedBinding;
                // Binding Command rather than handling Clicked keeps navigation logic in the
                // pager. A null command leaves the button with no action.
                __Button_3.SetBinding(global::Microsoft.Maui.Controls.Button.CommandProperty, __BindingBase_1);
                __BindingExtension_2_impl.Path = "IsPreviousVisible";
                // For the bool property, the null-pager branch yields (false, false). The second
                // false marks the read as failed, so the first false is not applied as a real
                // visibility value.
                __BindingExtension_2_impl.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, bool>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __in) => 
                {
                    global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager pager = __in;
                    if (pager != null)
                    {
                        {
                            return (pager.IsPreviousVisible, true);
                        }
                    }
                    return default;
                }, null, new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>[]{new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __mbrs0) => __mbrs0, "IsPreviousVisible")
});
                __BindingExtension_2_impl.TypedBinding.Mode = __BindingExtension_2_impl.Mode;
                __BindingExtension_2_impl.TypedBinding.Converter = __BindingExtension_2_impl.Converter;
                __BindingExtension_2_impl.TypedBinding.ConverterParameter = __BindingExtension_2_impl.ConverterParameter;
                __BindingExtension_2_impl.TypedBinding.StringFormat = __BindingExtension_2_impl.StringFormat;
                __BindingExtension_2_impl.TypedBinding.Source = __BindingExtension_2_impl.Source;
                __BindingExtension_2_impl.TypedBinding.UpdateSourceEventName = __BindingExtension_2_impl.UpdateSourceEventName;
                __BindingExtension_2_impl.TypedBinding.FallbackValue = __BindingExtension_2_impl.FallbackValue;
                __BindingExtension_2_impl.TypedBinding.TargetNullValue = __BindingExtension_2_impl.TargetNullValue;
                var __BindingBase_2 = __BindingExtension_2_impl.TypedBinding;
                // When IsPreviousVisible is false the button is hidden, but column 0 still exists.
                // The next button therefore stays in the right half rather than moving left.
                __Button_3.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __BindingBase_2);
                // The 250 cap limits the button when its column is wider. With the 200-unit
                // columns from the example above, the column width governs instead.
                __Button_3.SetValue(global::Microsoft.Maui.Controls.VisualElement.MaximumWidthRequestProperty, 250d);
                __Button_3.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
                // The button joins the grid only after its bindings and layout values are set, so
                // it is fully configured when it enters the visual tree.
                __Grid_8.Children.Add(__Button_3);
                // The next button repeats the previous button's setup against NextTitle,
                // NextCommand and IsNextVisible. The property names in these handler tuples must
                // match the pager's notified property names, or the text, command or visibility
                // will stop refreshing.
                __BindingExtension_4_impl.Path = "NextTitle";
                __BindingExtension_4_impl.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, string>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __in) => 
                {
                    global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager pager = __in;
                    if (pager != null)
                    {
                        {
                            return (pager.NextTitle, true);
                        }
                    }
                    // As with the previous title, a missing pager yields (null, false), and the
                    // button text is not overwritten.
                    return default;
                }, null, new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>[]{new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __mbrs0) => __mbrs0, "NextTitle")
});
                __BindingExtension_4_impl.TypedBinding.Mode = __BindingExtension_4_impl.Mode;
                __BindingExtension_4_impl.TypedBinding.Converter = __BindingExtension_4_impl.Converter;
                __BindingExtension_4_impl.TypedBinding.ConverterParameter = __BindingExtension_4_impl.ConverterParameter;
                __BindingExtension_4_impl.TypedBinding.StringFormat = __BindingExtension_4_impl.StringFormat;
                __BindingExtension_4_impl.TypedBinding.Source = __BindingExtension_4_impl.Source;
                __BindingExtension_4_impl.TypedBinding.UpdateSourceEventName = __BindingExtension_4_impl.UpdateSourceEventName;
                __BindingExtension_4_impl.TypedBinding.FallbackValue = __BindingExtension_4_impl.FallbackValue;
                __BindingExtension_4_impl.TypedBinding.TargetNullValue = __BindingExtension_4_impl.TargetNullValue;
                var __BindingBase_3 = __BindingExtension_4_impl.TypedBinding;
                __Button_7.SetBinding(global::Microsoft.Maui.Controls.Button.TextProperty, __BindingBase_3);
                __BindingExtension_5_impl.Path = "NextCommand";
                // NextCommand is bound the same way as PreviousCommand, so the next button's
                // enabled state tracks that command's CanExecute.
                __BindingExtension_5_impl.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, global::System.Windows.Input.ICommand>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __in) => 
                {
                    global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager pager = __in;
                    if (pager != null)
                    {
                        {
                            return (pager.NextCommand, true);
                        }
                    }
                    return default;
                }, null, new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>[]{new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __mbrs0) => __mbrs0, "NextCommand")
});
                __BindingExtension_5_impl.TypedBinding.Mode = __BindingExtension_5_impl.Mode;
                __BindingExtension_5_impl.TypedBinding.Converter = __BindingExtension_5_impl.Converter;
                __BindingExtension_5_impl.TypedBinding.ConverterParameter = __BindingExtension_5_impl.ConverterParameter;
                __BindingExtension_5_impl.TypedBinding.StringFormat = __BindingExtension_5_impl.StringFormat;
                __BindingExtension_5_impl.TypedBinding.Source = __BindingExtension_5_impl.Source;
                __BindingExtension_5_impl.TypedBinding.UpdateSourceEventName = __BindingExtension_5_impl.UpdateSourceEventName;
                __BindingExtension_5_impl.TypedBinding.FallbackValue = __BindingExtension_5_impl.FallbackValue;
                __BindingExtension_5_impl.TypedBinding.TargetNullValue = __BindingExtension_5_impl.TargetNullValue;
                var __BindingBase_4 = __BindingExtension_5_impl.TypedBinding;
                __Button_7.SetBinding(global::Microsoft.Maui.Controls.Button.CommandProperty, __BindingBase_4);
                __BindingExtension_6_impl.Path = "IsNextVisible";
                // IsNextVisible works like IsPreviousVisible. Hiding the next button leaves column
                // 1 empty rather than letting the previous button widen into it.
                __BindingExtension_6_impl.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, bool>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __in) => 
                {
                    global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager pager = __in;
                    if (pager != null)
                    {
                        {
                            return (pager.IsNextVisible, true);
                        }
                    }
                    return default;
                }, null, new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>[]{new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager, object>, string>((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnairePager __mbrs0) => __mbrs0, "IsNextVisible")
});
                __BindingExtension_6_impl.TypedBinding.Mode = __BindingExtension_6_impl.Mode;
                __BindingExtension_6_impl.TypedBinding.Converter = __BindingExtension_6_impl.Converter;
                __BindingExtension_6_impl.TypedBinding.ConverterParameter = __BindingExtension_6_impl.ConverterParameter;
                __BindingExtension_6_impl.TypedBinding.StringFormat = __BindingExtension_6_impl.StringFormat;
                __BindingExtension_6_impl.TypedBinding.Source = __BindingExtension_6_impl.Source;
                __BindingExtension_6_impl.TypedBinding.UpdateSourceEventName = __BindingExtension_6_impl.UpdateSourceEventName;
                __BindingExtension_6_impl.TypedBinding.FallbackValue = __BindingExtension_6_impl.FallbackValue;
                __BindingExtension_6_impl.TypedBinding.TargetNullValue = __BindingExtension_6_impl.TargetNullValue;
                var __BindingBase_5 = __BindingExtension_6_impl.TypedBinding;
                __Button_7.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __BindingBase_5);
                // Both buttons share the 250 cap, so they stay the same maximum width when the
                // pager is wide.
                __Button_7.SetValue(global::Microsoft.Maui.Controls.VisualElement.MaximumWidthRequestProperty, 250d);
                // Column 1 places this button in the right half. Changing it to 0 would stack it
                // over the previous button.
                __Button_7.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
                __Grid_8.Children.Add(__Button_7);
                // The grid is the template's root. Its bindings become live once the grid's
                // BindingContext is set to the pager item.
                return __Grid_8;
            }
        }
    }
}
