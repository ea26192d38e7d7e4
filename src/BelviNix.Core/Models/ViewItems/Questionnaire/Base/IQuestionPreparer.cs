/*
 * Turns a raw question and its raw answer, given prepare parameters, into blueprints from which
 * questionnaire entries are built.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Preparer;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

public interface IQuestionPreparer
{
    IEnumerable<IQuestionnaireEntryBlueprint> Prepare(
        BasisFrage rawQuestion,
        BasisAbklaerung rawAnswer,
        QuestionnairePrepareParameter parameter);
}
