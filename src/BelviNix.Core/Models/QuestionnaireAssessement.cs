/*
 * Id and title row filled by the assessment query's aliased columns.
 */
namespace BelviNix.Core.Models;

public class QuestionnaireAssessement
{
	public int Id { get; set; }

	public string Title { get; set; }
}
