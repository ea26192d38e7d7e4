/*
 * Builds the app's core services over a new temporary folder holding a SQLite file and a settings
 * file, with one crash reporting instance shared by all of them. Insert writes rows with their own
 * keys, and Dispose closes the connection and deletes the folder.
 */
using BelviNix.Core.Helpers;
using BelviNix.Core.Preparer;
using BelviNix.Core.Services;
using BelviNix.Core.Services.Data;
using BelviNix.Core.Services.Questionnaire;
using TALLEVIOMobile.Infrastructure.Services;

namespace BelviNix.Tests;

/// <summary>
/// The core services over a fresh database and settings file, joined as the app joins them.
/// </summary>
public sealed class TestDatabase : IDisposable
{
    /// <summary>
    /// Each instance gets its own temporary directory, so parallel tests never share a database
    /// file.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("belvinix-tests").FullName;

    public TestDatabase()
    {
        var crashlytics = new TallevioCrashlyticsService();
        Database = new DatabaseService(Path.Combine(_folder, "rai.db3"), DataBaseHelper.GetAllModelTypes());
        Settings = new SettingsService(crashlytics, new LocalStorageService(Path.Combine(_folder, "settings.json")));
        // Construction order follows the dependencies: Staff needs Settings and Database, and
        // Questionnaires needs Staff.
        Staff = new StaffDataProviderService(Settings, Database, crashlytics);
        Questionnaires = new QuestionnaireService(Settings, Staff, Database, crashlytics);
        RaiData = new RaiDataService(Settings, Database, crashlytics);
        Preparers = new QuestionnairePreparerFactory(new QuestionnaireAdminPreparer(), new QuestionnaireAdminPreparerV3(),
            new QuestionnaireMdsPreparer(), new QuestionnaireMdsPreparerV3(), new QuestionnaireMhPreparer(), new QuestionnaireHwPreparer());
    }

    public DatabaseService Database { get; }
    public SettingsService Settings { get; }
    public StaffDataProviderService Staff { get; }
    public QuestionnaireService Questionnaires { get; }
    public RaiDataService RaiData { get; }
    public QuestionnairePreparerFactory Preparers { get; }

    /// <summary>
    /// Keeps the given ids, also of the tables with an auto-increment key, as a sync does.
    /// </summary>
    public async Task Insert(params object[] rows)
    {
        // Rows are written one after another, and each row's runtime type picks its table, so
        // mixed arrays work.
        foreach (var row in rows) await Database.GetConnection().InsertOrReplaceAsync(row);
    }

    public void Dispose()
    {
        // The connection is closed first so that the database file is released before its folder
        // is deleted.
        Database.GetConnection().CloseAsync().Wait();
        Directory.Delete(_folder, true);
    }
}
