/*
 * Drives the client list page on the phone: the list built from the rows the fixture inserts, the
 * last-name search, and the double back tap that ends the app.
 */
using static BelviNix.Tests.QuestionData;

namespace BelviNix.Tests;

[Collection(nameof(PhoneCollection))]
public class ClientListTests(PhoneFixture fixture)
{
    [Fact]
    public async Task The_app_starts_through_its_activity_and_shows_the_clients()
    {
        await fixture.Restart();
        // The list fills after launch, so the test waits for the expected text instead of reading
        // the first screen.
        Assert.Contains("No entries.", fixture.Phone.WaitFor(screen => screen.Contains("No entries.")));

        await fixture.Restart(Client(7, "Muster"), Client(8, "Keller", "Beat"));
        var screen = fixture.Phone.WaitFor(s => s.Contains("Muster"));

        // Clients are sorted by last name, so Keller comes before Muster, and each is shown as
        // "Last, First | patient id". {1} marks an entry field and [n] a tappable control.
        Assert.Equal("""
            == Client Data ==
            {1} Search: 
            [2] Update
            [3] Logout
            --
            [4] Keller, Beat | 8
            [5] Muster, Anna | 7

            """, screen, ignoreLineEndingDifferences: true);
    }

    [Fact]
    public async Task The_search_narrows_the_list_to_last_names_starting_with_the_text()
    {
        await fixture.Restart(Client(7, "Muster"), Client(8, "Meier"), Client(9, "Keller"));

        // "me" matches Meier from the start of the last name despite the capital M. Typing an
        // empty search afterwards brings back every client.
        fixture.Phone.Send("type 1 me");
        var screen = fixture.Phone.WaitFor(s => !s.Contains("Muster"));
        Assert.Contains("Meier, Anna", screen);
        Assert.DoesNotContain("Muster", screen);
        Assert.DoesNotContain("Keller", screen);

        fixture.Phone.Send("type 1 ");
        Assert.Contains("Muster, Anna", fixture.Phone.WaitFor(s => s.Contains("Muster")));
    }

    [Fact]
    public async Task Back_asks_for_a_second_tap_and_a_second_tap_within_one_and_a_half_seconds_ends_the_app()
    {
        await fixture.Restart();

        Assert.Contains("[toast] Tap again to Exit", fixture.Phone.Send("back"));
        // Waiting 1.6 s passes the 1.5 s window, so the next back only asks again, and the back
        // right after it ends the app.
        Thread.Sleep(1600);
        fixture.Phone.Send("back");
        Assert.True(fixture.Phone.IsAppRunning);

        fixture.Phone.Send("back");
        Assert.False(fixture.Phone.IsAppRunning);
    }
}
