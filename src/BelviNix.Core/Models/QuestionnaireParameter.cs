/*
 * Carries the patient, questionnaire and assessment choices between questionnaire steps, with
 * fluent setters that change and return the same instance for chaining. The client and the
 * questionnaire are either loaded lazily through the given service and cached, or injected with
 * WithClient and WithQuestionnaire, which also copy their ids into the matching properties.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Services.Questionnaire;

namespace BelviNix.Core.Models;

public class QuestionnaireParameter
{
	private Client _client;
	private SelectableQuestionnaire _questionnaire;

	public int PatientId { get; set; }

	public int? AssessementId { get; set; }

	public QuestionnaireType QuestionnaireType { get; set; }

	public int QuestionnaireVersion { get; set; }

	public bool LockedAssesment { get; set; }

	/// <summary>
	/// Loads by PatientId only while nothing is cached, so changing PatientId after the first load
	/// does not reload the client.
	/// </summary>
	public async Task<Client> GetClient(IClientDataProviderService service)
	{
		return _client ??= await service.GetClientById(PatientId).AnyContext();
	}

	/// <summary>
	/// Keeps PatientId in line with the cached client; a null client throws when its PatientId is
	/// read.
	/// </summary>
	public QuestionnaireParameter WithClient(Client client)
	{
		_client = client;
		this.PatientId = client.PatientId;
		return this;
	}

	/// <summary>
	/// Cached like GetClient, so a later change to PatientId or QuestionnaireType does not refresh
	/// it.
	/// </summary>
	public async Task<SelectableQuestionnaire> GetQuestionnaire(IQuestionnaireService service)
	{
		return _questionnaire ??= await service.LoadSelectableQuestionnaire(PatientId, QuestionnaireType)
											   .AnyContext();
	}

	public QuestionnaireParameter WithQuestionnaire(SelectableQuestionnaire questionnaire)
	{
		_questionnaire = questionnaire;

		QuestionnaireType    = questionnaire.Type;
		QuestionnaireVersion = questionnaire.Version;
		return this;
	}

	public QuestionnaireParameter WithAssessment(int assessmentId)
	{
		this.AssessementId = assessmentId;
		return this;
	}

	public QuestionnaireParameter WithClearedAssessment()
	{
		this.AssessementId = null;
		return this;
	}

	public QuestionnaireParameter WithLockedAssessment()
	{
		this.LockedAssesment = true;
		return this;
	}

	public QuestionnaireParameter WithEditableAssessment()
	{
		this.LockedAssesment = false;
		return this;
	}
}
