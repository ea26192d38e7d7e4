/*
 * Walks one Hw questionnaire through the core services on a TestDatabase, without the phone. It
 * chooses the questionnaire for client 7 and prepares view items from the raw questions and
 * answers. It then answers a text and a radio question, saves a draft, reopens it and completes
 * it. Open and Save repeat a page's steps, so the states New, Unfinished and Existing and the
 * stored transfer codes can be checked after each step.
 */
using BelviNix.Core.Enums;
using BelviNix.Core.Models;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using BelviNix.Core.Preparer;
using static BelviNix.Tests.QuestionData;

namespace BelviNix.Tests;

public class QuestionnaireJobTests
{
    [Fact]
    public async Task A_questionnaire_is_prepared_answered_saved_as_draft_and_completed()
    {
        using var db = new TestDatabase();
        var client = Client(7, "Muster");
        await db.Insert(client, Staff(3), Assessment(1, "First"));
        await db.Insert(HwQuestions());
        await db.Settings.SetStaffId(3);
        var service = db.Questionnaires;

        var selectable = (await service.LoadSelectableQuestionnaires(7)).Single(q => q.Type == QuestionnaireType.Hw);
        Assert.Equal(QuestionnaireState.New, selectable.State);
        // The parameter ties every save to client 7, the chosen questionnaire and assessment 1.
        var parameter = new QuestionnaireParameter().WithClient(client).WithQuestionnaire(selectable).WithAssessment(1);

        // Raw questions and client 7's answers are reloaded each time, so a reopen shows what Save
        // stored rather than objects held in memory.
        async Task<TallevioQuestionnaire> Open()
        {
            var raw = await service.LoadQuestionnaire(QuestionnaireType.Hw);
            var answers = await service.LoadAnswers(QuestionnaireType.Hw, 7);
            var questionnaire = await db.Preparers.Get((QuestionnaireType.Hw, selectable.Version))
                .Prepare(new QuestionnairePrepareParameter(raw, answers, client, () => { }, await db.Staff.GetCurrentStaff()));
            return questionnaire;
        }

        async Task Save(TallevioQuestionnaire questionnaire, bool complete)
        {
            var raw = await service.LoadQuestionnaire(QuestionnaireType.Hw);
            // PrepareRawAnswer is called on every saveable question before RawAnswer is read, so
            // each raw answer carries the edited value. The dictionary maps question id to answer.
            foreach (var question in questionnaire.Root.Iterate().OfType<ITallevioSaveableQuestion>()) question.PrepareRawAnswer();
            var answers = questionnaire.Root.Iterate().OfType<ITallevioSaveableQuestion>()
                .ToDictionary(q => q.RawQuestion.Id, q => q.RawAnswer);
            await service.SaveQuestionnaire(raw, new(answers), parameter, complete);
        }

        var questionnaire = await Open();
        Assert.Equal(2, questionnaire.PageCount);
        var firstPage = (QuestionnairePage)questionnaire.Root[0];
        // Questions are grouped into pages A and B by Bereich, and the header joins Bereich and
        // BereichBez: "A" and "Block A".
        Assert.Equal("A Block A", firstPage.HeaderString);
        Assert.IsType<SequentialHeader>(firstPage[0]);
        Assert.IsType<QuestionnaireTextOutput>(((QuestionnairePage)questionnaire.Root[1])[1]);

        questionnaire.Root.Iterate().OfType<QuestionnaireTextInput>().Single().Value = "walks alone";
        var radio = questionnaire.Root.Iterate().OfType<QuestionnaireRadioButton>().Single();
        // "Yes" is the second entry of "No;Yes", so the reopened radio gives the value "2".
        radio.SelectedItem = radio.Items.Single(i => i.Title == "Yes");
        await Save(questionnaire, complete: false);

        Assert.Equal(QuestionnaireState.Unfinished, (await service.LoadSelectableQuestionnaire(7, QuestionnaireType.Hw)).State);
        var drafts = await db.Database.GetAllAsync<RaiAbklaerungHw>();
        // A draft stores every answer with transfer code "2".
        Assert.All(drafts, a => Assert.Equal("2", a.Codtr));

        var reopened = await Open();
        Assert.Equal("walks alone", reopened.Root.Iterate().OfType<QuestionnaireTextInput>().Single().Value);
        Assert.Equal("2", reopened.Root.Iterate().OfType<QuestionnaireRadioButton>().Single().Value);

        await Save(reopened, complete: true);
        var completed = await db.Database.GetAllAsync<RaiAbklaerungHw>();
        // Completing keeps two answers, one for the text question and one for the radio question,
        // and marks both "4". The text output stores none.
        Assert.Equal(2, completed.Count);
        Assert.All(completed, a => Assert.Equal("4", a.Codtr));
        Assert.Equal(QuestionnaireState.Existing, (await service.LoadSelectableQuestionnaire(7, QuestionnaireType.Hw)).State);
    }
}
