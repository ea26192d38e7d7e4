using BelviNix.Core.Helpers;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database.User.Questionnaire;
using Microsoft.Extensions.DependencyInjection;
using TALLEVIOMobile.Infrastructure.Interfaces;
using static BelviNix.Tests.QuestionData;

namespace BelviNix.Tests;

/// <summary>
/// A client's modules, the choice of assessment and the survey page on the phone.
/// </summary>
[Collection(nameof(PhoneCollection))]
public class SurveyPageTests(PhoneFixture fixture)
{
    /// <summary>
    /// The app over client 7 with the survey questions and the given answers, logged in as staff 3;
    /// returns the client's modules.
    /// </summary>
    private async Task<string> OpenModules(params object[] answers)
    {
        await fixture.Restart([Client(7, "Muster"), Staff(3), Assessment(1, "First"), Assessment(2, "Follow-up"), ..SurveyQuestions(), ..answers]);
        await fixture.Services.GetRequiredService<ISettingsService>().SetStaffId(3);
        fixture.Phone.WaitFor(screen => screen.Contains("Muster"));
        return fixture.Phone.Send("tap 4");
    }

    /// <summary>
    /// Back on an inner page goes back at once, without asking for a second tap.
    /// </summary>
    private string Back()
    {
        var screen = fixture.Phone.Send("back");
        Assert.DoesNotContain("Tap again to Exit", screen);
        return screen;
    }

    private Task<List<T>> Rows<T>() where T : new() =>
        fixture.Services.GetRequiredService<IDatabaseService>().GetConnection().Table<T>().ToListAsync();

    [Fact]
    public async Task The_modules_show_their_state_and_open_the_assessment_choice_or_the_survey()
    {
        var modules = await OpenModules(Answer<RaiAbklaerungHw>(1, 10, "draft", "2"),
            Answer<RaiAbklaerungMds>(2, 30, "locked", "0"), Answer<RaiAbklaerungMh>(3, 40, "1", "1"));
        Assert.StartsWith("""
            == Muster, Anna ==
            --
            [1] General Admin
            [2] RAI | icon F1A7D
            [3] General MDS | icon F012C
            [4] RAI home care | icon F012C

            """.ReplaceLineEndings(), modules);

        // An assessed module offers the follow-ups, a new one the first assessment, which opens
        // the survey; showing its date saves no draft.
        Assert.Matches(@"--\r?\n\[1\] Follow-up\r?\n(\[toast|$)", fixture.Phone.Send("tap 4"));
        Back();
        Assert.Matches(@"--\r?\n\[1\] First\r?\n(\[toast|$)", fixture.Phone.Send("tap 1"));
        Assert.Contains("Admin\n--\nA Block A\n1\nQuestion AA1 (AA1)", fixture.Phone.Send("tap 1").ReplaceLineEndings("\n"));
        await Task.Delay(RaiConstants.Questionnaire.SaveDelay * 1.5);
        Assert.Contains("[1] General Admin\n", Back().ReplaceLineEndings("\n"));

        // A draft opens to go on with it, a locked assessment read-only.
        Assert.Contains("{1} : draft", fixture.Phone.Send("tap 2"));
        Back();
        Assert.Contains("\nDescription M1: locked", fixture.Phone.Send("tap 3"));
    }

    [Fact]
    public async Task A_bad_number_keeps_the_page_and_save_and_close_asks_saves_completed_and_returns()
    {
        await OpenModules();
        fixture.Phone.Send("tap 1");
        fixture.Phone.Send("tap 1");
        fixture.Phone.Send("type 1 1938-04-12");
        fixture.Phone.Send("type 2 x");
        var page = fixture.Phone.Send("tap 4").ReplaceLineEndings("\n");
        Assert.Contains("(scrolled here)\nQuestion AA2\nDescription AA2\n{2} : x\n" + AppResources.questionnaire_validation_novalue, page);
        Assert.Contains("[3] 1/2", page);

        fixture.Phone.Send("type 2 5");
        fixture.Phone.Send("tap 4");
        fixture.Phone.Send("tap 1");
        fixture.Phone.Send("type 2 36.6");
        var alert = fixture.Phone.Send("tap 5");
        Assert.Contains($"-- alert: {AppResources.dialog_save_title} --\n{AppResources.dialog_AreYouSureToSave}\n[1] {AppResources.dialog_yes}", alert.ReplaceLineEndings("\n"));

        Assert.Contains("[1] General Admin | icon F012C", fixture.Phone.Send("tap 1"));
        // No draft save still waiting turns them back into a draft.
        await Task.Delay(RaiConstants.Questionnaire.SaveDelay * 1.5);
        var upload = (await fixture.Services.GetRequiredService<IRaiDataService>().GetDataToSend()).AnswersAdmin;
        Assert.Equal(["12.4.1938 00:00", "5", "1", "36.6"], upload.OrderBy(answer => answer.Frage_Id).Select(answer => answer.Wert));
    }

    [Fact]
    public async Task The_page_number_offers_the_pages_and_moves_to_the_chosen_one()
    {
        await OpenModules(Question<RaiAdminFrage>(24, "C", 1, "CC1", 0));
        fixture.Phone.Send("tap 1");
        fixture.Phone.Send("tap 1");
        fixture.Phone.Send("type 2 x");
        Assert.Contains($"-- alert: {AppResources.select_page_number} --\n[1] 1/3 A Block A\n[2] 2/3 B Block B\n[3] 3/3 C Block C\n[4] Cancel\n",
            fixture.Phone.Send("tap 3").ReplaceLineEndings("\n"));
        // A page with an error stays.
        Assert.Contains("--\nA Block A\n", fixture.Phone.Send("tap 3").ReplaceLineEndings("\n"));
        fixture.Phone.Send("type 2 5");
        fixture.Phone.Send("tap 3");
        Assert.Contains("--\nC Block C\n", fixture.Phone.Send("tap 3").ReplaceLineEndings("\n"));
        fixture.Phone.Send("tap 3");
        Assert.Contains("--\nA Block A\n", fixture.Phone.Send("tap 1").ReplaceLineEndings("\n"));
    }

    [Fact]
    public async Task Typing_choosing_and_deleting_reach_the_answers_and_stop_saves_the_draft()
    {
        await OpenModules();
        fixture.Phone.Send("tap 3");
        fixture.Phone.Send("tap 1");
        Assert.Contains("{1} Description M1: walks\n5/500", fixture.Phone.Send("type 1 walks").ReplaceLineEndings("\n"));
        fixture.Phone.Send("tap 3");
        Assert.Contains("(2) ( ) x\n(3) ( ) y\n(4) ( ) z", fixture.Phone.Send("tap 5").ReplaceLineEndings("\n"));
        fixture.Phone.Send("tap 4");

        fixture.Phone.Send("stop");
        // Every answer of the questionnaire is saved, answered or not.
        Assert.Equal(["walks", "3", null], (await Rows<RaiAbklaerungMds>()).Where(row => row.Codtr == "2").OrderBy(row => row.Frage_Id).Select(row => row.Wert));
        Assert.Contains("[3] General MDS | icon F1A7D", Back());
    }
}
