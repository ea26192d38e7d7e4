/*
 * Base for questionnaire entries that show a question but never accept or store an answer. Editing
 * is reported as off, and writes through the question interface are dropped.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;

namespace BelviNix.Core.Models.ViewItems.Questionnaire;

public abstract class ImmutableQuestion : QuestionnaireEntry, ITallevioQuestion
{
    public AnswerSource      Source { get; set; }
    /// <summary>
    /// Fixed at false, so callers that check it never offer input for these entries.
    /// </summary>
    public bool              IsEditable => false;
    public BasisFrage        RawQuestion { get; }
    protected ImmutableQuestion(IQuestionnaireEntry parent) : base(parent)
    { }
    
    public void SetAnswerValue(string value)
    {
        // Do nothing
    }
}
