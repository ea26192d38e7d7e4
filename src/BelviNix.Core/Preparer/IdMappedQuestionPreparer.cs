/*
 * Routes preparation by question Id: each registered Id has its own preparer. Questions without an
 * entry get null, which a FallbackQuestionPreparer wrapper turns into a default based on the
 * question type.
 */
using System.Collections.Generic;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Preparer;

public class IdMappedQuestionPreparer : IQuestionPreparer
{
    private readonly IDictionary<long, IQuestionPreparer> _preparerMapping;

    public IdMappedQuestionPreparer()
    {
        _preparerMapping = new Dictionary<long, IQuestionPreparer>();
    }

    public IdMappedQuestionPreparer(IDictionary<long, IQuestionPreparer> preparerMapping)
    {
        _preparerMapping = SimpleContracts.NotNull(preparerMapping);
    }

    public IQuestionPreparer this[long id]
    {
        set => Add(id, value);
    }

    public void Add(long id, IQuestionPreparer preparer)
    {
        // Setting through the dictionary indexer adds the Id or replaces the preparer already
        // registered for it, so registering the same Id twice keeps the last one instead of
        // throwing.
        _preparerMapping[id] = preparer;
    }

    public IEnumerable<IQuestionnaireEntryBlueprint> Prepare(BasisFrage rawQuestion,
                                                             BasisAbklaerung rawAnswer,
                                                             QuestionnairePrepareParameter parameter)
    {
        if (_preparerMapping.TryGetValue(rawQuestion.Id, out IQuestionPreparer preparer))
            return preparer.Prepare(rawQuestion, rawAnswer, parameter);

        return null;
    }
}
