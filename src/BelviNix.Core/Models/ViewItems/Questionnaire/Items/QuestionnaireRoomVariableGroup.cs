/*
 * Shows one count question and, below it, up to five repeated sets of questions built from shared
 * blueprints, one set per answer slot. Blueprint.Build creates the group, builds the count
 * question with the group as parent and passes it to SetMainQuestion, which must run before any
 * rebuild because UpdateView reads the count. Each change of the count saves the shown sets'
 * answers, clears the inner group and builds it again. Before each set is built, the answer slot
 * for its index is written into the shared blueprints.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Preparer.QuestionMatcher;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items
{
    public class QuestionnaireRoomVariableGroup : QuestionnaireGroup, ITallevioQuestion
    {
        public bool IsEditable => true;
        public BasisFrage RawQuestion { get; }
        public AnswerSource Source { get; set; }

        private readonly List<IQuestionnaireEntryBlueprint> _questionnaireEntryBlueprints;
        /// <summary>
        /// Inner group that holds only the built sets, so they can be cleared and refilled while
        /// the count question stays in place.
        /// </summary>
        private QuestionnaireGroup _visibleChildren;
        private QuestionnaireIntInput _mainQuestion;
        private QuestionnaireIntInput _valueDecider;

        public QuestionnaireRoomVariableGroup(
            IQuestionnaireEntry parent,
            BasisFrage rawQuestion,
            List<IQuestionnaireEntryBlueprint> questionnaireEntryBlueprints)
            : base(parent)
        {
            RawQuestion = rawQuestion;
            _questionnaireEntryBlueprints = questionnaireEntryBlueprints;
            _visibleChildren = new QuestionnaireGroup(this);
        }

        /// <summary>
        /// Adding the count question before the inner group keeps it first in the child list; the
        /// first sets are built while both groups defer their events.
        /// </summary>
        private void SetMainQuestion(QuestionnaireIntInput mainQuestion)
        {
            _mainQuestion = mainQuestion;
            mainQuestion.PropertyChanged += OnFieldsChanged;
            using (DeferEvents())
            {
                using (_visibleChildren.DeferEvents())
                {
                    UpdateView();
                    Add(mainQuestion);
                    Add(_visibleChildren);
                }
            }
        }

        /// <summary>
        /// nameof(_mainQuestion.Value) is just the string "Value", so the check matches by property
        /// name alone.
        /// </summary>
        private void OnFieldsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change of the count rebuilds the sets.
            if (e.PropertyName == nameof(_mainQuestion.Value))
            {
                DeferredViewUpdate();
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
            // The shown sets keep what was entered in their answers before they are discarded.
            foreach (var question in _visibleChildren.OfType<ITallevioSaveableQuestion>())
            {
                question.PrepareRawAnswer();
            }

            _visibleChildren.Clear();
            // Text that does not parse leaves count at 0, so no sets are shown; a negative number
            // parses, but the loop below then runs zero times.
            var count = 0;
            if (int.TryParse(_mainQuestion.Value, out var value))
            {
                count = value;
            }

            if (count == 0)
            {
                return;
            }

            // A count of 7 builds five sets; a count of 3 builds sets reading Wert, Extension1 and
            // Extension2.
            for (int i = 0; i < Math.Min(count, 5); i++)
            {
                // Every blueprint must build an ITallevioQuestion, since the cast yields null
                // otherwise. The source is set before building, as a question reads its value
                // when it is built.
                var questionnaires = _questionnaireEntryBlueprints
                    .Select(blueprint =>
                    {
                        SetAnswerSource(blueprint as TallevioQuestionBlueprint, i);
                        return blueprint.Build(this) as ITallevioQuestion;
                    })
                    .ToList();

                _visibleChildren.AddRange(questionnaires!);
            }
        }

        /// <summary>
        /// A blueprint of another type arrives here as null and keeps its own source; indexes above
        /// 4 match no case, and the loop's cap keeps them out.
        /// </summary>
        private void SetAnswerSource(TallevioQuestionBlueprint question, int i)
        {
            if (question == null) return;

            switch (i)
            {
                case 0: question.Source = AnswerSource.Wert; break;
                case 1: question.Source = AnswerSource.Extension1; break;
                case 2: question.Source = AnswerSource.Extension2; break;
                case 3: question.Source = AnswerSource.Extension3; break;
                case 4: question.Source = AnswerSource.Extension4; break;
            }
        }

        public void SetAnswerValue(string? value)
        {
        }

        /// <summary>
        /// QuestionBlueprints is handed to each group as the same list, so blueprints added later
        /// are used at that group's next rebuild.
        /// </summary>
        public class Blueprint : TallevioQuestionBlueprint
        {
            private readonly BasisFrage _rawQuestion;
            public QuestionnaireIntInput.Blueprint MainQuestion { get; }
            public List<IQuestionMatcher> SubQuestions { get; } = new();
            public List<IQuestionnaireEntryBlueprint> QuestionBlueprints { get; } = new();

            public Blueprint(
                BasisFrage rawQuestion,
                QuestionnaireIntInput.Blueprint mainQuestion,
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

            public override IQuestionnaireEntry Build(IQuestionnaireEntry parent)
            {
                var group = new QuestionnaireRoomVariableGroup(parent, _rawQuestion, this.QuestionBlueprints);
                // The cast throws if MainQuestion builds anything other than a
                // QuestionnaireIntInput.
                var builtMainQuestion = (QuestionnaireIntInput)MainQuestion.Build(group);
                group.SetMainQuestion(builtMainQuestion);
                return group;
            }
        }
    }
}
