using System.Net;
using System.Net.Sockets;
using BelviNix.Core.Exceptions;
using BelviNix.Core.Localization;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Database.User.Questionnaire;

namespace BelviNix.Tests;

public class SyncJobTests
{
    [Fact]
    public async Task Sync_uploads_completed_answers_downloads_saves_and_confirms()
    {
        await using var backend = await TestBackend.Start();
        await backend.LogIn();
        var db = backend.Db;

        await backend.Sync.RequestSynchronization();
        Assert.Equal(4, (await db.Database.GetAllAsync<Client>()).Count);
        Assert.Equal(3, (await db.Database.GetAllAsync<RaiHwFrage>()).Single(q => q.Id == 30).Version);

        // A completed answer for client 8, and a draft of client 7 whose local id equals that client number.
        await db.Insert(new RaiAbklaerungHw { Id = 1, Gid = Guid.NewGuid(), Frage_Id = 30, Version = 3, Assessment = 2, Patientennummer = 8, Wert = "4", Codtr = "4" },
            new RaiAbklaerungHw { Id = 8, Gid = Guid.NewGuid(), Frage_Id = 30, Version = 3, Assessment = 1, Patientennummer = 7, Wert = "1", Codtr = "2" });
        await backend.Sync.RequestSynchronization();

        var answers = await db.Database.GetAllAsync<RaiAbklaerungHw>();
        Assert.DoesNotContain(answers, a => a.Codtr == "4");
        var sent = Assert.Single(answers, a => a.Assessment == 2);
        Assert.Equal(("4", "1"), (sent.Wert, sent.Codtr));
        Assert.Contains(answers, a => a.Id == 8 && a.Codtr == "2");
        Assert.InRange(backend.Sync.ActiveSyncProgress.Value, 1, backend.Sync.ActiveSyncProgress.MaxValue);

        // Confirmed, so the next download holds only what changed since.
        Assert.Null((await backend.Network.Sync(default)).QuestionsHw);
    }

    [Fact]
    public async Task Network_failures_become_the_messages_to_show()
    {
        await using var backend = await TestBackend.Start();
        async Task Fails(string message, Func<Task> call) => Assert.Equal(message, (await Assert.ThrowsAsync<RaiNetworkException>(call)).Message);

        await Fails(AppResources.toast_companyunknown, () => backend.Network.GetBackendData("999"));
        backend.Network.Init(backend.Url);
        Assert.False((await backend.Network.CheckForStaff("4")).UserExists);
        Assert.True((await backend.Network.CheckForStaff("3")).UserExists);
        await Fails(AppResources.toast_loginunknown, () => backend.Network.Authenticate("3", "wrong"));
        await Fails(AppResources.error_unauthorized, () => backend.Network.Sync(default));

        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        backend.Network.Init($"http://127.0.0.1:{closedPort}");
        await Fails(AppResources.toast_noserverconnectionavailable, () => backend.Network.CheckForStaff("3"));
    }
}
