/*
 * Builds a questionnaire entry under the given parent entry.
 */
namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

public interface IQuestionnaireEntryBlueprint
{
    IQuestionnaireEntry Build(IQuestionnaireEntry parent);
}
