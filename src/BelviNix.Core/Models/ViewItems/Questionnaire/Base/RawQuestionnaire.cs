using BelviNix.Core.Enums;
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

/// <summary>
/// The questions of one questionnaire as loaded from its table, in the order of the query.
/// </summary>
public class RawQuestionnaire
{
    public RawQuestionnaire(List<BasisFrage> questions, QuestionnaireType questionnaireType)
    {
        Questions = questions;
        QuestionnaireType = questionnaireType;
    }

    public IReadOnlyList<BasisFrage> Questions { get; }

    public QuestionnaireType QuestionnaireType { get; }
}
