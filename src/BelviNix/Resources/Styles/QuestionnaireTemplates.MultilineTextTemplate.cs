/*
 * Builds, on every call, the control tree for one multi-line text question and returns its outer
 * vertical stack, whose enabled state follows IsEditable. From top to bottom that stack holds a
 * title label, a hint label, an inner stack with a bordered Editor above a small counter label,
 * and an error label. Each binding is a typed binding that casts its source to
 * QuestionnaireTextInput and listens for change notifications on one named property; Value is the
 * one property the user can change through the Editor. Styles, a colour and a converter come from
 * static resource keys, looked up through a list of parent objects and name scopes built from
 * _scope0, _scope42, parentValues and root. All controls are created first, then configured, and
 * only then attached to their parents.
 */
#pragma warning disable

namespace BelviNix.Resources.Styles {
    using global::System;
    
    
    /// <summary>
    /// DataTemplates
    /// </summary>
    [Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("Resources/Styles/DataTemplates.xaml")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class QuestionnaireTemplates : Microsoft.Maui.Controls.ResourceDictionary {
        private sealed partial class MultilineTextTemplate {
            
            /// <summary>
            /// Each call returns a new tree, so no control or binding is shared between two
            /// questions. The result is the outer VerticalStackLayout typed as object. None of the
            /// bindings sets a Source, so each one reads the BindingContext that the host gives the
            /// returned root and that the children inherit. The typed getters and setters below are
            /// written for a QuestionnaireTextInput context.
            /// </summary>
            internal object LoadDataTemplate()
            {
            
                // These two scopes are placed last in every scope list built below, after the
                // local scope, so a lookup that misses the local scope falls back to them in this
                // order.
                Microsoft.Maui.Controls.Internals.NameScope __nameScope0 = _scope0;
                Microsoft.Maui.Controls.Internals.NameScope __nameScope42 = _scope42;
                // Every object is created before any is configured, and the numeric suffixes only
                // tell the objects apart; they do not give the order of construction or display.
                // Creating all of them up front lets the resource lookups for a child name its
                // future parents, such as __VerticalStackLayout5, before that child has been added
                // to them.
                Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension1 = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension2 = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension __StaticResourceExtension1 = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                Microsoft.Maui.Controls.Label __Label5 = new Microsoft.Maui.Controls.Label();
                Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension3 = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension __StaticResourceExtension2 = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                Microsoft.Maui.Controls.Label __Label6 = new Microsoft.Maui.Controls.Label();
                Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension4 = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension5 = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension6 = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Editor __Editor1 = new Microsoft.Maui.Controls.Editor();
                Microsoft.Maui.Controls.Border __Border1 = new Microsoft.Maui.Controls.Border();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension __StaticResourceExtension3 = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension7 = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension __StaticResourceExtension4 = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension8 = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension9 = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.MultiBinding __MultiBinding1 = new Microsoft.Maui.Controls.MultiBinding();
                Microsoft.Maui.Controls.Label __Label7 = new Microsoft.Maui.Controls.Label();
                Microsoft.Maui.Controls.VerticalStackLayout __VerticalStackLayout4 = new Microsoft.Maui.Controls.VerticalStackLayout();
                Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension10 = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension __StaticResourceExtension5 = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // The converter is created here rather than fetched by key, so each built tree
                // gets its own instance. It turns the Error value into the error label's
                // visibility near the end of this method.
                BelviNix.Converters.StringNotEmptyConverter __StringNotEmptyConverter1 = new BelviNix.Converters.StringNotEmptyConverter();
                Microsoft.Maui.Controls.Xaml.BindingExtension __BindingExtension11 = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Label __Label8 = new Microsoft.Maui.Controls.Label();
                Microsoft.Maui.Controls.VerticalStackLayout __VerticalStackLayout5 = new Microsoft.Maui.Controls.VerticalStackLayout();
                // A new scope is made on each call and belongs to this tree alone, so no other
                // built instance resolves names through it.
                Microsoft.Maui.Controls.Internals.NameScope __nameScope78 = new Microsoft.Maui.Controls.Internals.NameScope();
                {
                    // The scope is attached to the root stack so it stays reachable from the
                    // returned tree. The transientNamescope assignments that follow give each
                    // inner control the same scope while it has no parent yet, so any lookup made
                    // during construction resolves within this instance.
                    Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(__VerticalStackLayout5, __nameScope78);
                }
                ((global::Microsoft.Maui.Controls.Element)__Label5).transientNamescope = (__nameScope78);
                ((global::Microsoft.Maui.Controls.Element)__Label6).transientNamescope = (__nameScope78);
                ((global::Microsoft.Maui.Controls.Element)__VerticalStackLayout4).transientNamescope = (__nameScope78);
                ((global::Microsoft.Maui.Controls.Element)__Border1).transientNamescope = (__nameScope78);
                ((global::Microsoft.Maui.Controls.Element)__Editor1).transientNamescope = (__nameScope78);
                ((global::Microsoft.Maui.Controls.Element)__Label7).transientNamescope = (__nameScope78);
                ((global::Microsoft.Maui.Controls.Element)__Label8).transientNamescope = (__nameScope78);
                // The IsEditable binding passes null as its setter, so it can only read from the
                // model. Its getter returns the value together with true to report a successful
                // read. The single handler tuple watches the source object itself for a change to
                // IsEditable.
                __BindingExtension1.Path = "IsEditable";
                // The handler tuple pairs a function that returns the object to watch with the
                // name of the property to watch on it. Here that object is the source itself, so a
                // PropertyChanged for IsEditable on the model makes the binding read the value
                // again.
                __BindingExtension1.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, bool>(
                            static source => (((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).IsEditable, true),
                            null,
                            new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>[]  {
                                new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>(static (global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput source) => source, nameof(global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput.IsEditable)),
                            }
                        );
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension1.TypedBinding).Mode = __BindingExtension1.Mode;
                // Only Path was set on this extension, so the settings copied onto the typed
                // binding here are the extension's defaults: Mode Default, no converter or
                // parameter, no StringFormat and no fallback or null value. With Mode Default, the
                // default mode of the target property is used.
                __BindingExtension1.TypedBinding.Converter = __BindingExtension1.Converter;
                __BindingExtension1.TypedBinding.ConverterParameter = __BindingExtension1.ConverterParameter;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension1.TypedBinding).StringFormat = __BindingExtension1.StringFormat;
                // A null Source makes the binding resolve against the BindingContext of the
                // element that receives it.
                __BindingExtension1.TypedBinding.Source = __BindingExtension1.Source;
                // A null event name means the binding does not wait for a named event before
                // writing back to the source.
                __BindingExtension1.TypedBinding.UpdateSourceEventName = __BindingExtension1.UpdateSourceEventName;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension1.TypedBinding).FallbackValue = __BindingExtension1.FallbackValue;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension1.TypedBinding).TargetNullValue = __BindingExtension1.TargetNullValue;
                // The binding is held as BindingBase because SetBinding takes that type.
                global::Microsoft.Maui.Controls.BindingBase __BindingBase1 = __BindingExtension1.TypedBinding;
                // The binding is set on the outer stack, which contains every other control in
                // this tree, including the Editor.
                __VerticalStackLayout5.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, __BindingBase1);
                // The Title binding has a setter, but Label.Text is one-way by default, so in
                // practice the title only flows from the model to the label.
                __BindingExtension2.Path = "Title";
                __BindingExtension2.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, string>(
                            static source => (((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Title, true),
                            static (source, value) => ((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Title = value,
                            new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>[]  {
                                new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>(static (global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput source) => source, nameof(global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput.Title)),
                            }
                        );
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension2.TypedBinding).Mode = __BindingExtension2.Mode;
                __BindingExtension2.TypedBinding.Converter = __BindingExtension2.Converter;
                __BindingExtension2.TypedBinding.ConverterParameter = __BindingExtension2.ConverterParameter;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension2.TypedBinding).StringFormat = __BindingExtension2.StringFormat;
                __BindingExtension2.TypedBinding.Source = __BindingExtension2.Source;
                __BindingExtension2.TypedBinding.UpdateSourceEventName = __BindingExtension2.UpdateSourceEventName;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension2.TypedBinding).FallbackValue = __BindingExtension2.FallbackValue;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension2.TypedBinding).TargetNullValue = __BindingExtension2.TargetNullValue;
                global::Microsoft.Maui.Controls.BindingBase __BindingBase2 = __BindingExtension2.TypedBinding;
                // The title label gets its Text from the model before its style is looked up and
                // before it is added to the stack.
                __Label5.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, __BindingBase2);
                __StaticResourceExtension1.Key = "QuestionTitleLabelStyle";
                // The QuestionTitleLabelStyle key is resolved once, at this point, and the result
                // is stored on the label. Replacing that resource entry later does not restyle a
                // tree that has already been built.
                global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __StaticResourceExtension9 = new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                __StaticResourceExtension9.Key = "QuestionTitleLabelStyle";
                // The service provider tells the resource extension which object and property it
                // is setting, which parents to search and where the element sits in the source
                // markup. A new provider is made for each lookup.
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __serviceProvider1 = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __ServiceProvider1 = __serviceProvider1;
                global::System.Type __type11 = typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                int __parentValuesLen1;
                // The parent list puts the target control first, then its local parents from inner
                // to outer, then the entries of parentValues. For example, if parentValues held 3
                // objects, this array would hold 5: Label5, VerticalStackLayout5 and those 3.
                object[] __unmanagedArray11 = new object[(__parentValuesLen1 = parentValues.Length) + 2];
                // Array.Copy writes parentValues starting at index 2, so slots 0 and 1 stay free
                // for the two local objects set just below. If parentValues is empty, the array
                // holds only those two.
                global::System.Array.Copy((global::System.Array) parentValues, 0, (global::System.Array) __unmanagedArray11, 2, __parentValuesLen1);
                __unmanagedArray11[0] = __Label5;
                __unmanagedArray11[1] = __VerticalStackLayout5;
                // The scope list runs from inner to outer in step with the object list: the local
                // scope repeated, then _scope42, then _scope0. The root object comes from root,
                // and Style is given as the property being set.
                global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __SimpleValueTargetProvider10 = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__unmanagedArray11, global::Microsoft.Maui.Controls.VisualElement.StyleProperty, new global::Microsoft.Maui.Controls.Internals.NameScope[] {__nameScope78, __nameScope78, __nameScope78, __nameScope42, __nameScope0}, root);
                object __IProvideValueTarget10 = __SimpleValueTargetProvider10;
                // The same value-target provider object answers the requests for
                // IProvideValueTarget, IReferenceProvider and IRootObjectProvider.
                __ServiceProvider1.Add(__type11, __SimpleValueTargetProvider10);
                __serviceProvider1.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), __IProvideValueTarget10);
                __serviceProvider1.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider), __IProvideValueTarget10);
                // The line and column given here travel with the lookup so that a failure can
                // point to the element's place in the markup.
                __serviceProvider1.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(370, 20)));
                // StaticResourceExtension looks for the key in the resources of the objects in the
                // parent list and then in the application's resources. A key that is not found
                // raises a XAML exception that carries the position registered above.
                object __value12 = __StaticResourceExtension9.ProvideValue(__serviceProvider1);
                // The value returned by the lookup is stored as-is as the label's Style.
                __Label5.SetValue(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, ( __value12 == null || !typeof(global::Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(__value12.GetType()) ) ? __value12 : __value12);
                // The title label is added first, so it sits at the top of the outer stack.
                __VerticalStackLayout5.Children.Add(__Label5);
                // Hint feeds this description label. The same Hint also feeds the Editor's
                // placeholder below, through a separate binding that listens for its own changes.
                __BindingExtension3.Path = "Hint";
                __BindingExtension3.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, string>(
                            static source => (((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Hint, true),
                            static (source, value) => ((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Hint = value,
                            new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>[]  {
                                new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>(static (global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput source) => source, nameof(global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput.Hint)),
                            }
                        );
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension3.TypedBinding).Mode = __BindingExtension3.Mode;
                __BindingExtension3.TypedBinding.Converter = __BindingExtension3.Converter;
                __BindingExtension3.TypedBinding.ConverterParameter = __BindingExtension3.ConverterParameter;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension3.TypedBinding).StringFormat = __BindingExtension3.StringFormat;
                __BindingExtension3.TypedBinding.Source = __BindingExtension3.Source;
                __BindingExtension3.TypedBinding.UpdateSourceEventName = __BindingExtension3.UpdateSourceEventName;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension3.TypedBinding).FallbackValue = __BindingExtension3.FallbackValue;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension3.TypedBinding).TargetNullValue = __BindingExtension3.TargetNullValue;
                global::Microsoft.Maui.Controls.BindingBase __BindingBase3 = __BindingExtension3.TypedBinding;
                // The description label shows Hint one-way, since Label.Text is one-way by
                // default.
                __Label6.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, __BindingBase3);
                __StaticResourceExtension2.Key = "QuestionDescription";
                global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __StaticResourceExtension10 = new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // The QuestionDescription key is resolved with the same parent list as the title
                // label, because the description label is also a direct child of the outer stack.
                __StaticResourceExtension10.Key = "QuestionDescription";
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __serviceProvider2 = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __ServiceProvider2 = __serviceProvider2;
                global::System.Type __type12 = typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                int __parentValuesLen2;
                object[] __unmanagedArray12 = new object[(__parentValuesLen2 = parentValues.Length) + 2];
                global::System.Array.Copy((global::System.Array) parentValues, 0, (global::System.Array) __unmanagedArray12, 2, __parentValuesLen2);
                __unmanagedArray12[0] = __Label6;
                __unmanagedArray12[1] = __VerticalStackLayout5;
                global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __SimpleValueTargetProvider11 = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__unmanagedArray12, global::Microsoft.Maui.Controls.VisualElement.StyleProperty, new global::Microsoft.Maui.Controls.Internals.NameScope[] {__nameScope78, __nameScope78, __nameScope78, __nameScope42, __nameScope0}, root);
                object __IProvideValueTarget11 = __SimpleValueTargetProvider11;
                __ServiceProvider2.Add(__type12, __SimpleValueTargetProvider11);
                __serviceProvider2.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), __IProvideValueTarget11);
                __serviceProvider2.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider), __IProvideValueTarget11);
                // This position points at the description label, so a lookup failure here is
                // reported separately from the title label's.
                __serviceProvider2.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(374, 20)));
                object __value13 = __StaticResourceExtension10.ProvideValue(__serviceProvider2);
                __Label6.SetValue(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, ( __value13 == null || !typeof(global::Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(__value13.GetType()) ) ? __value13 : __value13);
                // The description label is the second child, just below the title.
                __VerticalStackLayout5.Children.Add(__Label6);
                // The border that wraps the Editor asks for at least 100 device-independent units
                // of height, so even an empty answer field shows a box of that size.
                __Border1.SetValue(global::Microsoft.Maui.Controls.VisualElement.MinimumHeightRequestProperty, 100.0);
                // Value is bound to Editor.Text, which is two-way by default, and this binding has
                // a setter. Text the user types is therefore written back into Value, and changes
                // to Value in the model appear in the Editor.
                __BindingExtension4.Path = "Value";
                __BindingExtension4.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, string>(
                            static source => (((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Value, true),
                            static (source, value) => ((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Value = value,
                            new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>[]  {
                                new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>(static (global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput source) => source, nameof(global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput.Value)),
                            }
                        );
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension4.TypedBinding).Mode = __BindingExtension4.Mode;
                __BindingExtension4.TypedBinding.Converter = __BindingExtension4.Converter;
                __BindingExtension4.TypedBinding.ConverterParameter = __BindingExtension4.ConverterParameter;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension4.TypedBinding).StringFormat = __BindingExtension4.StringFormat;
                __BindingExtension4.TypedBinding.Source = __BindingExtension4.Source;
                __BindingExtension4.TypedBinding.UpdateSourceEventName = __BindingExtension4.UpdateSourceEventName;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension4.TypedBinding).FallbackValue = __BindingExtension4.FallbackValue;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension4.TypedBinding).TargetNullValue = __BindingExtension4.TargetNullValue;
                global::Microsoft.Maui.Controls.BindingBase __BindingBase4 = __BindingExtension4.TypedBinding;
                // The Editor's text and the model's Value stay in step through this binding.
                __Editor1.SetBinding(global::Microsoft.Maui.Controls.Editor.TextProperty, __BindingBase4);
                // This binding feeds Hint into the placeholder, which the Editor shows while its
                // text is empty.
                __BindingExtension5.Path = "Hint";
                __BindingExtension5.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, string>(
                            static source => (((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Hint, true),
                            static (source, value) => ((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Hint = value,
                            new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>[]  {
                                new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>(static (global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput source) => source, nameof(global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput.Hint)),
                            }
                        );
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension5.TypedBinding).Mode = __BindingExtension5.Mode;
                __BindingExtension5.TypedBinding.Converter = __BindingExtension5.Converter;
                __BindingExtension5.TypedBinding.ConverterParameter = __BindingExtension5.ConverterParameter;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension5.TypedBinding).StringFormat = __BindingExtension5.StringFormat;
                __BindingExtension5.TypedBinding.Source = __BindingExtension5.Source;
                __BindingExtension5.TypedBinding.UpdateSourceEventName = __BindingExtension5.UpdateSourceEventName;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension5.TypedBinding).FallbackValue = __BindingExtension5.FallbackValue;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension5.TypedBinding).TargetNullValue = __BindingExtension5.TargetNullValue;
                global::Microsoft.Maui.Controls.BindingBase __BindingBase5 = __BindingExtension5.TypedBinding;
                // Hint appears twice in the tree: as the description label above the field and as
                // the placeholder inside it.
                __Editor1.SetBinding(global::Microsoft.Maui.Controls.Editor.PlaceholderProperty, __BindingBase5);
                // MaxLength is read-only here, since its setter is null. Bound to
                // InputView.MaxLength, it caps how many characters the Editor accepts; for
                // example, with a MaxLength of 200, input stops at 200 characters.
                __BindingExtension6.Path = "MaxLength";
                __BindingExtension6.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, int>(
                            static source => (((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).MaxLength, true),
                            null,
                            new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>[]  {
                                new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>(static (global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput source) => source, nameof(global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput.MaxLength)),
                            }
                        );
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension6.TypedBinding).Mode = __BindingExtension6.Mode;
                __BindingExtension6.TypedBinding.Converter = __BindingExtension6.Converter;
                __BindingExtension6.TypedBinding.ConverterParameter = __BindingExtension6.ConverterParameter;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension6.TypedBinding).StringFormat = __BindingExtension6.StringFormat;
                __BindingExtension6.TypedBinding.Source = __BindingExtension6.Source;
                __BindingExtension6.TypedBinding.UpdateSourceEventName = __BindingExtension6.UpdateSourceEventName;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension6.TypedBinding).FallbackValue = __BindingExtension6.FallbackValue;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension6.TypedBinding).TargetNullValue = __BindingExtension6.TargetNullValue;
                global::Microsoft.Maui.Controls.BindingBase __BindingBase6 = __BindingExtension6.TypedBinding;
                // Both the cap and the counter text below read MaxLength, each through its own
                // binding.
                __Editor1.SetBinding(global::Microsoft.Maui.Controls.InputView.MaxLengthProperty, __BindingBase6);
                // The Editor becomes the only content of the border, which is then placed first in
                // the inner stack, above the counter label.
                __Border1.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, __Editor1);
                __VerticalStackLayout4.Children.Add(__Border1);
                // The counter label is aligned to the end of its row and uses a 10-point font.
                __Label7.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);
                __Label7.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 10.0);
                __StaticResourceExtension3.Key = "Primary";
                global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __StaticResourceExtension11 = new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // Primary is resolved for the counter's TextColor, so this time the target
                // property is TextColor and not Style.
                __StaticResourceExtension11.Key = "Primary";
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __serviceProvider3 = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __ServiceProvider3 = __serviceProvider3;
                global::System.Type __type13 = typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                int __parentValuesLen3;
                // Three local entries come first here because the counter label is nested one
                // level deeper, in the inner stack inside the outer one. parentValues is therefore
                // copied starting at index 3.
                object[] __unmanagedArray13 = new object[(__parentValuesLen3 = parentValues.Length) + 3];
                global::System.Array.Copy((global::System.Array) parentValues, 0, (global::System.Array) __unmanagedArray13, 3, __parentValuesLen3);
                __unmanagedArray13[0] = __Label7;
                __unmanagedArray13[1] = __VerticalStackLayout4;
                __unmanagedArray13[2] = __VerticalStackLayout5;
                // The scope list is one entry longer than for the direct children of the outer
                // stack, which keeps it in step with the longer object list.
                global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __SimpleValueTargetProvider12 = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__unmanagedArray13, global::Microsoft.Maui.Controls.Label.TextColorProperty, new global::Microsoft.Maui.Controls.Internals.NameScope[] {__nameScope78, __nameScope78, __nameScope78, __nameScope78, __nameScope42, __nameScope0}, root);
                object __IProvideValueTarget12 = __SimpleValueTargetProvider12;
                __ServiceProvider3.Add(__type13, __SimpleValueTargetProvider12);
                __serviceProvider3.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), __IProvideValueTarget12);
                __serviceProvider3.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider), __IProvideValueTarget12);
                // This position points at the counter label's colour attribute.
                __serviceProvider3.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(388, 21)));
                object __value14 = __StaticResourceExtension11.ProvideValue(__serviceProvider3);
                __Label7.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, ( __value14 == null || !typeof(global::Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(__value14.GetType()) ) ? __value14 : __value14);
                // HasMaxLength is a read-only binding to IsVisible. When it is false, the counter
                // is hidden, though its text bindings are still set.
                __BindingExtension7.Path = "HasMaxLength";
                __BindingExtension7.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, bool>(
                            static source => (((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).HasMaxLength, true),
                            null,
                            new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>[]  {
                                new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>(static (global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput source) => source, nameof(global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput.HasMaxLength)),
                            }
                        );
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension7.TypedBinding).Mode = __BindingExtension7.Mode;
                __BindingExtension7.TypedBinding.Converter = __BindingExtension7.Converter;
                __BindingExtension7.TypedBinding.ConverterParameter = __BindingExtension7.ConverterParameter;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension7.TypedBinding).StringFormat = __BindingExtension7.StringFormat;
                __BindingExtension7.TypedBinding.Source = __BindingExtension7.Source;
                __BindingExtension7.TypedBinding.UpdateSourceEventName = __BindingExtension7.UpdateSourceEventName;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension7.TypedBinding).FallbackValue = __BindingExtension7.FallbackValue;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension7.TypedBinding).TargetNullValue = __BindingExtension7.TargetNullValue;
                global::Microsoft.Maui.Controls.BindingBase __BindingBase7 = __BindingExtension7.TypedBinding;
                __Label7.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __BindingBase7);
                ((global::Microsoft.Maui.Controls.BindingBase)__MultiBinding1).StringFormat = "{0}/{1}";
                // The counter text is a MultiBinding with the format {0}/{1}. Its first binding
                // reads Value through the TextLenghtConverter resource, and its second reads
                // MaxLength. For example, if the converter turns Value into 12 and MaxLength is
                // 500, the label shows 12/500.
                __BindingExtension9.Path = "Value";
                __StaticResourceExtension4.Key = "TextLenghtConverter";
                global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __StaticResourceExtension12 = new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // The converter is looked up by the key TextLenghtConverter, which must match the
                // resource entry's key exactly.
                __StaticResourceExtension12.Key = "TextLenghtConverter";
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __serviceProvider4 = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __ServiceProvider4 = __serviceProvider4;
                global::System.Type __type14 = typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                int __parentValuesLen4;
                // Five local entries come first in this list: the binding extension being
                // configured, the MultiBinding, the counter label and both stacks. The converter
                // belongs to a binding inside a MultiBinding on a label that sits two stacks deep.
                object[] __unmanagedArray14 = new object[(__parentValuesLen4 = parentValues.Length) + 5];
                global::System.Array.Copy((global::System.Array) parentValues, 0, (global::System.Array) __unmanagedArray14, 5, __parentValuesLen4);
                __unmanagedArray14[0] = __BindingExtension9;
                __unmanagedArray14[1] = __MultiBinding1;
                __unmanagedArray14[2] = __Label7;
                __unmanagedArray14[3] = __VerticalStackLayout4;
                __unmanagedArray14[4] = __VerticalStackLayout5;
                // The target here is the CLR property Converter on BindingExtension, found by
                // reflection, and not a bindable property, because the looked-up value is stored
                // on the markup extension itself.
                global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __SimpleValueTargetProvider13 = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__unmanagedArray14, global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::Microsoft.Maui.Controls.Xaml.BindingExtension), "Converter"), new global::Microsoft.Maui.Controls.Internals.NameScope[] {__nameScope78, __nameScope78, __nameScope78, __nameScope78, __nameScope78, __nameScope78, __nameScope42, __nameScope0}, root);
                object __IProvideValueTarget13 = __SimpleValueTargetProvider13;
                __ServiceProvider4.Add(__type14, __SimpleValueTargetProvider13);
                __serviceProvider4.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), __IProvideValueTarget13);
                __serviceProvider4.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider), __IProvideValueTarget13);
                __serviceProvider4.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(392, 51)));
                object __value15 = __StaticResourceExtension12.ProvideValue(__serviceProvider4);
                // The lookup result is cast to IValueConverter. A resource of another type makes
                // this cast throw, while a null result passes through and leaves the binding
                // without a converter.
                __BindingExtension9.Converter = (global::Microsoft.Maui.Controls.IValueConverter) __value15;
                // The typed binding is built only after the converter has been stored on the
                // extension. The copy of Converter onto the typed binding that follows would
                // otherwise carry null, and the counter would show the raw Value text.
                __BindingExtension9.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, string>(
                            static source => (((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Value, true),
                            static (source, value) => ((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Value = value,
                            new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>[]  {
                                new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>(static (global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput source) => source, nameof(global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput.Value)),
                            }
                        );
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension9.TypedBinding).Mode = __BindingExtension9.Mode;
                // This is the step where the converter actually reaches the binding. It is the
                // only setting on this binding that differs from the defaults.
                __BindingExtension9.TypedBinding.Converter = __BindingExtension9.Converter;
                __BindingExtension9.TypedBinding.ConverterParameter = __BindingExtension9.ConverterParameter;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension9.TypedBinding).StringFormat = __BindingExtension9.StringFormat;
                __BindingExtension9.TypedBinding.Source = __BindingExtension9.Source;
                __BindingExtension9.TypedBinding.UpdateSourceEventName = __BindingExtension9.UpdateSourceEventName;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension9.TypedBinding).FallbackValue = __BindingExtension9.FallbackValue;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension9.TypedBinding).TargetNullValue = __BindingExtension9.TargetNullValue;
                global::Microsoft.Maui.Controls.BindingBase __BindingBase8 = __BindingExtension9.TypedBinding;
                // This binding is added first, so its converted value fills {0} in the format.
                __MultiBinding1.Bindings.Add(__BindingBase8);
                // MaxLength is configured after the Value binding even though its variable has the
                // lower number. The order of the Bindings.Add calls, not the variable names,
                // decides which binding fills {1}.
                __BindingExtension8.Path = "MaxLength";
                __BindingExtension8.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, int>(
                            static source => (((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).MaxLength, true),
                            null,
                            new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>[]  {
                                new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>(static (global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput source) => source, nameof(global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput.MaxLength)),
                            }
                        );
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension8.TypedBinding).Mode = __BindingExtension8.Mode;
                __BindingExtension8.TypedBinding.Converter = __BindingExtension8.Converter;
                __BindingExtension8.TypedBinding.ConverterParameter = __BindingExtension8.ConverterParameter;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension8.TypedBinding).StringFormat = __BindingExtension8.StringFormat;
                __BindingExtension8.TypedBinding.Source = __BindingExtension8.Source;
                __BindingExtension8.TypedBinding.UpdateSourceEventName = __BindingExtension8.UpdateSourceEventName;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension8.TypedBinding).FallbackValue = __BindingExtension8.FallbackValue;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension8.TypedBinding).TargetNullValue = __BindingExtension8.TargetNullValue;
                global::Microsoft.Maui.Controls.BindingBase __BindingBase9 = __BindingExtension8.TypedBinding;
                // Being added second, MaxLength fills {1}.
                __MultiBinding1.Bindings.Add(__BindingBase9);
                // The MultiBinding is set on Label.Text, which is one-way by default, so the
                // counter only displays values and never writes them back.
                __Label7.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, __MultiBinding1);
                // The counter is added to the inner stack after the border, so it sits under the
                // Editor.
                __VerticalStackLayout4.Children.Add(__Label7);
                // The inner stack is attached only after both of its children are in place, and it
                // becomes the third child of the outer stack, below the description label.
                __VerticalStackLayout5.Children.Add(__VerticalStackLayout4);
                // The error label's Text is bound to Error, whose type is ValidationError rather
                // than string. The text it shows depends on how that value is converted for the
                // string property.
                __BindingExtension10.Path = "Error";
                __BindingExtension10.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, global::BelviNix.Core.Models.ViewItems.Questionnaire.Base.ValidationError>(
                            static source => (((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Error, true),
                            static (source, value) => ((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Error = value,
                            new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>[]  {
                                new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>(static (global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput source) => source, nameof(global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput.Error)),
                            }
                        );
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension10.TypedBinding).Mode = __BindingExtension10.Mode;
                __BindingExtension10.TypedBinding.Converter = __BindingExtension10.Converter;
                __BindingExtension10.TypedBinding.ConverterParameter = __BindingExtension10.ConverterParameter;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension10.TypedBinding).StringFormat = __BindingExtension10.StringFormat;
                __BindingExtension10.TypedBinding.Source = __BindingExtension10.Source;
                __BindingExtension10.TypedBinding.UpdateSourceEventName = __BindingExtension10.UpdateSourceEventName;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension10.TypedBinding).FallbackValue = __BindingExtension10.FallbackValue;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension10.TypedBinding).TargetNullValue = __BindingExtension10.TargetNullValue;
                global::Microsoft.Maui.Controls.BindingBase __BindingBase10 = __BindingExtension10.TypedBinding;
                __Label8.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, __BindingBase10);
                __StaticResourceExtension5.Key = "QuestionError";
                global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __StaticResourceExtension13 = new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                __StaticResourceExtension13.Key = "QuestionError";
                // The error label's Style comes from the QuestionError key and is looked up with
                // the same two-entry parent list as the other direct children of the outer stack.
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __serviceProvider5 = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __ServiceProvider5 = __serviceProvider5;
                global::System.Type __type15 = typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                int __parentValuesLen5;
                object[] __unmanagedArray15 = new object[(__parentValuesLen5 = parentValues.Length) + 2];
                global::System.Array.Copy((global::System.Array) parentValues, 0, (global::System.Array) __unmanagedArray15, 2, __parentValuesLen5);
                __unmanagedArray15[0] = __Label8;
                __unmanagedArray15[1] = __VerticalStackLayout5;
                global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __SimpleValueTargetProvider14 = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__unmanagedArray15, global::Microsoft.Maui.Controls.VisualElement.StyleProperty, new global::Microsoft.Maui.Controls.Internals.NameScope[] {__nameScope78, __nameScope78, __nameScope78, __nameScope42, __nameScope0}, root);
                object __IProvideValueTarget14 = __SimpleValueTargetProvider14;
                __ServiceProvider5.Add(__type15, __SimpleValueTargetProvider14);
                __serviceProvider5.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), __IProvideValueTarget14);
                __serviceProvider5.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider), __IProvideValueTarget14);
                // This position points at the error label's style attribute.
                __serviceProvider5.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(400, 43)));
                object __value16 = __StaticResourceExtension13.ProvideValue(__serviceProvider5);
                __Label8.SetValue(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, ( __value16 == null || !typeof(global::Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(__value16.GetType()) ) ? __value16 : __value16);
                // Error is bound a second time, this time to IsVisible through the
                // StringNotEmptyConverter created above, so the converter's result for the current
                // Error decides whether the label is shown. The converter is set on the extension
                // before the typed binding is built so that it is copied onto that binding.
                __BindingExtension11.Converter = __StringNotEmptyConverter1;
                __BindingExtension11.Path = "Error";
                __BindingExtension11.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, global::BelviNix.Core.Models.ViewItems.Questionnaire.Base.ValidationError>(
                            static source => (((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Error, true),
                            static (source, value) => ((global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput)source ).Error = value,
                            new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>[]  {
                                new global::System.Tuple<global::System.Func<global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput, object>, string>(static (global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput source) => source, nameof(global::BelviNix.Core.Models.ViewItems.Questionnaire.Items.QuestionnaireTextInput.Error)),
                            }
                        );
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension11.TypedBinding).Mode = __BindingExtension11.Mode;
                __BindingExtension11.TypedBinding.Converter = __BindingExtension11.Converter;
                __BindingExtension11.TypedBinding.ConverterParameter = __BindingExtension11.ConverterParameter;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension11.TypedBinding).StringFormat = __BindingExtension11.StringFormat;
                __BindingExtension11.TypedBinding.Source = __BindingExtension11.Source;
                __BindingExtension11.TypedBinding.UpdateSourceEventName = __BindingExtension11.UpdateSourceEventName;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension11.TypedBinding).FallbackValue = __BindingExtension11.FallbackValue;
                ((global::Microsoft.Maui.Controls.BindingBase)__BindingExtension11.TypedBinding).TargetNullValue = __BindingExtension11.TargetNullValue;
                global::Microsoft.Maui.Controls.BindingBase __BindingBase11 = __BindingExtension11.TypedBinding;
                // The error label therefore has two bindings on the same model property, Error:
                // one supplies its text and the other its visibility. A change to Error updates
                // both.
                __Label8.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, __BindingBase11);
                // The error label is the last child, at the bottom of the outer stack.
                __VerticalStackLayout5.Children.Add(__Label8);
                // The stack is returned without a parent; the caller places it in its own layout
                // and supplies the BindingContext that every binding above reads.
                return __VerticalStackLayout5;
            }
        }
    }
}

#pragma warning restore
