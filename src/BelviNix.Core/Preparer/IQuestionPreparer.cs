/*
 * Has the same Prepare signature as the IQuestionPreparer in the Base namespace, but is a separate
 * type in Preparer.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Preparer;

public interface IQuestionPreparer
{
    IEnumerable<IQuestionnaireEntryBlueprint> Prepare(
        BasisFrage rawQuestion,
        BasisAbklaerung rawAnswer,
        QuestionnairePrepareParameter parameter);
}
