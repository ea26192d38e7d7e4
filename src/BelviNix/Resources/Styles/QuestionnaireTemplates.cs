/*
 * Fills a resource dictionary with questionnaire templates whose content loads on demand, then
 * sets the template selector's properties by key lookup, so those entries must be added before the
 * lookups run.
 */
namespace BelviNix.Resources.Styles
{
    public partial class QuestionnaireTemplates : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        public QuestionnaireTemplates()
        {
            // Without this call the dictionary stays empty and the selector key is never added.
            InitializeComponent();
        }

        /// <summary>
        /// The hand-written templates of Resources/Styles, which some templates here are built
        /// from.
        /// </summary>
        internal global::BelviNix.Resources.Styles.DataTemplates StyleTemplates { get; } = new();

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
            global::BelviNix.Converters.TextLenghtConverter textLenghtConverter =
(new global::BelviNix.Converters.TextLenghtConverter());
            global::Microsoft.Maui.Controls.ControlTemplate ControlTemplate1 =
(new global::Microsoft.Maui.Controls.ControlTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate1 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate2 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate3 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate4 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate5 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate6 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate7 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate8 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.ControlTemplate ControlTemplate2 =
(new global::Microsoft.Maui.Controls.ControlTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate10 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate11 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate12 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate13 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate14 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate15 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.DataTemplate DataTemplate16 =
(new global::Microsoft.Maui.Controls.DataTemplate());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension1 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension2 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension3 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension4 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension5 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension6 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension7 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension8 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension9 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension10 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension11 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension12 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension13 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension StaticResourceExtension14 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector templateSelector =
(new global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector());
            global::Microsoft.Maui.Controls.Internals.NameScope scope0 =
(new global::Microsoft.Maui.Controls.Internals.NameScope());
            Add("TextLenghtConverter",
textLenghtConverter);
            QuestionnaireTemplates.RadioButtonControlTemplate __item1 =
(new QuestionnaireTemplates.RadioButtonControlTemplate());
            __item1._scope0 = scope0;
            __item1._scope1 = scope0;
            __item1._scope2 = scope0;
            __item1._scope3 = scope0;
            __item1._scope4 = scope0;
            __item1._scope5 = scope0;
            __item1._scope6 = scope0;
            __item1._scope7 = scope0;
            __item1._scope8 = scope0;
            __item1._scope9 = scope0;
            __item1._scope10 = scope0;
            __item1._scope11 = scope0;
            __item1._scope12 = scope0;
            __item1._scope13 = scope0;
            __item1._scope14 = scope0;
            __item1._scope15 = scope0;
            __item1._scope16 = scope0;
            __item1._scope17 = scope0;
            __item1._scope18 = scope0;
            __item1._scope19 = scope0;
            __item1._scope20 = scope0;
            __item1._scope21 = scope0;
            __item1._scope22 = scope0;
            __item1._scope23 = scope0;
            __item1._scope24 = scope0;
            __item1._scope25 = scope0;
            __item1._scope26 = scope0;
            __item1._scope27 = scope0;
            __item1._scope28 = scope0;
            __item1._scope29 = scope0;
            __item1._scope30 = scope0;
            __item1._scope31 = scope0;
            __item1._scope32 = scope0;
            __item1._scope33 = scope0;
            __item1._scope34 = scope0;
            __item1._scope35 = scope0;
            __item1._scope36 = scope0;
            __item1._scope37 = scope0;
            __item1._scope38 = scope0;
            __item1._scope39 = scope0;
            __item1._scope40 = scope0;
            __item1._scope41 = scope0;
            __item1._scope42 = scope0;
            __item1._scope43 = scope0;
            __item1._scope44 = scope0;
            __item1._scope45 = scope0;
            __item1._scope46 = scope0;
            __item1._scope47 = scope0;
            __item1._scope48 = scope0;
            __item1._scope49 = scope0;
            __item1._scope50 = scope0;
            __item1._scope51 = scope0;
            __item1._scope52 = scope0;
            __item1._scope53 = scope0;
            __item1._scope54 = scope0;
            __item1._scope55 = scope0;
            __item1._scope56 = scope0;
            __item1._scope57 = scope0;
            __item1._scope58 = scope0;
            __item1._scope59 = scope0;
            __item1._scope60 = scope0;
            __item1._scope61 = scope0;
            __item1._scope62 = scope0;
            __item1._scope63 = scope0;
            __item1._scope64 = scope0;
            __item1._scope65 = scope0;
            __item1._scope66 = scope0;
            __item1._scope67 = scope0;
            __item1._scope68 = scope0;
            __item1._scope69 = scope0;
            __item1._scope70 = scope0;
            __item1._scope71 = scope0;
            __item1._scope72 = scope0;
            __item1._scope73 = scope0;
            __item1._scope74 = scope0;
            __item1._scope75 = scope0;
            __item1._scope76 = scope0;
            __item1._scope77 = scope0;
            __item1._scope78 = scope0;
            __item1._scope79 = scope0;
            __item1._scope80 = scope0;
            object[] __item3 =
new object[2];
            __item3[0] = ControlTemplate1;
            __item3[1] = this;
            __item1.parentValues = __item3;
            __item1.root = this;
            ControlTemplate1.LoadTemplate = __item1.LoadDataTemplate;
            Add("RadioButtonControlTemplate",
ControlTemplate1);
            QuestionnaireTemplates.CollectionEmptyViewTemplate __item7 =
(new QuestionnaireTemplates.CollectionEmptyViewTemplate());
            __item7._scope0 = scope0;
            __item7._scope1 = scope0;
            __item7._scope2 = scope0;
            __item7._scope3 = scope0;
            __item7._scope4 = scope0;
            __item7._scope5 = scope0;
            __item7._scope6 = scope0;
            __item7._scope7 = scope0;
            __item7._scope8 = scope0;
            __item7._scope9 = scope0;
            __item7._scope10 = scope0;
            __item7._scope11 = scope0;
            __item7._scope12 = scope0;
            __item7._scope13 = scope0;
            __item7._scope14 = scope0;
            __item7._scope15 = scope0;
            __item7._scope16 = scope0;
            __item7._scope17 = scope0;
            __item7._scope18 = scope0;
            __item7._scope19 = scope0;
            __item7._scope20 = scope0;
            __item7._scope21 = scope0;
            __item7._scope22 = scope0;
            __item7._scope23 = scope0;
            __item7._scope24 = scope0;
            __item7._scope25 = scope0;
            __item7._scope26 = scope0;
            __item7._scope27 = scope0;
            __item7._scope28 = scope0;
            __item7._scope29 = scope0;
            __item7._scope30 = scope0;
            __item7._scope31 = scope0;
            __item7._scope32 = scope0;
            __item7._scope33 = scope0;
            __item7._scope34 = scope0;
            __item7._scope35 = scope0;
            __item7._scope36 = scope0;
            __item7._scope37 = scope0;
            __item7._scope38 = scope0;
            __item7._scope39 = scope0;
            __item7._scope40 = scope0;
            __item7._scope41 = scope0;
            __item7._scope42 = scope0;
            __item7._scope43 = scope0;
            __item7._scope44 = scope0;
            __item7._scope45 = scope0;
            __item7._scope46 = scope0;
            __item7._scope47 = scope0;
            __item7._scope48 = scope0;
            __item7._scope49 = scope0;
            __item7._scope50 = scope0;
            __item7._scope51 = scope0;
            __item7._scope52 = scope0;
            __item7._scope53 = scope0;
            __item7._scope54 = scope0;
            __item7._scope55 = scope0;
            __item7._scope56 = scope0;
            __item7._scope57 = scope0;
            __item7._scope58 = scope0;
            __item7._scope59 = scope0;
            __item7._scope60 = scope0;
            __item7._scope61 = scope0;
            __item7._scope62 = scope0;
            __item7._scope63 = scope0;
            __item7._scope64 = scope0;
            __item7._scope65 = scope0;
            __item7._scope66 = scope0;
            __item7._scope67 = scope0;
            __item7._scope68 = scope0;
            __item7._scope69 = scope0;
            __item7._scope70 = scope0;
            __item7._scope71 = scope0;
            __item7._scope72 = scope0;
            __item7._scope73 = scope0;
            __item7._scope74 = scope0;
            __item7._scope75 = scope0;
            __item7._scope76 = scope0;
            __item7._scope77 = scope0;
            __item7._scope78 = scope0;
            __item7._scope79 = scope0;
            __item7._scope80 = scope0;
            object[] __item9 =
new object[2];
            __item9[0] = DataTemplate1;
            __item9[1] = this;
            __item7.parentValues = __item9;
            __item7.root = this;
            DataTemplate1.LoadTemplate = __item7.LoadDataTemplate;
            Add("CollectionEmptyViewTemplate",
DataTemplate1);
            QuestionnaireTemplates.MissingQuestionTemplate __item13 =
(new QuestionnaireTemplates.MissingQuestionTemplate());
            __item13._scope0 = scope0;
            __item13._scope1 = scope0;
            __item13._scope2 = scope0;
            __item13._scope3 = scope0;
            __item13._scope4 = scope0;
            __item13._scope5 = scope0;
            __item13._scope6 = scope0;
            __item13._scope7 = scope0;
            __item13._scope8 = scope0;
            __item13._scope9 = scope0;
            __item13._scope10 = scope0;
            __item13._scope11 = scope0;
            __item13._scope12 = scope0;
            __item13._scope13 = scope0;
            __item13._scope14 = scope0;
            __item13._scope15 = scope0;
            __item13._scope16 = scope0;
            __item13._scope17 = scope0;
            __item13._scope18 = scope0;
            __item13._scope19 = scope0;
            __item13._scope20 = scope0;
            __item13._scope21 = scope0;
            __item13._scope22 = scope0;
            __item13._scope23 = scope0;
            __item13._scope24 = scope0;
            __item13._scope25 = scope0;
            __item13._scope26 = scope0;
            __item13._scope27 = scope0;
            __item13._scope28 = scope0;
            __item13._scope29 = scope0;
            __item13._scope30 = scope0;
            __item13._scope31 = scope0;
            __item13._scope32 = scope0;
            __item13._scope33 = scope0;
            __item13._scope34 = scope0;
            __item13._scope35 = scope0;
            __item13._scope36 = scope0;
            __item13._scope37 = scope0;
            __item13._scope38 = scope0;
            __item13._scope39 = scope0;
            __item13._scope40 = scope0;
            __item13._scope41 = scope0;
            __item13._scope42 = scope0;
            __item13._scope43 = scope0;
            __item13._scope44 = scope0;
            __item13._scope45 = scope0;
            __item13._scope46 = scope0;
            __item13._scope47 = scope0;
            __item13._scope48 = scope0;
            __item13._scope49 = scope0;
            __item13._scope50 = scope0;
            __item13._scope51 = scope0;
            __item13._scope52 = scope0;
            __item13._scope53 = scope0;
            __item13._scope54 = scope0;
            __item13._scope55 = scope0;
            __item13._scope56 = scope0;
            __item13._scope57 = scope0;
            __item13._scope58 = scope0;
            __item13._scope59 = scope0;
            __item13._scope60 = scope0;
            __item13._scope61 = scope0;
            __item13._scope62 = scope0;
            __item13._scope63 = scope0;
            __item13._scope64 = scope0;
            __item13._scope65 = scope0;
            __item13._scope66 = scope0;
            __item13._scope67 = scope0;
            __item13._scope68 = scope0;
            __item13._scope69 = scope0;
            __item13._scope70 = scope0;
            __item13._scope71 = scope0;
            __item13._scope72 = scope0;
            __item13._scope73 = scope0;
            __item13._scope74 = scope0;
            __item13._scope75 = scope0;
            __item13._scope76 = scope0;
            __item13._scope77 = scope0;
            __item13._scope78 = scope0;
            __item13._scope79 = scope0;
            __item13._scope80 = scope0;
            object[] __item15 =
new object[2];
            __item15[0] = DataTemplate2;
            __item15[1] = this;
            __item13.parentValues = __item15;
            __item13.root = this;
            DataTemplate2.LoadTemplate = __item13.LoadDataTemplate;
            Add("MissingQuestionTemplate",
DataTemplate2);
            QuestionnaireTemplates.CheckboxTemplate __item19 =
(new QuestionnaireTemplates.CheckboxTemplate());
            __item19._scope0 = scope0;
            __item19._scope1 = scope0;
            __item19._scope2 = scope0;
            __item19._scope3 = scope0;
            __item19._scope4 = scope0;
            __item19._scope5 = scope0;
            __item19._scope6 = scope0;
            __item19._scope7 = scope0;
            __item19._scope8 = scope0;
            __item19._scope9 = scope0;
            __item19._scope10 = scope0;
            __item19._scope11 = scope0;
            __item19._scope12 = scope0;
            __item19._scope13 = scope0;
            __item19._scope14 = scope0;
            __item19._scope15 = scope0;
            __item19._scope16 = scope0;
            __item19._scope17 = scope0;
            __item19._scope18 = scope0;
            __item19._scope19 = scope0;
            __item19._scope20 = scope0;
            __item19._scope21 = scope0;
            __item19._scope22 = scope0;
            __item19._scope23 = scope0;
            __item19._scope24 = scope0;
            __item19._scope25 = scope0;
            __item19._scope26 = scope0;
            __item19._scope27 = scope0;
            __item19._scope28 = scope0;
            __item19._scope29 = scope0;
            __item19._scope30 = scope0;
            __item19._scope31 = scope0;
            __item19._scope32 = scope0;
            __item19._scope33 = scope0;
            __item19._scope34 = scope0;
            __item19._scope35 = scope0;
            __item19._scope36 = scope0;
            __item19._scope37 = scope0;
            __item19._scope38 = scope0;
            __item19._scope39 = scope0;
            __item19._scope40 = scope0;
            __item19._scope41 = scope0;
            __item19._scope42 = scope0;
            __item19._scope43 = scope0;
            __item19._scope44 = scope0;
            __item19._scope45 = scope0;
            __item19._scope46 = scope0;
            __item19._scope47 = scope0;
            __item19._scope48 = scope0;
            __item19._scope49 = scope0;
            __item19._scope50 = scope0;
            __item19._scope51 = scope0;
            __item19._scope52 = scope0;
            __item19._scope53 = scope0;
            __item19._scope54 = scope0;
            __item19._scope55 = scope0;
            __item19._scope56 = scope0;
            __item19._scope57 = scope0;
            __item19._scope58 = scope0;
            __item19._scope59 = scope0;
            __item19._scope60 = scope0;
            __item19._scope61 = scope0;
            __item19._scope62 = scope0;
            __item19._scope63 = scope0;
            __item19._scope64 = scope0;
            __item19._scope65 = scope0;
            __item19._scope66 = scope0;
            __item19._scope67 = scope0;
            __item19._scope68 = scope0;
            __item19._scope69 = scope0;
            __item19._scope70 = scope0;
            __item19._scope71 = scope0;
            __item19._scope72 = scope0;
            __item19._scope73 = scope0;
            __item19._scope74 = scope0;
            __item19._scope75 = scope0;
            __item19._scope76 = scope0;
            __item19._scope77 = scope0;
            __item19._scope78 = scope0;
            __item19._scope79 = scope0;
            __item19._scope80 = scope0;
            object[] __item21 =
new object[2];
            __item21[0] = DataTemplate3;
            __item21[1] = this;
            __item19.parentValues = __item21;
            __item19.root = this;
            DataTemplate3.LoadTemplate = __item19.LoadDataTemplate;
            Add("ListItemQuestionnaireCheckbox",
DataTemplate3);
            QuestionnaireTemplates.DateInputTemplate __item25 =
(new QuestionnaireTemplates.DateInputTemplate());
            __item25._scope0 = scope0;
            __item25._scope1 = scope0;
            __item25._scope2 = scope0;
            __item25._scope3 = scope0;
            __item25._scope4 = scope0;
            __item25._scope5 = scope0;
            __item25._scope6 = scope0;
            __item25._scope7 = scope0;
            __item25._scope8 = scope0;
            __item25._scope9 = scope0;
            __item25._scope10 = scope0;
            __item25._scope11 = scope0;
            __item25._scope12 = scope0;
            __item25._scope13 = scope0;
            __item25._scope14 = scope0;
            __item25._scope15 = scope0;
            __item25._scope16 = scope0;
            __item25._scope17 = scope0;
            __item25._scope18 = scope0;
            __item25._scope19 = scope0;
            __item25._scope20 = scope0;
            __item25._scope21 = scope0;
            __item25._scope22 = scope0;
            __item25._scope23 = scope0;
            __item25._scope24 = scope0;
            __item25._scope25 = scope0;
            __item25._scope26 = scope0;
            __item25._scope27 = scope0;
            __item25._scope28 = scope0;
            __item25._scope29 = scope0;
            __item25._scope30 = scope0;
            __item25._scope31 = scope0;
            __item25._scope32 = scope0;
            __item25._scope33 = scope0;
            __item25._scope34 = scope0;
            __item25._scope35 = scope0;
            __item25._scope36 = scope0;
            __item25._scope37 = scope0;
            __item25._scope38 = scope0;
            __item25._scope39 = scope0;
            __item25._scope40 = scope0;
            __item25._scope41 = scope0;
            __item25._scope42 = scope0;
            __item25._scope43 = scope0;
            __item25._scope44 = scope0;
            __item25._scope45 = scope0;
            __item25._scope46 = scope0;
            __item25._scope47 = scope0;
            __item25._scope48 = scope0;
            __item25._scope49 = scope0;
            __item25._scope50 = scope0;
            __item25._scope51 = scope0;
            __item25._scope52 = scope0;
            __item25._scope53 = scope0;
            __item25._scope54 = scope0;
            __item25._scope55 = scope0;
            __item25._scope56 = scope0;
            __item25._scope57 = scope0;
            __item25._scope58 = scope0;
            __item25._scope59 = scope0;
            __item25._scope60 = scope0;
            __item25._scope61 = scope0;
            __item25._scope62 = scope0;
            __item25._scope63 = scope0;
            __item25._scope64 = scope0;
            __item25._scope65 = scope0;
            __item25._scope66 = scope0;
            __item25._scope67 = scope0;
            __item25._scope68 = scope0;
            __item25._scope69 = scope0;
            __item25._scope70 = scope0;
            __item25._scope71 = scope0;
            __item25._scope72 = scope0;
            __item25._scope73 = scope0;
            __item25._scope74 = scope0;
            __item25._scope75 = scope0;
            __item25._scope76 = scope0;
            __item25._scope77 = scope0;
            __item25._scope78 = scope0;
            __item25._scope79 = scope0;
            __item25._scope80 = scope0;
            object[] __item27 =
new object[2];
            __item27[0] = DataTemplate4;
            __item27[1] = this;
            __item25.parentValues = __item27;
            __item25.root = this;
            DataTemplate4.LoadTemplate = __item25.LoadDataTemplate;
            Add("ListItemQuestionnaireDateInput",
DataTemplate4);
            QuestionnaireTemplates.FloatInputTemplate __item31 =
(new QuestionnaireTemplates.FloatInputTemplate());
            __item31._scope0 = scope0;
            __item31._scope1 = scope0;
            __item31._scope2 = scope0;
            __item31._scope3 = scope0;
            __item31._scope4 = scope0;
            __item31._scope5 = scope0;
            __item31._scope6 = scope0;
            __item31._scope7 = scope0;
            __item31._scope8 = scope0;
            __item31._scope9 = scope0;
            __item31._scope10 = scope0;
            __item31._scope11 = scope0;
            __item31._scope12 = scope0;
            __item31._scope13 = scope0;
            __item31._scope14 = scope0;
            __item31._scope15 = scope0;
            __item31._scope16 = scope0;
            __item31._scope17 = scope0;
            __item31._scope18 = scope0;
            __item31._scope19 = scope0;
            __item31._scope20 = scope0;
            __item31._scope21 = scope0;
            __item31._scope22 = scope0;
            __item31._scope23 = scope0;
            __item31._scope24 = scope0;
            __item31._scope25 = scope0;
            __item31._scope26 = scope0;
            __item31._scope27 = scope0;
            __item31._scope28 = scope0;
            __item31._scope29 = scope0;
            __item31._scope30 = scope0;
            __item31._scope31 = scope0;
            __item31._scope32 = scope0;
            __item31._scope33 = scope0;
            __item31._scope34 = scope0;
            __item31._scope35 = scope0;
            __item31._scope36 = scope0;
            __item31._scope37 = scope0;
            __item31._scope38 = scope0;
            __item31._scope39 = scope0;
            __item31._scope40 = scope0;
            __item31._scope41 = scope0;
            __item31._scope42 = scope0;
            __item31._scope43 = scope0;
            __item31._scope44 = scope0;
            __item31._scope45 = scope0;
            __item31._scope46 = scope0;
            __item31._scope47 = scope0;
            __item31._scope48 = scope0;
            __item31._scope49 = scope0;
            __item31._scope50 = scope0;
            __item31._scope51 = scope0;
            __item31._scope52 = scope0;
            __item31._scope53 = scope0;
            __item31._scope54 = scope0;
            __item31._scope55 = scope0;
            __item31._scope56 = scope0;
            __item31._scope57 = scope0;
            __item31._scope58 = scope0;
            __item31._scope59 = scope0;
            __item31._scope60 = scope0;
            __item31._scope61 = scope0;
            __item31._scope62 = scope0;
            __item31._scope63 = scope0;
            __item31._scope64 = scope0;
            __item31._scope65 = scope0;
            __item31._scope66 = scope0;
            __item31._scope67 = scope0;
            __item31._scope68 = scope0;
            __item31._scope69 = scope0;
            __item31._scope70 = scope0;
            __item31._scope71 = scope0;
            __item31._scope72 = scope0;
            __item31._scope73 = scope0;
            __item31._scope74 = scope0;
            __item31._scope75 = scope0;
            __item31._scope76 = scope0;
            __item31._scope77 = scope0;
            __item31._scope78 = scope0;
            __item31._scope79 = scope0;
            __item31._scope80 = scope0;
            object[] __item33 =
new object[2];
            __item33[0] = DataTemplate5;
            __item33[1] = this;
            __item31.parentValues = __item33;
            __item31.root = this;
            DataTemplate5.LoadTemplate = __item31.LoadDataTemplate;
            Add("ListItemQuestionnaireFloatInput",
DataTemplate5);
            QuestionnaireTemplates.PageHeaderTemplate __item37 =
(new QuestionnaireTemplates.PageHeaderTemplate());
            __item37._scope0 = scope0;
            __item37._scope1 = scope0;
            __item37._scope2 = scope0;
            __item37._scope3 = scope0;
            __item37._scope4 = scope0;
            __item37._scope5 = scope0;
            __item37._scope6 = scope0;
            __item37._scope7 = scope0;
            __item37._scope8 = scope0;
            __item37._scope9 = scope0;
            __item37._scope10 = scope0;
            __item37._scope11 = scope0;
            __item37._scope12 = scope0;
            __item37._scope13 = scope0;
            __item37._scope14 = scope0;
            __item37._scope15 = scope0;
            __item37._scope16 = scope0;
            __item37._scope17 = scope0;
            __item37._scope18 = scope0;
            __item37._scope19 = scope0;
            __item37._scope20 = scope0;
            __item37._scope21 = scope0;
            __item37._scope22 = scope0;
            __item37._scope23 = scope0;
            __item37._scope24 = scope0;
            __item37._scope25 = scope0;
            __item37._scope26 = scope0;
            __item37._scope27 = scope0;
            __item37._scope28 = scope0;
            __item37._scope29 = scope0;
            __item37._scope30 = scope0;
            __item37._scope31 = scope0;
            __item37._scope32 = scope0;
            __item37._scope33 = scope0;
            __item37._scope34 = scope0;
            __item37._scope35 = scope0;
            __item37._scope36 = scope0;
            __item37._scope37 = scope0;
            __item37._scope38 = scope0;
            __item37._scope39 = scope0;
            __item37._scope40 = scope0;
            __item37._scope41 = scope0;
            __item37._scope42 = scope0;
            __item37._scope43 = scope0;
            __item37._scope44 = scope0;
            __item37._scope45 = scope0;
            __item37._scope46 = scope0;
            __item37._scope47 = scope0;
            __item37._scope48 = scope0;
            __item37._scope49 = scope0;
            __item37._scope50 = scope0;
            __item37._scope51 = scope0;
            __item37._scope52 = scope0;
            __item37._scope53 = scope0;
            __item37._scope54 = scope0;
            __item37._scope55 = scope0;
            __item37._scope56 = scope0;
            __item37._scope57 = scope0;
            __item37._scope58 = scope0;
            __item37._scope59 = scope0;
            __item37._scope60 = scope0;
            __item37._scope61 = scope0;
            __item37._scope62 = scope0;
            __item37._scope63 = scope0;
            __item37._scope64 = scope0;
            __item37._scope65 = scope0;
            __item37._scope66 = scope0;
            __item37._scope67 = scope0;
            __item37._scope68 = scope0;
            __item37._scope69 = scope0;
            __item37._scope70 = scope0;
            __item37._scope71 = scope0;
            __item37._scope72 = scope0;
            __item37._scope73 = scope0;
            __item37._scope74 = scope0;
            __item37._scope75 = scope0;
            __item37._scope76 = scope0;
            __item37._scope77 = scope0;
            __item37._scope78 = scope0;
            __item37._scope79 = scope0;
            __item37._scope80 = scope0;
            object[] __item39 =
new object[2];
            __item39[0] = DataTemplate6;
            __item39[1] = this;
            __item37.parentValues = __item39;
            __item37.root = this;
            DataTemplate6.LoadTemplate = __item37.LoadDataTemplate;
            Add("QuestionnairePageHeaderTemplate",
DataTemplate6);
            QuestionnaireTemplates.BlockHeaderTemplate __item43 =
(new QuestionnaireTemplates.BlockHeaderTemplate());
            __item43._scope0 = scope0;
            __item43._scope1 = scope0;
            __item43._scope2 = scope0;
            __item43._scope3 = scope0;
            __item43._scope4 = scope0;
            __item43._scope5 = scope0;
            __item43._scope6 = scope0;
            __item43._scope7 = scope0;
            __item43._scope8 = scope0;
            __item43._scope9 = scope0;
            __item43._scope10 = scope0;
            __item43._scope11 = scope0;
            __item43._scope12 = scope0;
            __item43._scope13 = scope0;
            __item43._scope14 = scope0;
            __item43._scope15 = scope0;
            __item43._scope16 = scope0;
            __item43._scope17 = scope0;
            __item43._scope18 = scope0;
            __item43._scope19 = scope0;
            __item43._scope20 = scope0;
            __item43._scope21 = scope0;
            __item43._scope22 = scope0;
            __item43._scope23 = scope0;
            __item43._scope24 = scope0;
            __item43._scope25 = scope0;
            __item43._scope26 = scope0;
            __item43._scope27 = scope0;
            __item43._scope28 = scope0;
            __item43._scope29 = scope0;
            __item43._scope30 = scope0;
            __item43._scope31 = scope0;
            __item43._scope32 = scope0;
            __item43._scope33 = scope0;
            __item43._scope34 = scope0;
            __item43._scope35 = scope0;
            __item43._scope36 = scope0;
            __item43._scope37 = scope0;
            __item43._scope38 = scope0;
            __item43._scope39 = scope0;
            __item43._scope40 = scope0;
            __item43._scope41 = scope0;
            __item43._scope42 = scope0;
            __item43._scope43 = scope0;
            __item43._scope44 = scope0;
            __item43._scope45 = scope0;
            __item43._scope46 = scope0;
            __item43._scope47 = scope0;
            __item43._scope48 = scope0;
            __item43._scope49 = scope0;
            __item43._scope50 = scope0;
            __item43._scope51 = scope0;
            __item43._scope52 = scope0;
            __item43._scope53 = scope0;
            __item43._scope54 = scope0;
            __item43._scope55 = scope0;
            __item43._scope56 = scope0;
            __item43._scope57 = scope0;
            __item43._scope58 = scope0;
            __item43._scope59 = scope0;
            __item43._scope60 = scope0;
            __item43._scope61 = scope0;
            __item43._scope62 = scope0;
            __item43._scope63 = scope0;
            __item43._scope64 = scope0;
            __item43._scope65 = scope0;
            __item43._scope66 = scope0;
            __item43._scope67 = scope0;
            __item43._scope68 = scope0;
            __item43._scope69 = scope0;
            __item43._scope70 = scope0;
            __item43._scope71 = scope0;
            __item43._scope72 = scope0;
            __item43._scope73 = scope0;
            __item43._scope74 = scope0;
            __item43._scope75 = scope0;
            __item43._scope76 = scope0;
            __item43._scope77 = scope0;
            __item43._scope78 = scope0;
            __item43._scope79 = scope0;
            __item43._scope80 = scope0;
            object[] __item45 =
new object[2];
            __item45[0] = DataTemplate7;
            __item45[1] = this;
            __item43.parentValues = __item45;
            __item43.root = this;
            DataTemplate7.LoadTemplate = __item43.LoadDataTemplate;
            Add("BlockHeaderTemplate",
DataTemplate7);
            QuestionnaireTemplates.IntInputTemplate __item49 =
(new QuestionnaireTemplates.IntInputTemplate());
            __item49._scope0 = scope0;
            __item49._scope1 = scope0;
            __item49._scope2 = scope0;
            __item49._scope3 = scope0;
            __item49._scope4 = scope0;
            __item49._scope5 = scope0;
            __item49._scope6 = scope0;
            __item49._scope7 = scope0;
            __item49._scope8 = scope0;
            __item49._scope9 = scope0;
            __item49._scope10 = scope0;
            __item49._scope11 = scope0;
            __item49._scope12 = scope0;
            __item49._scope13 = scope0;
            __item49._scope14 = scope0;
            __item49._scope15 = scope0;
            __item49._scope16 = scope0;
            __item49._scope17 = scope0;
            __item49._scope18 = scope0;
            __item49._scope19 = scope0;
            __item49._scope20 = scope0;
            __item49._scope21 = scope0;
            __item49._scope22 = scope0;
            __item49._scope23 = scope0;
            __item49._scope24 = scope0;
            __item49._scope25 = scope0;
            __item49._scope26 = scope0;
            __item49._scope27 = scope0;
            __item49._scope28 = scope0;
            __item49._scope29 = scope0;
            __item49._scope30 = scope0;
            __item49._scope31 = scope0;
            __item49._scope32 = scope0;
            __item49._scope33 = scope0;
            __item49._scope34 = scope0;
            __item49._scope35 = scope0;
            __item49._scope36 = scope0;
            __item49._scope37 = scope0;
            __item49._scope38 = scope0;
            __item49._scope39 = scope0;
            __item49._scope40 = scope0;
            __item49._scope41 = scope0;
            __item49._scope42 = scope0;
            __item49._scope43 = scope0;
            __item49._scope44 = scope0;
            __item49._scope45 = scope0;
            __item49._scope46 = scope0;
            __item49._scope47 = scope0;
            __item49._scope48 = scope0;
            __item49._scope49 = scope0;
            __item49._scope50 = scope0;
            __item49._scope51 = scope0;
            __item49._scope52 = scope0;
            __item49._scope53 = scope0;
            __item49._scope54 = scope0;
            __item49._scope55 = scope0;
            __item49._scope56 = scope0;
            __item49._scope57 = scope0;
            __item49._scope58 = scope0;
            __item49._scope59 = scope0;
            __item49._scope60 = scope0;
            __item49._scope61 = scope0;
            __item49._scope62 = scope0;
            __item49._scope63 = scope0;
            __item49._scope64 = scope0;
            __item49._scope65 = scope0;
            __item49._scope66 = scope0;
            __item49._scope67 = scope0;
            __item49._scope68 = scope0;
            __item49._scope69 = scope0;
            __item49._scope70 = scope0;
            __item49._scope71 = scope0;
            __item49._scope72 = scope0;
            __item49._scope73 = scope0;
            __item49._scope74 = scope0;
            __item49._scope75 = scope0;
            __item49._scope76 = scope0;
            __item49._scope77 = scope0;
            __item49._scope78 = scope0;
            __item49._scope79 = scope0;
            __item49._scope80 = scope0;
            object[] __item51 =
new object[2];
            __item51[0] = DataTemplate8;
            __item51[1] = this;
            __item49.parentValues = __item51;
            __item49.root = this;
            DataTemplate8.LoadTemplate = __item49.LoadDataTemplate;
            Add("ListItemQuestionnaireIntInput",
DataTemplate8);
            QuestionnaireTemplates.PagerTemplate __item55 =
(new QuestionnaireTemplates.PagerTemplate());
            __item55._scope0 = scope0;
            __item55._scope1 = scope0;
            __item55._scope2 = scope0;
            __item55._scope3 = scope0;
            __item55._scope4 = scope0;
            __item55._scope5 = scope0;
            __item55._scope6 = scope0;
            __item55._scope7 = scope0;
            __item55._scope8 = scope0;
            __item55._scope9 = scope0;
            __item55._scope10 = scope0;
            __item55._scope11 = scope0;
            __item55._scope12 = scope0;
            __item55._scope13 = scope0;
            __item55._scope14 = scope0;
            __item55._scope15 = scope0;
            __item55._scope16 = scope0;
            __item55._scope17 = scope0;
            __item55._scope18 = scope0;
            __item55._scope19 = scope0;
            __item55._scope20 = scope0;
            __item55._scope21 = scope0;
            __item55._scope22 = scope0;
            __item55._scope23 = scope0;
            __item55._scope24 = scope0;
            __item55._scope25 = scope0;
            __item55._scope26 = scope0;
            __item55._scope27 = scope0;
            __item55._scope28 = scope0;
            __item55._scope29 = scope0;
            __item55._scope30 = scope0;
            __item55._scope31 = scope0;
            __item55._scope32 = scope0;
            __item55._scope33 = scope0;
            __item55._scope34 = scope0;
            __item55._scope35 = scope0;
            __item55._scope36 = scope0;
            __item55._scope37 = scope0;
            __item55._scope38 = scope0;
            __item55._scope39 = scope0;
            __item55._scope40 = scope0;
            __item55._scope41 = scope0;
            __item55._scope42 = scope0;
            __item55._scope43 = scope0;
            __item55._scope44 = scope0;
            __item55._scope45 = scope0;
            __item55._scope46 = scope0;
            __item55._scope47 = scope0;
            __item55._scope48 = scope0;
            __item55._scope49 = scope0;
            __item55._scope50 = scope0;
            __item55._scope51 = scope0;
            __item55._scope52 = scope0;
            __item55._scope53 = scope0;
            __item55._scope54 = scope0;
            __item55._scope55 = scope0;
            __item55._scope56 = scope0;
            __item55._scope57 = scope0;
            __item55._scope58 = scope0;
            __item55._scope59 = scope0;
            __item55._scope60 = scope0;
            __item55._scope61 = scope0;
            __item55._scope62 = scope0;
            __item55._scope63 = scope0;
            __item55._scope64 = scope0;
            __item55._scope65 = scope0;
            __item55._scope66 = scope0;
            __item55._scope67 = scope0;
            __item55._scope68 = scope0;
            __item55._scope69 = scope0;
            __item55._scope70 = scope0;
            __item55._scope71 = scope0;
            __item55._scope72 = scope0;
            __item55._scope73 = scope0;
            __item55._scope74 = scope0;
            __item55._scope75 = scope0;
            __item55._scope76 = scope0;
            __item55._scope77 = scope0;
            __item55._scope78 = scope0;
            __item55._scope79 = scope0;
            __item55._scope80 = scope0;
            object[] __item57 =
new object[2];
            __item57[0] = ControlTemplate2;
            __item57[1] = this;
            __item55.parentValues = __item57;
            __item55.root = this;
            ControlTemplate2.LoadTemplate = __item55.LoadDataTemplate;
            Add("ListItemQuestionnairePager",
ControlTemplate2);
            QuestionnaireTemplates.RadioTextTemplate __item61 =
(new QuestionnaireTemplates.RadioTextTemplate());
            __item61._scope0 = scope0;
            __item61._scope1 = scope0;
            __item61._scope2 = scope0;
            __item61._scope3 = scope0;
            __item61._scope4 = scope0;
            __item61._scope5 = scope0;
            __item61._scope6 = scope0;
            __item61._scope7 = scope0;
            __item61._scope8 = scope0;
            __item61._scope9 = scope0;
            __item61._scope10 = scope0;
            __item61._scope11 = scope0;
            __item61._scope12 = scope0;
            __item61._scope13 = scope0;
            __item61._scope14 = scope0;
            __item61._scope15 = scope0;
            __item61._scope16 = scope0;
            __item61._scope17 = scope0;
            __item61._scope18 = scope0;
            __item61._scope19 = scope0;
            __item61._scope20 = scope0;
            __item61._scope21 = scope0;
            __item61._scope22 = scope0;
            __item61._scope23 = scope0;
            __item61._scope24 = scope0;
            __item61._scope25 = scope0;
            __item61._scope26 = scope0;
            __item61._scope27 = scope0;
            __item61._scope28 = scope0;
            __item61._scope29 = scope0;
            __item61._scope30 = scope0;
            __item61._scope31 = scope0;
            __item61._scope32 = scope0;
            __item61._scope33 = scope0;
            __item61._scope34 = scope0;
            __item61._scope35 = scope0;
            __item61._scope36 = scope0;
            __item61._scope37 = scope0;
            __item61._scope38 = scope0;
            __item61._scope39 = scope0;
            __item61._scope40 = scope0;
            __item61._scope41 = scope0;
            __item61._scope42 = scope0;
            __item61._scope43 = scope0;
            __item61._scope44 = scope0;
            __item61._scope45 = scope0;
            __item61._scope46 = scope0;
            __item61._scope47 = scope0;
            __item61._scope48 = scope0;
            __item61._scope49 = scope0;
            __item61._scope50 = scope0;
            __item61._scope51 = scope0;
            __item61._scope52 = scope0;
            __item61._scope53 = scope0;
            __item61._scope54 = scope0;
            __item61._scope55 = scope0;
            __item61._scope56 = scope0;
            __item61._scope57 = scope0;
            __item61._scope58 = scope0;
            __item61._scope59 = scope0;
            __item61._scope60 = scope0;
            __item61._scope61 = scope0;
            __item61._scope62 = scope0;
            __item61._scope63 = scope0;
            __item61._scope64 = scope0;
            __item61._scope65 = scope0;
            __item61._scope66 = scope0;
            __item61._scope67 = scope0;
            __item61._scope68 = scope0;
            __item61._scope69 = scope0;
            __item61._scope70 = scope0;
            __item61._scope71 = scope0;
            __item61._scope72 = scope0;
            __item61._scope73 = scope0;
            __item61._scope74 = scope0;
            __item61._scope75 = scope0;
            __item61._scope76 = scope0;
            __item61._scope77 = scope0;
            __item61._scope78 = scope0;
            __item61._scope79 = scope0;
            __item61._scope80 = scope0;
            object[] __item63 =
new object[2];
            __item63[0] = DataTemplate10;
            __item63[1] = this;
            __item61.parentValues = __item63;
            __item61.root = this;
            DataTemplate10.LoadTemplate = __item61.LoadDataTemplate;
            Add("ListItemQuestionnaireRadioText",
DataTemplate10);
            QuestionnaireTemplates.SequentialHeaderTemplate __item67 =
(new QuestionnaireTemplates.SequentialHeaderTemplate());
            __item67._scope0 = scope0;
            __item67._scope1 = scope0;
            __item67._scope2 = scope0;
            __item67._scope3 = scope0;
            __item67._scope4 = scope0;
            __item67._scope5 = scope0;
            __item67._scope6 = scope0;
            __item67._scope7 = scope0;
            __item67._scope8 = scope0;
            __item67._scope9 = scope0;
            __item67._scope10 = scope0;
            __item67._scope11 = scope0;
            __item67._scope12 = scope0;
            __item67._scope13 = scope0;
            __item67._scope14 = scope0;
            __item67._scope15 = scope0;
            __item67._scope16 = scope0;
            __item67._scope17 = scope0;
            __item67._scope18 = scope0;
            __item67._scope19 = scope0;
            __item67._scope20 = scope0;
            __item67._scope21 = scope0;
            __item67._scope22 = scope0;
            __item67._scope23 = scope0;
            __item67._scope24 = scope0;
            __item67._scope25 = scope0;
            __item67._scope26 = scope0;
            __item67._scope27 = scope0;
            __item67._scope28 = scope0;
            __item67._scope29 = scope0;
            __item67._scope30 = scope0;
            __item67._scope31 = scope0;
            __item67._scope32 = scope0;
            __item67._scope33 = scope0;
            __item67._scope34 = scope0;
            __item67._scope35 = scope0;
            __item67._scope36 = scope0;
            __item67._scope37 = scope0;
            __item67._scope38 = scope0;
            __item67._scope39 = scope0;
            __item67._scope40 = scope0;
            __item67._scope41 = scope0;
            __item67._scope42 = scope0;
            __item67._scope43 = scope0;
            __item67._scope44 = scope0;
            __item67._scope45 = scope0;
            __item67._scope46 = scope0;
            __item67._scope47 = scope0;
            __item67._scope48 = scope0;
            __item67._scope49 = scope0;
            __item67._scope50 = scope0;
            __item67._scope51 = scope0;
            __item67._scope52 = scope0;
            __item67._scope53 = scope0;
            __item67._scope54 = scope0;
            __item67._scope55 = scope0;
            __item67._scope56 = scope0;
            __item67._scope57 = scope0;
            __item67._scope58 = scope0;
            __item67._scope59 = scope0;
            __item67._scope60 = scope0;
            __item67._scope61 = scope0;
            __item67._scope62 = scope0;
            __item67._scope63 = scope0;
            __item67._scope64 = scope0;
            __item67._scope65 = scope0;
            __item67._scope66 = scope0;
            __item67._scope67 = scope0;
            __item67._scope68 = scope0;
            __item67._scope69 = scope0;
            __item67._scope70 = scope0;
            __item67._scope71 = scope0;
            __item67._scope72 = scope0;
            __item67._scope73 = scope0;
            __item67._scope74 = scope0;
            __item67._scope75 = scope0;
            __item67._scope76 = scope0;
            __item67._scope77 = scope0;
            __item67._scope78 = scope0;
            __item67._scope79 = scope0;
            __item67._scope80 = scope0;
            object[] __item69 =
new object[2];
            __item69[0] = DataTemplate11;
            __item69[1] = this;
            __item67.parentValues = __item69;
            __item67.root = this;
            DataTemplate11.LoadTemplate = __item67.LoadDataTemplate;
            Add("ListItemQuestionnaireSequentialHeader",
DataTemplate11);
            QuestionnaireTemplates.SubSequentialHeaderTemplate __item73 =
(new QuestionnaireTemplates.SubSequentialHeaderTemplate());
            __item73._scope0 = scope0;
            __item73._scope1 = scope0;
            __item73._scope2 = scope0;
            __item73._scope3 = scope0;
            __item73._scope4 = scope0;
            __item73._scope5 = scope0;
            __item73._scope6 = scope0;
            __item73._scope7 = scope0;
            __item73._scope8 = scope0;
            __item73._scope9 = scope0;
            __item73._scope10 = scope0;
            __item73._scope11 = scope0;
            __item73._scope12 = scope0;
            __item73._scope13 = scope0;
            __item73._scope14 = scope0;
            __item73._scope15 = scope0;
            __item73._scope16 = scope0;
            __item73._scope17 = scope0;
            __item73._scope18 = scope0;
            __item73._scope19 = scope0;
            __item73._scope20 = scope0;
            __item73._scope21 = scope0;
            __item73._scope22 = scope0;
            __item73._scope23 = scope0;
            __item73._scope24 = scope0;
            __item73._scope25 = scope0;
            __item73._scope26 = scope0;
            __item73._scope27 = scope0;
            __item73._scope28 = scope0;
            __item73._scope29 = scope0;
            __item73._scope30 = scope0;
            __item73._scope31 = scope0;
            __item73._scope32 = scope0;
            __item73._scope33 = scope0;
            __item73._scope34 = scope0;
            __item73._scope35 = scope0;
            __item73._scope36 = scope0;
            __item73._scope37 = scope0;
            __item73._scope38 = scope0;
            __item73._scope39 = scope0;
            __item73._scope40 = scope0;
            __item73._scope41 = scope0;
            __item73._scope42 = scope0;
            __item73._scope43 = scope0;
            __item73._scope44 = scope0;
            __item73._scope45 = scope0;
            __item73._scope46 = scope0;
            __item73._scope47 = scope0;
            __item73._scope48 = scope0;
            __item73._scope49 = scope0;
            __item73._scope50 = scope0;
            __item73._scope51 = scope0;
            __item73._scope52 = scope0;
            __item73._scope53 = scope0;
            __item73._scope54 = scope0;
            __item73._scope55 = scope0;
            __item73._scope56 = scope0;
            __item73._scope57 = scope0;
            __item73._scope58 = scope0;
            __item73._scope59 = scope0;
            __item73._scope60 = scope0;
            __item73._scope61 = scope0;
            __item73._scope62 = scope0;
            __item73._scope63 = scope0;
            __item73._scope64 = scope0;
            __item73._scope65 = scope0;
            __item73._scope66 = scope0;
            __item73._scope67 = scope0;
            __item73._scope68 = scope0;
            __item73._scope69 = scope0;
            __item73._scope70 = scope0;
            __item73._scope71 = scope0;
            __item73._scope72 = scope0;
            __item73._scope73 = scope0;
            __item73._scope74 = scope0;
            __item73._scope75 = scope0;
            __item73._scope76 = scope0;
            __item73._scope77 = scope0;
            __item73._scope78 = scope0;
            __item73._scope79 = scope0;
            __item73._scope80 = scope0;
            object[] __item75 =
new object[2];
            __item75[0] = DataTemplate12;
            __item75[1] = this;
            __item73.parentValues = __item75;
            __item73.root = this;
            DataTemplate12.LoadTemplate = __item73.LoadDataTemplate;
            Add("ListItemQuestionnaireSubsequentialHeader",
DataTemplate12);
            QuestionnaireTemplates.RadioGroupTemplate __item79 =
(new QuestionnaireTemplates.RadioGroupTemplate());
            __item79._scope0 = scope0;
            __item79._scope1 = scope0;
            __item79._scope2 = scope0;
            __item79._scope3 = scope0;
            __item79._scope4 = scope0;
            __item79._scope5 = scope0;
            __item79._scope6 = scope0;
            __item79._scope7 = scope0;
            __item79._scope8 = scope0;
            __item79._scope9 = scope0;
            __item79._scope10 = scope0;
            __item79._scope11 = scope0;
            __item79._scope12 = scope0;
            __item79._scope13 = scope0;
            __item79._scope14 = scope0;
            __item79._scope15 = scope0;
            __item79._scope16 = scope0;
            __item79._scope17 = scope0;
            __item79._scope18 = scope0;
            __item79._scope19 = scope0;
            __item79._scope20 = scope0;
            __item79._scope21 = scope0;
            __item79._scope22 = scope0;
            __item79._scope23 = scope0;
            __item79._scope24 = scope0;
            __item79._scope25 = scope0;
            __item79._scope26 = scope0;
            __item79._scope27 = scope0;
            __item79._scope28 = scope0;
            __item79._scope29 = scope0;
            __item79._scope30 = scope0;
            __item79._scope31 = scope0;
            __item79._scope32 = scope0;
            __item79._scope33 = scope0;
            __item79._scope34 = scope0;
            __item79._scope35 = scope0;
            __item79._scope36 = scope0;
            __item79._scope37 = scope0;
            __item79._scope38 = scope0;
            __item79._scope39 = scope0;
            __item79._scope40 = scope0;
            __item79._scope41 = scope0;
            __item79._scope42 = scope0;
            __item79._scope43 = scope0;
            __item79._scope44 = scope0;
            __item79._scope45 = scope0;
            __item79._scope46 = scope0;
            __item79._scope47 = scope0;
            __item79._scope48 = scope0;
            __item79._scope49 = scope0;
            __item79._scope50 = scope0;
            __item79._scope51 = scope0;
            __item79._scope52 = scope0;
            __item79._scope53 = scope0;
            __item79._scope54 = scope0;
            __item79._scope55 = scope0;
            __item79._scope56 = scope0;
            __item79._scope57 = scope0;
            __item79._scope58 = scope0;
            __item79._scope59 = scope0;
            __item79._scope60 = scope0;
            __item79._scope61 = scope0;
            __item79._scope62 = scope0;
            __item79._scope63 = scope0;
            __item79._scope64 = scope0;
            __item79._scope65 = scope0;
            __item79._scope66 = scope0;
            __item79._scope67 = scope0;
            __item79._scope68 = scope0;
            __item79._scope69 = scope0;
            __item79._scope70 = scope0;
            __item79._scope71 = scope0;
            __item79._scope72 = scope0;
            __item79._scope73 = scope0;
            __item79._scope74 = scope0;
            __item79._scope75 = scope0;
            __item79._scope76 = scope0;
            __item79._scope77 = scope0;
            __item79._scope78 = scope0;
            __item79._scope79 = scope0;
            __item79._scope80 = scope0;
            object[] __item81 =
new object[2];
            __item81[0] = DataTemplate13;
            __item81[1] = this;
            __item79.parentValues = __item81;
            __item79.root = this;
            DataTemplate13.LoadTemplate = __item79.LoadDataTemplate;
            Add("RadioGroupTemplate",
DataTemplate13);
            QuestionnaireTemplates.MultilineTextTemplate __item85 =
(new QuestionnaireTemplates.MultilineTextTemplate());
            __item85._scope0 = scope0;
            __item85._scope1 = scope0;
            __item85._scope2 = scope0;
            __item85._scope3 = scope0;
            __item85._scope4 = scope0;
            __item85._scope5 = scope0;
            __item85._scope6 = scope0;
            __item85._scope7 = scope0;
            __item85._scope8 = scope0;
            __item85._scope9 = scope0;
            __item85._scope10 = scope0;
            __item85._scope11 = scope0;
            __item85._scope12 = scope0;
            __item85._scope13 = scope0;
            __item85._scope14 = scope0;
            __item85._scope15 = scope0;
            __item85._scope16 = scope0;
            __item85._scope17 = scope0;
            __item85._scope18 = scope0;
            __item85._scope19 = scope0;
            __item85._scope20 = scope0;
            __item85._scope21 = scope0;
            __item85._scope22 = scope0;
            __item85._scope23 = scope0;
            __item85._scope24 = scope0;
            __item85._scope25 = scope0;
            __item85._scope26 = scope0;
            __item85._scope27 = scope0;
            __item85._scope28 = scope0;
            __item85._scope29 = scope0;
            __item85._scope30 = scope0;
            __item85._scope31 = scope0;
            __item85._scope32 = scope0;
            __item85._scope33 = scope0;
            __item85._scope34 = scope0;
            __item85._scope35 = scope0;
            __item85._scope36 = scope0;
            __item85._scope37 = scope0;
            __item85._scope38 = scope0;
            __item85._scope39 = scope0;
            __item85._scope40 = scope0;
            __item85._scope41 = scope0;
            __item85._scope42 = scope0;
            __item85._scope43 = scope0;
            __item85._scope44 = scope0;
            __item85._scope45 = scope0;
            __item85._scope46 = scope0;
            __item85._scope47 = scope0;
            __item85._scope48 = scope0;
            __item85._scope49 = scope0;
            __item85._scope50 = scope0;
            __item85._scope51 = scope0;
            __item85._scope52 = scope0;
            __item85._scope53 = scope0;
            __item85._scope54 = scope0;
            __item85._scope55 = scope0;
            __item85._scope56 = scope0;
            __item85._scope57 = scope0;
            __item85._scope58 = scope0;
            __item85._scope59 = scope0;
            __item85._scope60 = scope0;
            __item85._scope61 = scope0;
            __item85._scope62 = scope0;
            __item85._scope63 = scope0;
            __item85._scope64 = scope0;
            __item85._scope65 = scope0;
            __item85._scope66 = scope0;
            __item85._scope67 = scope0;
            __item85._scope68 = scope0;
            __item85._scope69 = scope0;
            __item85._scope70 = scope0;
            __item85._scope71 = scope0;
            __item85._scope72 = scope0;
            __item85._scope73 = scope0;
            __item85._scope74 = scope0;
            __item85._scope75 = scope0;
            __item85._scope76 = scope0;
            __item85._scope77 = scope0;
            __item85._scope78 = scope0;
            __item85._scope79 = scope0;
            __item85._scope80 = scope0;
            object[] __item87 =
new object[2];
            __item87[0] = DataTemplate14;
            __item87[1] = this;
            __item85.parentValues = __item87;
            __item85.root = this;
            DataTemplate14.LoadTemplate = __item85.LoadDataTemplate;
            Add("TextInputMultilineTemplate",
DataTemplate14);
            QuestionnaireTemplates.SingleLineTextTemplate __item91 =
(new QuestionnaireTemplates.SingleLineTextTemplate());
            __item91._scope0 = scope0;
            __item91._scope1 = scope0;
            __item91._scope2 = scope0;
            __item91._scope3 = scope0;
            __item91._scope4 = scope0;
            __item91._scope5 = scope0;
            __item91._scope6 = scope0;
            __item91._scope7 = scope0;
            __item91._scope8 = scope0;
            __item91._scope9 = scope0;
            __item91._scope10 = scope0;
            __item91._scope11 = scope0;
            __item91._scope12 = scope0;
            __item91._scope13 = scope0;
            __item91._scope14 = scope0;
            __item91._scope15 = scope0;
            __item91._scope16 = scope0;
            __item91._scope17 = scope0;
            __item91._scope18 = scope0;
            __item91._scope19 = scope0;
            __item91._scope20 = scope0;
            __item91._scope21 = scope0;
            __item91._scope22 = scope0;
            __item91._scope23 = scope0;
            __item91._scope24 = scope0;
            __item91._scope25 = scope0;
            __item91._scope26 = scope0;
            __item91._scope27 = scope0;
            __item91._scope28 = scope0;
            __item91._scope29 = scope0;
            __item91._scope30 = scope0;
            __item91._scope31 = scope0;
            __item91._scope32 = scope0;
            __item91._scope33 = scope0;
            __item91._scope34 = scope0;
            __item91._scope35 = scope0;
            __item91._scope36 = scope0;
            __item91._scope37 = scope0;
            __item91._scope38 = scope0;
            __item91._scope39 = scope0;
            __item91._scope40 = scope0;
            __item91._scope41 = scope0;
            __item91._scope42 = scope0;
            __item91._scope43 = scope0;
            __item91._scope44 = scope0;
            __item91._scope45 = scope0;
            __item91._scope46 = scope0;
            __item91._scope47 = scope0;
            __item91._scope48 = scope0;
            __item91._scope49 = scope0;
            __item91._scope50 = scope0;
            __item91._scope51 = scope0;
            __item91._scope52 = scope0;
            __item91._scope53 = scope0;
            __item91._scope54 = scope0;
            __item91._scope55 = scope0;
            __item91._scope56 = scope0;
            __item91._scope57 = scope0;
            __item91._scope58 = scope0;
            __item91._scope59 = scope0;
            __item91._scope60 = scope0;
            __item91._scope61 = scope0;
            __item91._scope62 = scope0;
            __item91._scope63 = scope0;
            __item91._scope64 = scope0;
            __item91._scope65 = scope0;
            __item91._scope66 = scope0;
            __item91._scope67 = scope0;
            __item91._scope68 = scope0;
            __item91._scope69 = scope0;
            __item91._scope70 = scope0;
            __item91._scope71 = scope0;
            __item91._scope72 = scope0;
            __item91._scope73 = scope0;
            __item91._scope74 = scope0;
            __item91._scope75 = scope0;
            __item91._scope76 = scope0;
            __item91._scope77 = scope0;
            __item91._scope78 = scope0;
            __item91._scope79 = scope0;
            __item91._scope80 = scope0;
            object[] __item93 =
new object[2];
            __item93[0] = DataTemplate15;
            __item93[1] = this;
            __item91.parentValues = __item93;
            __item91.root = this;
            DataTemplate15.LoadTemplate = __item91.LoadDataTemplate;
            Add("TextInputSingleLineTemplate",
DataTemplate15);
            QuestionnaireTemplates.TextOutputTemplate __item97 =
(new QuestionnaireTemplates.TextOutputTemplate());
            __item97._scope0 = scope0;
            __item97._scope1 = scope0;
            __item97._scope2 = scope0;
            __item97._scope3 = scope0;
            __item97._scope4 = scope0;
            __item97._scope5 = scope0;
            __item97._scope6 = scope0;
            __item97._scope7 = scope0;
            __item97._scope8 = scope0;
            __item97._scope9 = scope0;
            __item97._scope10 = scope0;
            __item97._scope11 = scope0;
            __item97._scope12 = scope0;
            __item97._scope13 = scope0;
            __item97._scope14 = scope0;
            __item97._scope15 = scope0;
            __item97._scope16 = scope0;
            __item97._scope17 = scope0;
            __item97._scope18 = scope0;
            __item97._scope19 = scope0;
            __item97._scope20 = scope0;
            __item97._scope21 = scope0;
            __item97._scope22 = scope0;
            __item97._scope23 = scope0;
            __item97._scope24 = scope0;
            __item97._scope25 = scope0;
            __item97._scope26 = scope0;
            __item97._scope27 = scope0;
            __item97._scope28 = scope0;
            __item97._scope29 = scope0;
            __item97._scope30 = scope0;
            __item97._scope31 = scope0;
            __item97._scope32 = scope0;
            __item97._scope33 = scope0;
            __item97._scope34 = scope0;
            __item97._scope35 = scope0;
            __item97._scope36 = scope0;
            __item97._scope37 = scope0;
            __item97._scope38 = scope0;
            __item97._scope39 = scope0;
            __item97._scope40 = scope0;
            __item97._scope41 = scope0;
            __item97._scope42 = scope0;
            __item97._scope43 = scope0;
            __item97._scope44 = scope0;
            __item97._scope45 = scope0;
            __item97._scope46 = scope0;
            __item97._scope47 = scope0;
            __item97._scope48 = scope0;
            __item97._scope49 = scope0;
            __item97._scope50 = scope0;
            __item97._scope51 = scope0;
            __item97._scope52 = scope0;
            __item97._scope53 = scope0;
            __item97._scope54 = scope0;
            __item97._scope55 = scope0;
            __item97._scope56 = scope0;
            __item97._scope57 = scope0;
            __item97._scope58 = scope0;
            __item97._scope59 = scope0;
            __item97._scope60 = scope0;
            __item97._scope61 = scope0;
            __item97._scope62 = scope0;
            __item97._scope63 = scope0;
            __item97._scope64 = scope0;
            __item97._scope65 = scope0;
            __item97._scope66 = scope0;
            __item97._scope67 = scope0;
            __item97._scope68 = scope0;
            __item97._scope69 = scope0;
            __item97._scope70 = scope0;
            __item97._scope71 = scope0;
            __item97._scope72 = scope0;
            __item97._scope73 = scope0;
            __item97._scope74 = scope0;
            __item97._scope75 = scope0;
            __item97._scope76 = scope0;
            __item97._scope77 = scope0;
            __item97._scope78 = scope0;
            __item97._scope79 = scope0;
            __item97._scope80 = scope0;
            object[] __item99 =
new object[2];
            __item99[0] = DataTemplate16;
            __item99[1] = this;
            __item97.parentValues = __item99;
            __item97.root = this;
            DataTemplate16.LoadTemplate = __item97.LoadDataTemplate;
            Add("ListItemQuestionnaireTextOutput",
DataTemplate16);
            StaticResourceExtension1.Key = "QuestionnairePageHeaderTemplate";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item102 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item102.Key = "QuestionnairePageHeaderTemplate";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item103 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item105 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item106 =
new object[2];
            __item106[0] = templateSelector;
            __item106[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item107 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item106,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "QuestionnairePageHeaderTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item103.Add(__item105,
__item107);
            __item103.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item107);
            __item103.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item107);
            __item103.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(449,
58)));
            global::System.Object __item109 =
__item102.ProvideValue(__item103);
            templateSelector.QuestionnairePageHeaderTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item109;
            StaticResourceExtension2.Key = "BlockHeaderTemplate";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item110 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item110.Key = "BlockHeaderTemplate";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item111 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item113 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item114 =
new object[2];
            __item114[0] = templateSelector;
            __item114[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item115 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item114,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "BlockHeaderTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item111.Add(__item113,
__item115);
            __item111.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item115);
            __item111.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item115);
            __item111.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(450,
58)));
            global::System.Object __item117 =
__item110.ProvideValue(__item111);
            templateSelector.BlockHeaderTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item117;
            StaticResourceExtension3.Key = "ListItemQuestionnaireSequentialHeader";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item118 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item118.Key = "ListItemQuestionnaireSequentialHeader";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item119 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item121 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item122 =
new object[2];
            __item122[0] = templateSelector;
            __item122[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item123 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item122,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "SequentialHeaderTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item119.Add(__item121,
__item123);
            __item119.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item123);
            __item119.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item123);
            __item119.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(451,
58)));
            global::System.Object __item125 =
__item118.ProvideValue(__item119);
            templateSelector.SequentialHeaderTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item125;
            StaticResourceExtension4.Key = "ListItemQuestionnaireSubsequentialHeader";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item126 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item126.Key = "ListItemQuestionnaireSubsequentialHeader";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item127 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item129 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item130 =
new object[2];
            __item130[0] = templateSelector;
            __item130[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item131 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item130,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "SubSequentialHeaderTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item127.Add(__item129,
__item131);
            __item127.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item131);
            __item127.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item131);
            __item127.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(452,
58)));
            global::System.Object __item133 =
__item126.ProvideValue(__item127);
            templateSelector.SubSequentialHeaderTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item133;
            StaticResourceExtension5.Key = "ListItemQuestionnaireTextOutput";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item134 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item134.Key = "ListItemQuestionnaireTextOutput";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item135 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item137 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item138 =
new object[2];
            __item138[0] = templateSelector;
            __item138[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item139 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item138,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "TextOutputTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item135.Add(__item137,
__item139);
            __item135.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item139);
            __item135.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item139);
            __item135.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(454,
58)));
            global::System.Object __item141 =
__item134.ProvideValue(__item135);
            templateSelector.TextOutputTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item141;
            StaticResourceExtension6.Key = "ListItemQuestionnaireDateInput";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item142 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item142.Key = "ListItemQuestionnaireDateInput";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item143 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item145 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item146 =
new object[2];
            __item146[0] = templateSelector;
            __item146[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item147 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item146,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "DateInputTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item143.Add(__item145,
__item147);
            __item143.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item147);
            __item143.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item147);
            __item143.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(456,
58)));
            global::System.Object __item149 =
__item142.ProvideValue(__item143);
            templateSelector.DateInputTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item149;
            StaticResourceExtension7.Key = "ListItemQuestionnaireIntInput";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item150 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item150.Key = "ListItemQuestionnaireIntInput";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item151 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item153 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item154 =
new object[2];
            __item154[0] = templateSelector;
            __item154[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item155 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item154,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "IntInputTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item151.Add(__item153,
__item155);
            __item151.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item155);
            __item151.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item155);
            __item151.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(457,
58)));
            global::System.Object __item157 =
__item150.ProvideValue(__item151);
            templateSelector.IntInputTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item157;
            StaticResourceExtension8.Key = "ListItemQuestionnaireFloatInput";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item158 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item158.Key = "ListItemQuestionnaireFloatInput";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item159 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item161 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item162 =
new object[2];
            __item162[0] = templateSelector;
            __item162[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item163 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item162,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "FloatInputTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item159.Add(__item161,
__item163);
            __item159.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item163);
            __item159.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item163);
            __item159.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(458,
58)));
            global::System.Object __item165 =
__item158.ProvideValue(__item159);
            templateSelector.FloatInputTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item165;
            StaticResourceExtension9.Key = "RadioGroupTemplate";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item166 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item166.Key = "RadioGroupTemplate";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item167 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item169 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item170 =
new object[2];
            __item170[0] = templateSelector;
            __item170[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item171 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item170,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "RadioButtonTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item167.Add(__item169,
__item171);
            __item167.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item171);
            __item167.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item171);
            __item167.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(459,
58)));
            global::System.Object __item173 =
__item166.ProvideValue(__item167);
            templateSelector.RadioButtonTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item173;
            StaticResourceExtension10.Key = "ListItemQuestionnaireCheckbox";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item174 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item174.Key = "ListItemQuestionnaireCheckbox";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item175 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item177 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item178 =
new object[2];
            __item178[0] = templateSelector;
            __item178[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item179 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item178,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "SingleCheckboxTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item175.Add(__item177,
__item179);
            __item175.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item179);
            __item175.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item179);
            __item175.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(460,
58)));
            global::System.Object __item181 =
__item174.ProvideValue(__item175);
            templateSelector.SingleCheckboxTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item181;
            StaticResourceExtension11.Key = "ListItemQuestionnaireRadioText";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item182 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item182.Key = "ListItemQuestionnaireRadioText";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item183 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item185 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item186 =
new object[2];
            __item186[0] = templateSelector;
            __item186[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item187 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item186,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "RadioAndTextInputTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item183.Add(__item185,
__item187);
            __item183.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item187);
            __item183.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item187);
            __item183.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(461,
58)));
            global::System.Object __item189 =
__item182.ProvideValue(__item183);
            templateSelector.RadioAndTextInputTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item189;
            StaticResourceExtension12.Key = "TextInputSingleLineTemplate";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item190 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item190.Key = "TextInputSingleLineTemplate";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item191 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item193 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item194 =
new object[2];
            __item194[0] = templateSelector;
            __item194[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item195 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item194,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "TextInputSinglelineTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item191.Add(__item193,
__item195);
            __item191.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item195);
            __item191.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item195);
            __item191.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(463,
58)));
            global::System.Object __item197 =
__item190.ProvideValue(__item191);
            templateSelector.TextInputSinglelineTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item197;
            StaticResourceExtension13.Key = "TextInputMultilineTemplate";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item198 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item198.Key = "TextInputMultilineTemplate";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item199 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item201 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item202 =
new object[2];
            __item202[0] = templateSelector;
            __item202[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item203 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item202,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "TextInputMultilineTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item199.Add(__item201,
__item203);
            __item199.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item203);
            __item199.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item203);
            __item199.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(464,
58)));
            global::System.Object __item205 =
__item198.ProvideValue(__item199);
            templateSelector.TextInputMultilineTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item205;
            StaticResourceExtension14.Key = "MissingQuestionTemplate";
            global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension __item206 =
(new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension());
            __item206.Key = "MissingQuestionTemplate";
            global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider __item207 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
            global::System.Type __item209 =
typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
            object[] __item210 =
new object[2];
            __item210[0] = templateSelector;
            __item210[1] = this;
            global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider __item211 =
(new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(__item210,
global::System.Reflection.RuntimeReflectionExtensions.GetRuntimeProperty(typeof(global::BelviNix.DataTemplateSelectors.QuestionnaireTemplateSelector), "MissingQuestionTemplate"),
new global::Microsoft.Maui.Controls.Internals.INameScope[]
{
scope0,
scope0,
scope0},
this));
            __item207.Add(__item209,
__item211);
            __item207.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider),
__item211);
            __item207.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider),
__item211);
            __item207.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider),
new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(466,
58)));
            global::System.Object __item213 =
__item206.ProvideValue(__item207);
            templateSelector.MissingQuestionTemplate =
(global::Microsoft.Maui.Controls.DataTemplate)__item213;
            Add("QuestionnaireTemplateSelector",
templateSelector);
        }
    }
}
