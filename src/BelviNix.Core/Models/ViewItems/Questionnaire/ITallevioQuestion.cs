/*
 * Question entry tied to its raw BasisFrage: it sets its answer from a string, reports whether it
 * is editable, and records the answer's AnswerSource.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;

namespace BelviNix.Core.Models.ViewItems.Questionnaire;

public interface ITallevioQuestion : IQuestionnaireEntry
{
    BasisFrage RawQuestion { get; }

    void SetAnswerValue(string value);

    bool IsEditable { get; }
    AnswerSource Source { get; set; }
}
