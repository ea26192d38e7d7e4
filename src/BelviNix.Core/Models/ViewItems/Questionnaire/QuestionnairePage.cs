/*
 * A questionnaire group with a block header. It passes answer changes from its children on to a
 * single handler field. Its nested blueprint stores the header and the child blueprints, and
 * creates the page when the group is built.
 */
using System.ComponentModel;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;

namespace BelviNix.Core.Models.ViewItems.Questionnaire;

public class QuestionnairePage : QuestionnaireGroup
{
    public BlockHeader Header { get; }
    public string HeaderString => Header.HeaderString;
    /// <summary>
    /// This is a public delegate field, not an event. Any holder can replace it outright, and when
    /// it is null, changes are dropped without error.
    /// </summary>
    public EventHandler<PropertyChangedEventArgs> OnChildrenAnswerChanged;
    public QuestionnairePage(BlockHeader header, IQuestionnaireEntry parent) : base(parent)
    {
        Header = header;
    }

    public override void OnAnswerChanged(object sender, PropertyChangedEventArgs e)
    {
        OnChildrenAnswerChanged?.Invoke(sender, e);
    }

    public class Blueprint : QuestionnaireGroupBlueprint
    {
        public Blueprint(IEnumerable<IQuestionnaireEntryBlueprint> questions = null) :
            base(null)
        {
            if (questions != null) AddRange(questions);
        }

        /// <summary>
        /// Header is read only when BuildGroup runs, so it must be set before building. If it is
        /// left null, the page's HeaderString throws when read.
        /// </summary>
        public BlockHeader Header { get; set; }

        protected override QuestionnaireGroup BuildGroup(IQuestionnaireEntry parent)
        {
            return new QuestionnairePage(Header, parent);
        }
    }
}
