/*
 * Display-only questionnaire entry that shows the raw question's complete title as text. It
 * reports itself as never editable, and its Blueprint builds a fresh entry for each parent from
 * the stored raw question.
 */
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

public class QuestionnaireTextOutput : QuestionnaireEntry, ITallevioQuestion
{
    public bool IsEditable => false;

    public QuestionnaireTextOutput(BasisFrage rawQuestion, IQuestionnaireEntry parent) : base(parent)
    {
        RawQuestion = rawQuestion;
    }

    public BasisFrage RawQuestion { get; }
    public string Text => RawQuestion.CompleteTitle();
    public AnswerSource Source { get; set; }

    /// <summary>
    /// The empty body means bulk answer setting, such as the variable group's reset, leaves this
    /// entry unchanged.
    /// </summary>
    public void SetAnswerValue(string value)
    {
    }

    public class Blueprint : IQuestionnaireEntryBlueprint
    {
        private readonly BasisFrage _rawQuestion;

        public Blueprint(BasisFrage rawQuestion)
        {
            _rawQuestion = rawQuestion;
        }

        public IQuestionnaireEntry Build(IQuestionnaireEntry parent)
        {
            return new QuestionnaireTextOutput(_rawQuestion, parent);
        }
    }
}
