/*
 * Chains question preparers so that the first one returning a non-null result decides the entries
 * for a question. Null comes back only when every preparer declines.
 */
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Preparer;

public class OverwritableQuestionPreparer : IQuestionPreparer
{
    private readonly List<IQuestionPreparer> _preparers;

    public OverwritableQuestionPreparer(params IQuestionPreparer[] preparers)
    {
        // A null params array leaves the chain empty, so Prepare then always returns null.
        _preparers = preparers == null ? [] : [ ..preparers ];
    }

    public IEnumerable<IQuestionnaireEntryBlueprint>? Prepare(Models.Database.User.Questionnaire.BasisFrage rawQuestion,
                                                              Models.Database.User.Questionnaire.BasisAbklaerung rawAnswer,
                                                              QuestionnairePrepareParameter parameter)
    {
        foreach (IQuestionPreparer preparer in _preparers)
        {
            // ToList materializes the result once. An empty list is still non-null, so it ends the
            // search.
            List<IQuestionnaireEntryBlueprint>? result = preparer.Prepare(rawQuestion, rawAnswer, parameter)?.ToList();
            if (result != null)
                return result;
        }

        return null;
    }
}
