/*
 * Three flags that QuestionnaireService turns into a QuestionnaireState.
 */
namespace BelviNix.Core.Services.Questionnaire;

public class QuestionnaireFilledStateProjection
{
	public bool Editing { get; set; }

	public bool Existing { get; set; }

	public bool Locked { get; set; }
}
