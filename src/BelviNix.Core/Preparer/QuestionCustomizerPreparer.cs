/*
 * Routes a question to the preparer registered with the first matcher that accepts it, in
 * registration order. The indexer setters and Add all append pairs, which is how object
 * initializers build this table.
 */
using System.Collections;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Preparer.QuestionMatcher;

namespace BelviNix.Core.Preparer;

internal class QuestionCustomizerPreparer : IQuestionPreparer, IEnumerable<(IQuestionMatcher, IQuestionPreparer)>
{
    private readonly List<(IQuestionMatcher, IQuestionPreparer)> _matchers = [];

    public void Add((IQuestionMatcher, IQuestionPreparer) matcher)
    {
        _matchers.Add(matcher);
    }

    /// <summary>
    /// The setters append rather than replace, so assigning the same matcher twice keeps both pairs
    /// and the earlier one wins.
    /// </summary>
    public IQuestionPreparer this[IQuestionMatcher matcher]
    {
        set => Add((matcher, value));
    }

    public IQuestionPreparer this[(string questionIdentifier, string extensionIdentifier) matcher]
    {
        // The tuple form builds a SpecialCaseQuestionMatcher from both identifiers.
        set => Add((new SpecialCaseQuestionMatcher(matcher.questionIdentifier, matcher.extensionIdentifier), value));
    }

    public IQuestionPreparer this[string matcher]
    {
        set => Add((new SpecialCaseQuestionMatcher(matcher), value));
    }

    public IEnumerator<(IQuestionMatcher, IQuestionPreparer)> GetEnumerator()
    {
        return _matchers.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return _matchers.GetEnumerator();
    }

    public IEnumerable<IQuestionnaireEntryBlueprint>? Prepare(Models.Database.User.Questionnaire.BasisFrage rawQuestion,
                                                              Models.Database.User.Questionnaire.BasisAbklaerung rawAnswer,
                                                              QuestionnairePrepareParameter parameter)
    {
        foreach ((IQuestionMatcher, IQuestionPreparer) matcher in _matchers)
        {
            // The first match ends the search even when its preparer returns null, so later pairs
            // are never tried for that question.
            if (matcher.Item1.Matches(rawQuestion))
            {
                return matcher.Item2.Prepare(rawQuestion, rawAnswer, parameter);
            }
        }

        return null;
    }
}
