/*
 * Builds a diagnosis as a group. The blueprint holds the main radio question's blueprint, a list
 * of sub-question matchers (starting with the one passed in) and the question blueprints appended
 * later. Build creates the group, then adds the main question first and then every other question,
 * in the order they were appended.
 */
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Preparer.QuestionMatcher;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Items;

/// <summary>
/// A diagnosis: its main radio question followed by the questions that the sub-question matcher
/// finds for it.
/// </summary>
public class QuestionnaireDiagnosticGroup : QuestionnaireGroup, ITallevioQuestion
{
    public class Blueprint : IQuestionnaireEntryBlueprint
    {
        private readonly BasisFrage _rawQuestion;

        public Blueprint(BasisFrage rawQuestion, QuestionnaireRadioButton.Blueprint mainQuestion,
            IQuestionMatcher subQuestionMatcher)
        {
            _rawQuestion = rawQuestion;
            MainQuestion = mainQuestion;
            // The matcher passed in becomes the first entry; more can be added through the public
            // list.
            SubQuestions.Add(subQuestionMatcher);
        }

        public List<IQuestionMatcher> SubQuestions { get; } = new();

        public List<IQuestionnaireEntryBlueprint> QuestionBlueprints { get; } = new();

        public QuestionnaireRadioButton.Blueprint MainQuestion { get; }

        /// <summary>
        /// Appends in order; Build creates these after the main question, in the same order.
        /// </summary>
        internal void AddQuestionBlueprints(IEnumerable<IQuestionnaireEntryBlueprint> questions)
        {
            QuestionBlueprints.AddRange(questions);
        }

        public IQuestionnaireEntry Build(IQuestionnaireEntry parent)
        {
            var group = new QuestionnaireDiagnosticGroup(parent, _rawQuestion);
            // Deferring the events makes both additions raise a single entries-changed
            // notification when the deferral ends, rather than one for each Add call.
            using (group.DeferEvents())
            {
                group.Add(MainQuestion.Build(group));
                group.AddRange(QuestionBlueprints.Select(blueprint => blueprint.Build(group)));
            }

            return group;
        }
    }

    public QuestionnaireDiagnosticGroup(IQuestionnaireEntry parent, BasisFrage rawQuestion) : base(parent)
    {
        RawQuestion = rawQuestion;
    }

    public bool IsEditable => true;
    public BasisFrage RawQuestion { get; }
    public AnswerSource Source { get; set; }

    public void SetAnswerValue(string value)
    {
    }
}
