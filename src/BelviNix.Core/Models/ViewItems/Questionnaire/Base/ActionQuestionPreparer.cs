/*
 * Adapts a fixed list of blueprints, or a factory giving one or many blueprints per call, into an
 * IQuestionPreparer. Every constructor chains into the PrepareActions form kept in _factory, so
 * Prepare simply forwards the raw question, raw answer and parameter to it.
 */
using System.Collections.Generic;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Preparer;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

public class ActionQuestionPreparer : IQuestionPreparer
{
    public delegate IQuestionnaireEntryBlueprint PrepareAction(BasisFrage rawQuestion,
        BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter);

    public delegate IEnumerable<IQuestionnaireEntryBlueprint> PrepareActions(BasisFrage rawQuestion,
        BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter);

    private readonly PrepareActions _factory;

    /// <summary>
    /// The single result is wrapped in a one-element array so Prepare still returns a sequence, and
    /// the factory runs again on each Prepare call.
    /// </summary>
    public ActionQuestionPreparer(PrepareAction factory) : this((q, a, param) =>
        new[] { factory(q, a, param) })
    {
        // This check runs after the chained constructor has stored the capturing lambda, which
        // calls nothing until Prepare.
        SimpleContracts.RequiresNotNull(factory, nameof(factory));
    }

    public ActionQuestionPreparer(IQuestionnaireEntryBlueprint blueprint) : this((q, a, param) =>
        blueprint)
    {
        SimpleContracts.RequiresNotNull(blueprint, nameof(blueprint));
    }

    /// <summary>
    /// The same captured sequence instance is handed out on every Prepare call.
    /// </summary>
    public ActionQuestionPreparer(IEnumerable<IQuestionnaireEntryBlueprint> blueprints) : this((q, a, param) =>
        blueprints)
    {
        SimpleContracts.RequiresNotNull(blueprints, nameof(blueprints));
    }

    public ActionQuestionPreparer(PrepareActions factory)
    {
        _factory = factory.NotNull();
    }

    public IEnumerable<IQuestionnaireEntryBlueprint> Prepare(BasisFrage rawQuestion,
        BasisAbklaerung rawAnswer, QuestionnairePrepareParameter parameter)
    {
        return _factory(rawQuestion, rawAnswer, parameter);
    }
}
