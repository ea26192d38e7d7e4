/*
 * Serves questionnaires per patient. It reports each active type's fill state and version, picks
 * which assessments may be offered, loads question definitions and stored answers, and saves
 * answers. Every read builds a fresh table mapping and query objects over the current database
 * connection. Saving first stamps and validates every answer. It then streams them into the
 * type-specific answer table through two batched writers: plain inserts for app-created rows,
 * which get newly numbered ids, and insert-or-replace for the rest.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TALLEVIOMobile.Infrastructure.Interfaces;
using BelviNix.Core.Enums;
using BelviNix.Core.Extensions;
using BelviNix.Core.Helpers;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Models;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Base;
using BelviNix.Core.Services.Base;
using BelviNix.Core.Services.Questionnaire.Queries;
using SQLite;

namespace BelviNix.Core.Services.Questionnaire;

public class QuestionnaireService :
	BaseMobileDataService,
	IQuestionnaireService
{
	private readonly IStaffDataProviderService _staffService;

	/// <summary>
	/// A new list is built on every read, so a caller that changes it affects no other caller;
	/// LoadSelectableQuestionnaires makes one load per element.
	/// </summary>
	public List<QuestionnaireType> ActiveQuestionnaireTypes =>
		new()
		{
			QuestionnaireType.Admin,
			QuestionnaireType.Hw,
			QuestionnaireType.Mds,
			QuestionnaireType.Mh,
		};

	public QuestionnaireService(
		ISettingsService settingsService,
		IStaffDataProviderService staffService,
		IDatabaseService databaseService,
		ITallevioCrashlyticsService tallevioCrashlyticsService
	) :
		base(settingsService, databaseService, tallevioCrashlyticsService)
	{
		_staffService = staffService;
	}

	public async Task<List<QuestionnaireAssessement>> GetAssessments(long patientId, QuestionnaireType questionnaireType)
	{
		return await GetAssessmentsInternal(patientId, questionnaireType)
					   .AnyContext();
	}

	private async Task<List<QuestionnaireAssessement>> GetAssessmentsInternal(long patientId, QuestionnaireType questionnaireType)
	{
		var connection = GetCurrentDatabaseConnection();

		var questionnaireMapping = new QuestionnaireTableMapping();
		await questionnaireMapping.Initialize(connection, questionnaireType);

		var questionnaireFilledStateQuery = new QuestionnaireFilledStateQuery(questionnaireMapping, patientId);
		var filledStateResult = await questionnaireFilledStateQuery
										.Execute(connection)
										.AnyContext();


		// With no existing answers only the assessment with id 1 is offered; once answers exist,
		// that one is excluded and all others are returned.
		var assessmentsQuery = new QuestionnaireAssessementQuery(!filledStateResult.Existing);
		return await assessmentsQuery.Execute(connection)
									 .AnyContext();
	}

	public async Task<List<SelectableQuestionnaire>> LoadSelectableQuestionnaires(long patientId)
	{
		var tasks = ActiveQuestionnaireTypes
							.Select(type => LoadSelectableQuestionnaireInternal(patientId, type));

		// Task.WhenAll keeps the input order, so results line up with ActiveQuestionnaireTypes,
		// and one failing load fails the whole call.
		return (await Task.WhenAll(tasks)).ToList();
	}

	public async Task<SelectableQuestionnaire> LoadSelectableQuestionnaire(long patientId, QuestionnaireType questionnaireType)
	{
		return await LoadSelectableQuestionnaireInternal(patientId, questionnaireType)
					   .AnyContext();
	}

	private async Task<SelectableQuestionnaire> LoadSelectableQuestionnaireInternal(long patientId, QuestionnaireType questionnaireType)
	{
		var connection = GetCurrentDatabaseConnection();

		var questionnaireMapping = new QuestionnaireTableMapping();
		await questionnaireMapping.Initialize(connection, questionnaireType);

		var filledStateQuery = new QuestionnaireFilledStateQuery(questionnaireMapping, patientId);
		var filledState = await filledStateQuery.Execute(connection);

		var questionnaireVersionQuery = new QuestionnaireFetchVersionQuery(questionnaireType);
		var version = await questionnaireVersionQuery.Execute(connection);

		// The order sets precedence: a questionnaire that does not exist is New whatever the other
		// flags say, and Editing wins over Locked. For example, Existing, Editing and Locked all
		// true gives Unfinished.
		QuestionnaireState state;
		if (!filledState.Existing)
		{
			state = QuestionnaireState.New;
		}
		else if (filledState.Editing)
		{
			state = QuestionnaireState.Unfinished;
		}
		else if (filledState.Locked)
		{
			state = QuestionnaireState.Locked;
		}
		else
		{
			state = QuestionnaireState.Existing;
		}

		return new SelectableQuestionnaire
		{
			State = state,
			Type = questionnaireType,
			Version = version
		};
	}

	/// <summary>
	///     Load questionaire from Database -> Table: Questionnaire (based on given questionnaireType)
	/// </summary>
	public async Task<RawQuestionnaire> LoadQuestionnaire(QuestionnaireType questionnaireType)
	{
		var items = await LoadQuestionnaireInternal(questionnaireType);

		return new RawQuestionnaire(items, questionnaireType);
	}

	private Task<List<BasisFrage>> LoadQuestionnaireInternal(QuestionnaireType questionnaireType)
	{
		var connection = GetCurrentDatabaseConnection();

		var query = new QuestionnaireFetchQuery(questionnaireType);
		return query.Execute(connection);
	}

	/// <summary>
	///     Load filled Questionaire from Database (based on patientId + given questionnaireType)
	/// </summary>
	public async Task<RawQuestionnaireAnswers> LoadAnswers(
		QuestionnaireType questionnaireType,
		long patientId)
	{
		return await LoadAnswersInternal(questionnaireType, patientId)
					   .AnyContext();
	}

	private Task<RawQuestionnaireAnswers> LoadAnswersInternal(QuestionnaireType questionnaireType, long patientId)
	{
		var connection = GetCurrentDatabaseConnection();

		var query = new QuestionnaireFetchAnswersQuery(questionnaireType, patientId);

		return query.Execute(connection);
	}

	/// <summary>
	///     Load filled Questionaire from Database (based on patientId + given questionnaireType) which are locked
	/// </summary>
	public async Task<RawQuestionnaireAnswers> LoadLockedAbklaerungen(QuestionnaireType questionnaireType, long patientId)
	{
		return await LoadLockedAbklaerungenInternal(questionnaireType, patientId)
					   .AnyContext();
	}

	private Task<RawQuestionnaireAnswers> LoadLockedAbklaerungenInternal(QuestionnaireType questionnaireType, long patientId)
	{
		var connection = GetCurrentDatabaseConnection();

		var query = new QuestionnaireFetchLockedAnswersQuery(questionnaireType, patientId);

		return query.Execute(connection);
	}

	/// <summary>
	///     Save Questionnaire Answers Into Database-> Table: Abklaerung (based on patientId + given questionnaireType)
	///     !!! Can throw Exception -> from within the database !!!
	/// </summary>
	public async Task SaveQuestionnaire(RawQuestionnaire questionnaire,
		RawQuestionnaireAnswers answers,
		QuestionnaireParameter parameter,
		bool doComplete)
	{
		var connection = GetCurrentDatabaseConnection();
		// Without a connection the call returns with nothing saved and no error.
		if (connection != null)
		{
			// Taken once, so every answer in one save carries the same timestamp.
			var now = DateTime.Now;

			var staff = await _staffService.GetCurrentStaff();

			// PrepareAnswerForSaving contains no await, so each call runs to completion here. If
			// validation throws, awaiting WhenAll rethrows and nothing is written.
			await Task
				  .WhenAll(answers.AllAnswers.Values.Select(answer =>
					  PrepareAnswerForSaving(answer, parameter, now, doComplete, staff)));

			await SaveQuestionnaireInternal(connection, answers.AllAnswers.Values, parameter.QuestionnaireType)
				.AnyContext();
		}
	}

	private async Task PrepareAnswerForSaving(BasisAbklaerung answer, QuestionnaireParameter parameter, DateTime now, bool doComplete, Models.Database.Staff staff)
	{
		// Datum and Aendat are refreshed on every save, while Erdat keeps the time of the first
		// save.
		answer.Datum = now;
		answer.Aendat = now;
		answer.Erdat ??= now;
		// doComplete picks the transfer code: completed answers are marked ready to sync, and all
		// others stay in editing.
		answer.Codtr = doComplete
			? TransferCode.Questionnaire.COMPLETE_AND_READY_TO_SYNC
			: TransferCode.Questionnaire.EDITING;
		answer.Patientennummer = parameter.PatientId;
		// Without a current staff, Aenid keeps its previous value, so validation passes only if an
		// earlier save set it.
		if (staff != null)
		{
			answer.Aenid = staff.Id;
		}

		// Without an assessment id, the answer keeps its stored Assessment, which ValidateAnswer
		// requires to be set.
		if (parameter.AssessementId.HasValue)
		{
			answer.Assessment = parameter.AssessementId;
		}

		ValidateAnswer(answer);
	}

	private static void ValidateAnswer(BasisAbklaerung answer)
	{
		SimpleContracts.Requires(answer.Assessment.HasValue, $"No Assessment set on answer!");
		SimpleContracts.Requires(answer.Patientennummer != default, $"No Patient set on answer!");
		SimpleContracts.Requires(answer.Aenid != 0, $"No StaffId set on answer!");
	}

	private async Task SaveQuestionnaireInternal(
		SQLiteAsyncConnection c,
		IReadOnlyCollection<BasisAbklaerung> allAnswers,
		QuestionnaireType questionnaireType)
	{
		// The answer table depends on the questionnaire type, and both writers map to that type
		// rather than to BasisAbklaerung.
		Type commandQueryType = QuestionnaireTableMapping.GetQuestionnaireAnswersDatabaseType(questionnaireType);

		// Each writer executes a batch as soon as its rows fill the 999-parameter default, so Push
		// may already write to the database.
		var inserter = new SqlStreamedInsert<BasisAbklaerung>(c, InsertType.Insert, commandQueryType);
		var insertOrReplacer =
			new SqlStreamedInsert<BasisAbklaerung>(c, InsertType.InsertOrReplace, commandQueryType);


		// Example: a counter of 120 and two app-created answers give ids 121 and 122, and 122 is
		// written back at the end.
		var idCounter = await CurrentSettingsService.GetAbklaerungsIdCounter()
												   .AnyContext();
		// The Gid check comes first, so an answer with an empty Gid goes through insert-or-replace
		// and gets no new id, even when its Id is GeneralAppID.
		foreach (var answer in allAnswers)
		{
			// die answer hat keine GID -> updaten
			if (answer.Gid == Guid.Empty)
			{
				await insertOrReplacer.Push(answer)
									  .AnyContext();
			}
			// noch nie auf dem server gewesen -> immer insert
			else if (answer.Id == BasisAbklaerung.GeneralAppID)
			{
				// The pre-increment makes the first new id one above the loaded counter.
				answer.Id = ++idCounter;
				await inserter.Push(answer)
							  .AnyContext();
			}
			// answer snd befinden sich schon auf dem server -> update
			else
			{
				await insertOrReplacer.Push(answer)
									  .AnyContext();
			}
		}

		//Flush Questionnaires aktive
		await inserter.Flush()
					  .AnyContext();
		// Push writes only full batches, so both flushes are needed to write the remaining rows
		// before the counter is stored.
		await insertOrReplacer.Flush()
							  .AnyContext();

		// Runs only after both flushes succeed, so a failing write leaves the stored counter
		// unchanged.
		await CurrentSettingsService.SetLastAbklaerungsCounter(idCounter).AnyContext();
	}
}
