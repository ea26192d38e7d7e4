/*
 * Pairs a questionnaire type with its derived state and version; the view model adds a display
 * title, and both of its properties are set only in its constructor.
 */
using BelviNix.Core.Enums;

namespace BelviNix.Core.Services.Questionnaire;

public class SelectableQuestionnaire
{
	public QuestionnaireType Type { get; set; }

	public QuestionnaireState State { get; set; }

	public int Version { get; set; }
}

public class SelectableQuestionnaireViewModel
{
	public SelectableQuestionnaire Questionnaire { get; }
	public string Title { get; }

	public SelectableQuestionnaireViewModel(
		SelectableQuestionnaire questionnaire,
		string title
	)
	{
		this.Questionnaire = questionnaire;
		this.Title = title;
	}
}
