using BelviNix.Core.Enums;
using BelviNix.Core.Models.ViewItems.Questionnaire;

namespace BelviNix.Core.Preparer;

/// <summary>
/// Builds the questionnaire tree of one questionnaire from its questions and answers.
/// </summary>
public interface IQuestionnairePreparer : IPreparer<QuestionnairePrepareParameter, TallevioQuestionnaire>
{
}

/// <summary>
/// Chooses the preparer for a questionnaire type and version.
/// </summary>
public interface IQuestionnairePreparerFactory : IPreparerFactory<(QuestionnaireType Type, int Version), IQuestionnairePreparer>
{
}
