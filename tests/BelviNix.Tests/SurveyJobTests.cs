/*
 * Drives the survey page's view model against a seeded TestDatabase to check paging, grouped
 * questions, validation, draft saving and locked assessments. Database seeds the rows, and Open
 * builds the navigation parameter, applies it and then calls ViewAppearing. Kinds turns the
 * visible page into a short string of item kinds that the tests compare against.
 */
using CommunityToolkit.Mvvm.Input;
using BelviNix.Core.Enums;
using BelviNix.Core.Helpers;
using BelviNix.Core.Localization;
using BelviNix.Core.Models;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Models.ViewItems.Questionnaire.Items;
using BelviNix.Core.ViewModels;
using static BelviNix.Tests.QuestionData;

namespace BelviNix.Tests;

/// <summary>
/// The survey page's view model over the real services, opened with the parameter the modules page
/// hands on.
/// </summary>
public class SurveyJobTests
{
    /// <summary>
    /// Seeds client 7, staff 3, assessment 1 and the survey questions before any extra answers,
    /// then stores staff 3 in the settings so that saved answers have a staff member.
    /// </summary>
    private static async Task<TestDatabase> Database(params object[] answers)
    {
        var db = new TestDatabase();
        await db.Insert(Client(7, "Muster"), Staff(3), Assessment(1, "First"));
        await db.Insert(SurveyQuestions());
        await db.Insert(answers);
        await db.Settings.SetStaffId(3);
        return db;
    }

    /// <summary>
    /// Loads client 7's selectable questionnaire of the given type and wraps it with the client.
    /// The assessment delegate lets each test choose how the assessment is set, for example
    /// WithAssessment(1) or cleared and then locked. The parameter is applied under
    /// Routes.ParameterKey before ViewAppearing runs.
    /// </summary>
    private static async Task<SurveyViewModel> Open(TestDatabase db, QuestionnaireType type,
        Func<QuestionnaireParameter, QuestionnaireParameter> assessment)
    {
        var parameter = new QuestionnaireParameter().WithClient(Client(7, "Muster"))
            .WithQuestionnaire(await db.Questionnaires.LoadSelectableQuestionnaire(7, type));
        var viewModel = new SurveyViewModel(null, db.Questionnaires, null, db.Staff, db.Preparers);
        viewModel.ApplyQueryAttributes(new Dictionary<string, object> { [Routes.ParameterKey] = assessment(parameter) });
        await viewModel.ViewAppearing();
        return viewModel;
    }

    /// <summary>
    /// Drops headers and strips every "Questionnaire" from the type names, so
    /// QuestionnaireDateInput followed by QuestionnaireIntInput reads "DateInput IntInput".
    /// </summary>
    private static string Kinds(SurveyViewModel viewModel) => string.Join(" ", viewModel.CurrentQuestionnairePageItems
        .Where(item => item is not SequentialHeader).Select(item => item.GetType().Name.Replace("Questionnaire", "")));

    /// <summary>
    /// Each expected string holds the first page's kinds and the second page's kinds, separated by
    /// "|".
    /// </summary>
    [Theory]
    [InlineData(QuestionnaireType.Admin, "DateInput IntInput|SingleCheckbox FloatInput")]
    [InlineData(QuestionnaireType.Hw, "TextInput RadioButton|TextOutput IntInput")]
    [InlineData(QuestionnaireType.Mds, "TextInput RadioButton|RadioButton TextInput")]
    [InlineData(QuestionnaireType.Mh, "RadioAndTextInput RadioButton|RadioButton TextInput")]
    public async Task Each_questionnaire_opens_on_its_first_page_and_pages_through(QuestionnaireType type, string pages)
    {
        using var db = await Database();
        var viewModel = await Open(db, type, p => p.WithAssessment(1));
        var pager = viewModel.CurrentQuestionnairePager;
        Assert.Equal("Muster", viewModel.CurrentClient.Lastname);
        Assert.Equal(("1/2", false, AppResources.questionnaire_pager_next), (viewModel.CurrentPageTitle, pager.IsPreviousVisible, pager.NextTitle));
        var firstPage = Kinds(viewModel);

        // Casting to IAsyncRelayCommand lets the test await the page change before it reads the
        // new page.
        await ((IAsyncRelayCommand)pager.NextCommand).ExecuteAsync(null);
        Assert.Equal(pages, firstPage + "|" + Kinds(viewModel));
        Assert.Equal(("2/2", true, AppResources.questionnaire_pager_finish), (viewModel.CurrentPageTitle, pager.IsPreviousVisible, pager.NextTitle));
        // Picker titles are the page position followed by the block's letter and name, and the
        // source is indexed from zero.
        Assert.Equal("2/2 B Block B", viewModel.PagePickerSource[1].Title);

        // A swipe past the last page stays; the picker moves back.
        await viewModel.NextPressedCommand.ExecuteAsync(null);
        // NextPressedCommand on the last page leaves the title at "2/2" rather than wrapping or
        // finishing.
        Assert.Equal("2/2", viewModel.CurrentPageTitle);
        // TargetPageNumber is zero-based, so 0 selects "1/2" and the change takes effect without
        // awaiting.
        viewModel.TargetPageNumber = 0;
        Assert.Equal("1/2", viewModel.CurrentPageTitle);
    }

    [Fact]
    public async Task Groups_show_their_main_question_and_the_children_it_counts()
    {
        // A stored answer to question 14 carries two texts: Wert gives the first child and
        // Extension1 gives the second.
        using var db = await Database(new RaiAbklaerungHw
            { Id = 1, Gid = Guid.NewGuid(), Frage_Id = 14, Patientennummer = 7, Assessment = 1, Wert = "first", Extension1 = "second", Codtr = "2" });
        var hw = await Open(db, QuestionnaireType.Hw, p => p.WithAssessment(1));
        await hw.NextPressedCommand.ExecuteAsync(null);
        // Setting the group's count to "2" makes two child text inputs appear, filled in order
        // from Wert and Extension1.
        hw.CurrentQuestionnairePageItems.OfType<QuestionnaireIntInput>().Single().Value = "2";
        Assert.Equal(["first", "second"], hw.CurrentQuestionnairePageItems.OfType<QuestionnaireTextInput>().Select(text => text.Value));

        var mh = await Open(db, QuestionnaireType.Mh, p => p.WithAssessment(1));
        var count = mh.CurrentQuestionnairePageItems.OfType<QuestionnaireRadioButton>().Single();
        // Choosing "two" shows two child text inputs, and switching back to "one" leaves only the
        // O2a1 child.
        count.SelectedItem = count.Items.Single(item => item.Title == "two");
        Assert.Equal("RadioAndTextInput RadioButton TextInput TextInput", Kinds(mh));
        count.SelectedItem = count.Items.Single(item => item.Title == "one");
        Assert.Equal("O2a1", mh.CurrentQuestionnairePageItems.OfType<QuestionnaireTextInput>().Single().RawQuestion.Item);
    }

    [Fact]
    public async Task A_warning_does_not_keep_the_page_and_completing_checks_every_page()
    {
        // A birth date question has its own rule ahead of the plain date's.
        using var db = await Database(Question<RaiAdminFrage>(25, "A", 3, "BB51", 0, "date"));
        var viewModel = await Open(db, QuestionnaireType.Admin, p => p.WithAssessment(1));
        var scrolledTo = new List<int>();
        // Records the index of each scroll request, so the last entry shows where validation sent
        // the view.
        viewModel.OnScrollToItem += (_, e) => scrolledTo.Add(e.QuestionIndex);
        var number = viewModel.CurrentQuestionnairePageItems.OfType<QuestionnaireIntInput>().Single();
        var birthday = viewModel.CurrentQuestionnairePageItems.OfType<QuestionnaireDateInput>().Single(date => date.RawQuestion.Item == "BB51");

        // Twelve is a valid number and a ten-year-old birth date only raises the age warning, so
        // both produce warnings but the page still advances.
        number.Value = "12";
        birthday.Value = DateTime.Today.AddYears(-10);
        await viewModel.NextPressedCommand.ExecuteAsync(null);
        Assert.Equal("2/2", viewModel.CurrentPageTitle);
        Assert.NotNull(number.Warning);
        Assert.Equal(AppResources.questionnaire_admin_validation_bb5age, birthday.Warning?.Message);

        // "x" cannot be parsed, so Next goes back to page 1 and scrolls to the number's index.
        number.Value = "x";
        await ((IAsyncRelayCommand)viewModel.CurrentQuestionnairePager.NextCommand).ExecuteAsync(null);
        // Header, date, header, number.
        Assert.Equal(("1/2", 3), (viewModel.CurrentPageTitle, scrolledTo.Last()));
        Assert.NotNull(number.ParsedError);
    }

    [Fact]
    public async Task A_draft_saved_after_a_change_reopens_unfinished_with_the_answer()
    {
        using var db = await Database();
        var viewModel = await Open(db, QuestionnaireType.Hw, p => p.WithAssessment(1));
        // This change only starts a background save, so the test polls for the saved state
        // afterwards.
        viewModel.CurrentQuestionnairePageItems.OfType<QuestionnaireTextInput>().Single().Value = "walks alone";

        // Polls at most 50 times at 100 ms each, about five seconds, until the questionnaire
        // reports Unfinished.
        for (var i = 0; i < 50 && (await db.Questionnaires.LoadSelectableQuestionnaire(7, QuestionnaireType.Hw)).State != QuestionnaireState.Unfinished; i++)
        {
            await Task.Delay(100);
        }

        var reopened = await Open(db, QuestionnaireType.Hw, p => p.WithClearedAssessment().WithEditableAssessment());
        Assert.Equal("walks alone", reopened.CurrentQuestionnairePageItems.OfType<QuestionnaireTextInput>().Single().Value);
        // Every stored Hw row carries Codtr "2", the value the draft save writes here.
        Assert.All(await db.Database.GetAllAsync<RaiAbklaerungHw>(), answer => Assert.Equal("2", answer.Codtr));
    }

    [Fact]
    public async Task A_locked_assessment_is_shown_read_only_and_never_saved()
    {
        // The stored answer has Codtr "0" and a date, which is what the locked view shows.
        using var db = await Database(new RaiAbklaerungHw
            { Id = 1, Gid = Guid.NewGuid(), Frage_Id = 10, Patientennummer = 7, Assessment = 1, Datum = DateTime.Now, Wert = "locked", Codtr = "0" });
        var viewModel = await Open(db, QuestionnaireType.Hw, p => p.WithClearedAssessment().WithLockedAssessment());
        var text = viewModel.CurrentQuestionnairePageItems.OfType<QuestionnaireTextInput>().Single();
        Assert.Equal(("locked", false), (text.Value, text.IsEditable));

        var radio = viewModel.CurrentQuestionnairePageItems.OfType<QuestionnaireRadioButton>().Single();
        // Changing the selection and asking for a background save must leave the locked row
        // untouched.
        radio.SelectedItem = radio.Items[1];
        await viewModel.SaveOnBackground();
        // Waits one and a half save delays so that any delayed save would already have written.
        await Task.Delay(RaiConstants.Questionnaire.SaveDelay * 1.5);

        var row = Assert.Single(await db.Database.GetAllAsync<RaiAbklaerungHw>());
        Assert.Equal(("locked", "0"), (row.Wert, row.Codtr));
    }
}
