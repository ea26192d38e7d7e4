/*
 * Base for questions backed by a question record and an answer record that can be saved.
 * Editability is derived from the answer's transfer code. Subclasses can override how a text value
 * is applied and how the answer record is prepared before it is handed on.
 */
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;

namespace BelviNix.Core.Models.ViewItems.Questionnaire;

public abstract class MutableQuestion<TValue> : BaseTallevioQuestion<TValue>, ITallevioSaveableQuestion
{
    /// <summary>
    /// Only the LOCKED transfer code blocks editing. Every other code, including the complete
    /// codes, leaves the question editable.
    /// </summary>
    public bool              IsEditable => RawAnswer.Codtr != TransferCode.Questionnaire.LOCKED;
    public BasisFrage        RawQuestion { get; }
    public BasisAbklaerung   RawAnswer { get; }
    public AnswerSource      Source { get; set; }

    protected MutableQuestion(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, IQuestionnaireEntry parent, TValue initialValue = default) : base(parent, initialValue)
    {
        RawQuestion = rawQuestion.NotNull();
        RawAnswer = rawAnswer.NotNull();
    }

    public virtual void SetAnswerValue(string value)
    {
        // Do nothing
    }
    
    
    /// <summary>
    /// The base version returns the stored answer record unchanged. An override can change the
    /// record before returning it, and callers receive whatever the override returns.
    /// </summary>
    public virtual BasisAbklaerung PrepareRawAnswer()
    {
        return RawAnswer;
    }
}
