/*
 * A questionnaire exposes the single root entry of its entry tree.
 */
namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

public interface IQuestionnaire
{
    IQuestionnaireEntry Root { get; }
}
