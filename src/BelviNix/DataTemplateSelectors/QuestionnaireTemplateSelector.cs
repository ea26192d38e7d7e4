/*
 * Maps each questionnaire view item to the template that draws it by testing type patterns from
 * top to bottom, so headers, text outputs and the input kinds can share one list.
 */
using BelviNix.Core.Models.ViewItems.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;

namespace BelviNix.DataTemplateSelectors;

/// <summary>
/// Picks the template of a questionnaire entry by its kind; an unknown kind gets
/// MissingQuestionTemplate.
/// </summary>
public class QuestionnaireTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// Each template is a settable property filled by whatever creates the selector; one left unset
    /// is returned as null for its kind.
    /// </summary>
    public DataTemplate QuestionnairePageHeaderTemplate { get; set; }
    public DataTemplate BlockHeaderTemplate { get; set; }
    public DataTemplate SequentialHeaderTemplate { get; set; }
    public DataTemplate SubSequentialHeaderTemplate { get; set; }
    public DataTemplate TextOutputTemplate { get; set; }
    public DataTemplate DateInputTemplate { get; set; }
    public DataTemplate IntInputTemplate { get; set; }
    public DataTemplate FloatInputTemplate { get; set; }
    public DataTemplate RadioButtonTemplate { get; set; }
    public DataTemplate SingleCheckboxTemplate { get; set; }
    public DataTemplate RadioAndTextInputTemplate { get; set; }
    public DataTemplate TextInputSinglelineTemplate { get; set; }
    public DataTemplate TextInputMultilineTemplate { get; set; }
    public DataTemplate MissingQuestionTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // The arms are tried in order and the first match wins. The multiline arm must stay above
        // the plain QuestionnaireTextInput arm, which would otherwise take every text input. For
        // example, an input with IsMultiline true gets TextInputMultilineTemplate, and one with
        // false falls through to TextInputSinglelineTemplate.
        return item switch
        {
            QuestionnairePage => QuestionnairePageHeaderTemplate,
            BlockHeader => BlockHeaderTemplate,
            SequentialHeader => SequentialHeaderTemplate,
            SubSequentialHeader => SubSequentialHeaderTemplate,
            QuestionnaireTextOutput => TextOutputTemplate,
            QuestionnaireDateInput => DateInputTemplate,
            QuestionnaireIntInput => IntInputTemplate,
            QuestionnaireFloatInput => FloatInputTemplate,
            QuestionnaireRadioButton => RadioButtonTemplate,
            QuestionnaireSingleCheckbox => SingleCheckboxTemplate,
            QuestionnaireRadioAndTextInput => RadioAndTextInputTemplate,
            QuestionnaireTextInput { IsMultiline: true } => TextInputMultilineTemplate,
            QuestionnaireTextInput => TextInputSinglelineTemplate,
            _ => MissingQuestionTemplate
        };
    }
}
