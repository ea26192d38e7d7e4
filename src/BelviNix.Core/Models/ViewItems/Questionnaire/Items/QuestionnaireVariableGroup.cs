/*
 * Question group whose shown sub-questions follow a numeric radio-button answer: a main value N
 * shows the children whose item code ends in 1 through N. The Blueprint first builds every child
 * from its blueprint list, then builds the main question with the group as parent and passes it to
 * SetMainQuestion. SetMainQuestion subscribes to value changes and adds the main question and the
 * visible-children subgroup. An optional value-decider radio button, once set, can reset the main
 * value to "0" and write fixed answer codes into all children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Preparer.QuestionMatcher;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

public class QuestionnaireVariableGroup : QuestionnaireGroup, ITallevioQuestion
{
    public class Blueprint : IQuestionnaireEntryBlueprint
    {
        public List<IQuestionMatcher> SubQuestions { get; } = new List<IQuestionMatcher>();

        public List<IQuestionnaireEntryBlueprint> QuestionBlueprints { get; } = new List<IQuestionnaireEntryBlueprint>();

        public QuestionnaireRadioButton.Blueprint MainQuestion { get; }

        private readonly BasisFrage _rawQuestion;

        public Blueprint(BasisFrage rawQuestion, QuestionnaireRadioButton.Blueprint mainQuestion,
            params IQuestionMatcher[] subQuestionMatcher)
        {
            _rawQuestion = rawQuestion;
            MainQuestion = mainQuestion;
            SubQuestions.AddRange(subQuestionMatcher);
        }

        internal void AddQuestionBlueprints(IEnumerable<IQuestionnaireEntryBlueprint> questions)
        {
            QuestionBlueprints.AddRange(questions);
        }

        public IQuestionnaireEntry Build(IQuestionnaireEntry parent)
        {
            var group = new QuestionnaireVariableGroup(parent, _rawQuestion, QuestionBlueprints);
            // The cast needs MainQuestion to build a QuestionnaireRadioButton. SetMainQuestion
            // must run before any UpdateView, because UpdateView reads _mainQuestion.
            group.SetMainQuestion((QuestionnaireRadioButton)MainQuestion.Build(group));

            return group;
        }
    }

    private readonly List<IQuestionnaireEntryBlueprint> _questionnaireEntryBlueprints;
    private readonly List<ITallevioQuestion> _children;

    /// <summary>
    /// Subgroup holding only the children currently shown. It is rebuilt by UpdateView, while
    /// _children keeps every built child.
    /// </summary>
    private QuestionnaireGroup _visibleChildren;

    private QuestionnaireRadioButton _mainQuestion;
    private QuestionnaireRadioButton _valueDecider;

    public bool IsEditable => true;
    public BasisFrage RawQuestion { get; }
    public AnswerSource Source { get; set; }

    public QuestionnaireVariableGroup(IQuestionnaireEntry parent, BasisFrage rawQuestion,
        List<IQuestionnaireEntryBlueprint> questionnaireEntryBlueprints) : base(parent)
    {
        RawQuestion = rawQuestion;
        _questionnaireEntryBlueprints = questionnaireEntryBlueprints;
        _visibleChildren = new QuestionnaireGroup(this);
        _children = new List<ITallevioQuestion>();
        // Every blueprint must build an ITallevioQuestion. Otherwise "as" stores null, and the
        // later RawQuestion lookups throw.
        _children.AddRange(_questionnaireEntryBlueprints.Select(blueprint => blueprint.Build(this) as ITallevioQuestion));
    }

    private void SetMainQuestion(QuestionnaireRadioButton mainQuestion)
    {
        _mainQuestion = mainQuestion;
        mainQuestion.PropertyChanged += MainQuestionOnPropertyChanged;
        // Events of both the group and the subgroup are deferred around the first fill and the two
        // Add calls.
        using (DeferEvents())
        using (_visibleChildren.DeferEvents())
        {
            // The subgroup is filled before it is attached as the second entry after the main
            // question.
            UpdateView();
            Add(mainQuestion);
            Add(_visibleChildren);
        }
    }

    private void MainQuestionOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only changes to Value trigger a rebuild; other property changes are ignored.
        if (e.PropertyName == nameof(_mainQuestion.Value))
        {
            DeferredViewUpdate();
        }
    }

    /// <summary>
    /// This is set from outside after construction, and until it is set the reset logic never runs.
    /// </summary>
    public void SetValueDecider(QuestionnaireRadioButton question)
    {
        _valueDecider = question;
        _valueDecider.PropertyChanged += ValueDeciderOnPropertyChanged;
    }

    private void ValueDeciderOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // The method returns early unless the decider has no value or has "0". A decider value of
        // "1" leaves everything alone, while "0" or null resets.
        if (_valueDecider?.Value != null && !_valueDecider.Value.Equals("0"))
        {
            return;
        }

        // A main value of "0" makes UpdateView show no children.
        _mainQuestion.Value = "0";

        // Children whose item starts with "O2a" get "9" and all others get "8". The two filters
        // are complementary, so each child is set exactly once.
        foreach (var question in _children.Where(q => q.RawQuestion.Item.StartsWith("O2a")))
        {
            question.SetAnswerValue("9");
        }

        foreach (var question in _children.Where(q => !q.RawQuestion.Item.StartsWith("O2a")))
        {
            question.SetAnswerValue("8");
        }
    }

    private void DeferredViewUpdate()
    {
        using (_visibleChildren.DeferEvents())
        {
            UpdateView();
        }
    }

    private void UpdateView()
    {
        _visibleChildren.Clear();

        int count = 0;
        // A null or non-numeric main value counts as 0. A negative value skips the loop, so the
        // subgroup stays empty either way.
        if (int.TryParse(_mainQuestion.Value, out int value))
        {
            count = value;
        }

        if (count == 0)
        {
            return;
        }

        var questionsToAdd = new List<ITallevioQuestion>();
        for (var i = 1; i <= count; i++)
        {
            // Matching is by the trailing number, in its order. With a count of 3, children ending
            // in "1", then "2", then "3" are added; one ending in "11" waits for a count of 11.
            var queryResult = _children.Where(question => Regex.Match(question.RawQuestion.Item, @"\d+$").Value == i.ToString());
            questionsToAdd.AddRange(queryResult);
        }

        // Children are added in ascending order of their trailing number, not in blueprint order.
        _visibleChildren.AddRange(questionsToAdd);
    }


    public void SetAnswerValue(string value)
    {
    }
}
