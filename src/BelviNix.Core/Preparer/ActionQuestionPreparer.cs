/*
 * Adapts several kinds of blueprint source into one IQuestionPreparer: a single-result factory,
 * one fixed blueprint, a fixed sequence, or a sequence factory. Every convenience constructor
 * chains to the PrepareActions constructor, which stores the delegate that Prepare later invokes
 * with the raw question, answer and parameter.
 */
using System.Collections.Generic;
using BelviNix.Core.Helpers;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Preparer;

public class ActionQuestionPreparer : IQuestionPreparer
{
    public delegate IQuestionnaireEntryBlueprint PrepareAction(
        BasisFrage       rawQuestion,
        BasisAbklaerung  rawAnswer,
        QuestionnairePrepareParameter parameter
    );

    public delegate IEnumerable<IQuestionnaireEntryBlueprint> PrepareActions(
        BasisFrage       rawQuestion,
        BasisAbklaerung  rawAnswer,
        QuestionnairePrepareParameter parameter
    );

    private readonly PrepareActions _factory;

    /// <summary>
    /// The result is wrapped in a one-element array. The captured factory is only called from
    /// Prepare, so the null check in this body still runs before the factory is ever used.
    /// </summary>
    public ActionQuestionPreparer(PrepareAction factory) :
        this((q, a, param) =>
        {
            return new [] { factory(q, a, param) };
        })
    {
        SimpleContracts.RequiresNotNull(factory, nameof(factory));
    }

    public ActionQuestionPreparer(IQuestionnaireEntryBlueprint blueprint) :
        this((q, a, param) =>
        {
            return blueprint;
        })
    {
        SimpleContracts.RequiresNotNull(blueprint, nameof(blueprint));
    }

    /// <summary>
    /// Prepare returns this same enumerable instance on every call and ignores the question, answer
    /// and parameter.
    /// </summary>
    public ActionQuestionPreparer(IEnumerable<IQuestionnaireEntryBlueprint> blueprints) :
        this((q, a, param) =>
        {
            return blueprints;
        })
    {
        SimpleContracts.RequiresNotNull(blueprints, nameof(blueprints));
    }

    public ActionQuestionPreparer(PrepareActions factory)
    {
        _factory = SimpleContracts.NotNull(factory);
    }

    public IEnumerable<IQuestionnaireEntryBlueprint> Prepare(
        BasisFrage       rawQuestion, 
        BasisAbklaerung  rawAnswer, 
        QuestionnairePrepareParameter parameter
    )
    {
        return _factory(rawQuestion, rawAnswer, parameter);
    }
}
