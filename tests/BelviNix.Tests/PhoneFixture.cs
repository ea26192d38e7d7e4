using BelviNix.Core.Helpers;
using BelviNix.Core.Interfaces;
using Device;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using TALLEVIOMobile.Infrastructure.Interfaces;

// MAUI's statics (dispatcher, Essentials, the current application) are per process, so the tests
// run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelviNix.Tests;

/// <summary>
/// The phone with the app, started once for all tests of the Phone collection: MAUI allows one
/// app per process. Each test restarts the app over the rows it needs.
/// </summary>
public sealed class PhoneFixture : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory("belvinix-phone").FullName;

    public PhoneFixture()
    {
        Phone = Phone.Start(typeof(App).Assembly, _folder, "Google");
    }

    public Phone Phone { get; }

    public IServiceProvider Services => IPlatformApplication.Current!.Services;

    /// <summary>
    /// Closes the app, leaves the database with just the given rows and the settings empty but for
    /// the login state, and opens the app again; returns the screen.
    /// </summary>
    public Task<string> Restart(params object[] rows) => Restart(true, rows);

    public async Task<string> Restart(bool loggedIn, params object[] rows)
    {
        Phone.Close();
        Services.GetRequiredService<ILocalStorageService>().ClearStorage();
        await Services.GetRequiredService<ISettingsService>().SetIsLoggedIn(loggedIn);
        var database = Services.GetRequiredService<IDatabaseService>().GetConnection();
        foreach (var type in DataBaseHelper.GetAllModelTypes()) await database.DeleteAllAsync(await database.GetMappingAsync(type));
        foreach (var row in rows) await database.InsertOrReplaceAsync(row);
        return Phone.Launch();
    }

    public void Dispose() => Directory.Delete(_folder, true);
}

[CollectionDefinition(nameof(PhoneCollection))]
public class PhoneCollection : ICollectionFixture<PhoneFixture>
{
}
