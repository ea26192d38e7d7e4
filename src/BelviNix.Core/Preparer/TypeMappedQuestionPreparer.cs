/*
 * Dispatches a raw question to the preparer registered for its Fragetyp value. Mappings come from
 * the constructor dictionary, the set-only indexer or Add.
 */
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using System.Collections.Generic;

namespace BelviNix.Core.Preparer;

public class TypeMappedQuestionPreparer : IQuestionPreparer
{
    private readonly IDictionary<int, IQuestionPreparer> _preparerMapping;

    public TypeMappedQuestionPreparer()
    {
        _preparerMapping = new Dictionary<int, IQuestionPreparer>();
    }

    public TypeMappedQuestionPreparer(IDictionary<int, IQuestionPreparer> preparerMapping)
    {
        _preparerMapping = SimpleContracts.NotNull(preparerMapping);
    }

    /// <summary>
    /// The set-only indexer allows collection-initializer syntax. Because Add assigns through the
    /// dictionary indexer, a duplicate type replaces the earlier preparer instead of throwing.
    /// </summary>
    public IQuestionPreparer this[int type]
    {
        set => Add(type, value);
    }

    public void Add(int type, IQuestionPreparer preparer)
    {
        _preparerMapping[type] = preparer;
    }


    public IEnumerable<IQuestionnaireEntryBlueprint> Prepare(BasisFrage rawQuestion, BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
    {
        // A question without a Fragetyp makes .Value throw InvalidOperationException. A type with
        // no registered preparer returns null, not an empty sequence as SkipQuestionPreparer does.
        if (_preparerMapping.TryGetValue(rawQuestion.Fragetyp!.Value, out IQuestionPreparer preparer))
        {
            return preparer.Prepare(rawQuestion, rawAnswer, parameter);
        }
        return null;
    }
}
