/*
 * Keeps the root entry of a questionnaire tree, set once when constructed.
 */
namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

public abstract class BaseQuestionnaire : IQuestionnaire
{
    protected BaseQuestionnaire(IQuestionnaireEntry root)
    {
        Root = root;
    }

    public IQuestionnaireEntry Root { get; }
}
