using BelviNix.Backend;
using BelviNix.Core.Helpers;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database.User.Questionnaire;
using BelviNix.Core.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Mopups.Pages;
using TALLEVIOMobile.Infrastructure.Interfaces;
using static BelviNix.Tests.QuestionData;

namespace BelviNix.Tests;

/// <summary>
/// Login, sync and logout through the app, against the server stand-in on a loopback port.
/// </summary>
[Collection(nameof(PhoneCollection))]
public class AccountJobTests(PhoneFixture fixture)
{
    /// <summary>
    /// The address is read from backend.Urls only after StartAsync, once the server has bound it.
    /// It is stored under RaiNetworkDataService's variable name before the test makes the app send
    /// any request.
    /// </summary>
    private static async Task<WebApplication> StartBackend()
    {
        var backend = BackendServer.Build(0, Path.Combine(AppContext.BaseDirectory, "backend-data.json"));
        await backend.StartAsync();
        Environment.SetEnvironmentVariable(RaiNetworkDataService.InfoBackendUrlVariable, backend.Urls.First());
        return backend;
    }

    /// <summary>
    /// On the login page, fields 1 to 3 take the company, user and password, and control 4 is the
    /// login button. The defaults are an account the backend data accepts. The method returns the
    /// screen shown after the tap.
    /// </summary>
    private string LogIn(string companyId = "1001", string userId = "3", string password = "eva-3")
    {
        fixture.Phone.Send("type 1 " + companyId);
        fixture.Phone.Send("type 2 " + userId);
        fixture.Phone.Send("type 3 " + password);
        return fixture.Phone.Send("tap 4");
    }

    [Fact]
    public async Task The_login_leads_to_the_client_list_where_the_app_starts_from_then_on()
    {
        // With await using, the server is stopped and disposed when the test ends, so the next
        // test's StartAsync starts a fresh one.
        await using var backend = await StartBackend();
        // After one successful login, closing and relaunching lands on the client list, which
        // shows that the logged-in state survives an app restart.
        Assert.Contains("== Login ==", await fixture.Restart(loggedIn: false));

        Assert.Contains("== Client Data ==", LogIn());
        fixture.Phone.Close();
        Assert.Contains("== Client Data ==", fixture.Phone.Launch());
    }

    [Theory]
    [InlineData("1001", "4", "eva-3", nameof(AppResources.toast_staffunknown))]
    [InlineData("1001", "3", "wrong", nameof(AppResources.toast_loginunknown))]
    [InlineData("999", "3", "eva-3", nameof(AppResources.toast_companyunknown))]
    [InlineData("", "3", "eva-3", nameof(AppResources.login_company_id_required))]
    [InlineData("1001", "", "eva-3", nameof(AppResources.login_username_required))]
    [InlineData("1001", "3", "", nameof(AppResources.login_password_required))]
    public async Task A_refused_login_stays_on_the_login_page_with_its_message(string companyId, string userId, string password, string message)
    {
        // Each row changes one field of the working login: an unknown staff number, a wrong
        // password or an unknown company gets its own toast, and an empty field gets its required
        // message.
        await using var backend = await StartBackend();
        await fixture.Restart(loggedIn: false);

        var screen = LogIn(companyId, userId, password);
        // The expected text is looked up by resource name in the current culture, so the check
        // holds whatever language the resources resolve to.
        Assert.Contains("[toast] " + AppResources.ResourceManager.GetString(message), screen);
        Assert.Contains("== Login ==", screen);
    }

    [Fact]
    public async Task Update_sends_the_completed_answers_and_fills_the_list_from_the_server()
    {
        await using var backend = await StartBackend();
        // A locally completed answer with transfer code "4" must be sent to the server by the
        // update.
        var completed = new RaiAbklaerungHw { Id = 1, Gid = Guid.NewGuid(), Frage_Id = 30, Version = 3, Assessment = 2, Patientennummer = 8, Wert = "4", Codtr = "4" };
        await fixture.Restart(loggedIn: false, completed);
        LogIn();

        // Tap 2 is Update. Afterwards the list shows the client from the server, and the server's
        // data holds the sent answer under the same Gid.
        Assert.Contains("Muster, Anna", fixture.Phone.Send("tap 2"));
        Assert.Contains(backend.Services.GetRequiredService<ServerData>().AnswersHw, answer => answer.Gid == completed.Gid);
        // Cleaned locally, then downloaded again as the server's completed answer.
        var answers = await fixture.Services.GetRequiredService<IDatabaseService>().GetAllAsync<RaiAbklaerungHw>();
        // Single also fails if the Gid appears twice, so the downloaded answer replaced the local
        // row rather than sitting beside it.
        Assert.Equal("1", Assert.Single(answers, answer => answer.Gid == completed.Gid).Codtr);
        Assert.DoesNotContain(answers, answer => answer.Codtr == "4");
    }

    [Fact]
    public async Task A_failed_update_closes_the_loading_popup_and_shows_its_message()
    {
        // There is no await using here, because the server is disposed midway through the test to
        // cut the connection.
        var backend = await StartBackend();
        await fixture.Restart(loggedIn: false);
        LogIn();

        // A stale token makes the server refuse the update as unauthorized, and the loading popup
        // must already be closed when that toast shows.
        await fixture.Services.GetRequiredService<ISettingsService>().SetAccessToken("stale");
        var screen = fixture.Phone.Send("tap 2");
        Assert.Contains("[toast] " + AppResources.error_unauthorized, screen);
        Assert.DoesNotContain("-- popup --", screen);

        // With the server stopped, the same tap cannot connect and shows the no-connection toast
        // instead.
        await backend.DisposeAsync();
        Assert.Contains("[toast] " + AppResources.toast_noserverconnectionavailable, fixture.Phone.Send("tap 2"));
    }

    [Theory]
    [InlineData("samsung", true)]
    [InlineData("Xiaomi", true)]
    [InlineData("Google", false)]
    public async Task Update_advises_the_battery_settings_once_on_samsung_and_xiaomi_phones_then_shows_the_progress(string manufacturer, bool advised)
    {
        await using var backend = await StartBackend();
        var popups = new List<string>();
        // Records the first label's text of each popup page as it appears, which gives the order
        // of all popups across both updates.
        void Shown(object sender, Page page)
        {
            if (page is PopupPage) popups.Add(page.GetVisualTreeDescendants().OfType<Label>().First().Text);
        }

        // Restored to "Google", the fixture's start value, in finally so that later tests see the
        // usual phone.
        Android.OS.Build.Manufacturer = manufacturer;
        Application.Current!.PageAppearing += Shown;
        try
        {
            await fixture.Restart(loggedIn: false);
            LogIn();
            var screen = fixture.Phone.Send("tap 2");
            // On an advised phone the first update stops at the battery popup. Tap 1 there opens
            // the settings activity and lets the update go on to the list.
            if (advised) screen = fixture.Phone.Send("tap 1");
            Assert.Contains("Muster, Anna", screen);
            Assert.Equal(advised, screen.Contains("[activity] android.settings.IGNORE_BATTERY_OPTIMIZATION_SETTINGS"));
            // A second update on the same run must not advise again.
            fixture.Phone.Send("tap 2");

            string[] sync = [AppResources.dialog_loading, AppResources.sync_message_download, AppResources.sync_message_saving];
            // For samsung the list is battery_settings_title followed by loading, download and
            // saving twice. For Google it is the same list without the first entry.
            Assert.Equal([.. advised ? [AppResources.battery_settings_title] : Array.Empty<string>(), .. sync, .. sync], popups);
        }
        finally
        {
            Application.Current!.PageAppearing -= Shown;
            Android.OS.Build.Manufacturer = "Google";
        }
    }

    [Fact]
    public async Task Logout_asks_then_clears_the_settings_and_the_local_data_and_shows_the_login()
    {
        // Restart with rows only keeps the logged-in default, so the client list shows without a
        // login.
        await fixture.Restart(Client(7, "Muster"), Staff(3));
        fixture.Phone.WaitFor(screen => screen.Contains("Muster"));

        // Tap 3 is Logout and asks first. Tap 2 in that alert cancels back to the list; after
        // asking again, tap 1 confirms.
        Assert.Contains(AppResources.logout_warning_message, fixture.Phone.Send("tap 3"));
        Assert.Contains("Muster, Anna", fixture.Phone.Send("tap 2"));
        fixture.Phone.Send("tap 3");
        Assert.Contains("== Login ==", fixture.Phone.Send("tap 1"));

        Assert.False(await fixture.Services.GetRequiredService<ISettingsService>().GetIsLoggedIn());
        var database = fixture.Services.GetRequiredService<IDatabaseService>();
        // Every model table must be empty, counted with raw SQL on the table name taken from each
        // type's mapping.
        foreach (var type in DataBaseHelper.GetAllModelTypes())
            Assert.Equal(0, await database.GetConnection().ExecuteScalarAsync<int>($"select count(*) from {(await database.GetMapping(type)).TableName}"));
    }
}
