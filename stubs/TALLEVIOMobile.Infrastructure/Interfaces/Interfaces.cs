// Stands in for the interfaces of the maker's TALLEVIOMobile.Infrastructure library, which can't be had:
// only the members the project calls.
using SQLite;

namespace TALLEVIOMobile.Infrastructure.Interfaces;

public interface IBaseDataService
{
}

public interface IBaseDataProviderService
{
}

public interface ITallevioCrashlyticsService
{
}

public interface IBaseDialogService
{
    /// <summary>
    /// Closes the popup on top, if one is open.
    /// </summary>
    Task HideCurrentPopup(bool animate);
}

public interface ILogger
{
    void LogMessage(string message);

    void Warn(string message);
}

/// <summary>
/// One SQLite database file holding the app's tables.
/// </summary>
public interface IDatabaseService
{
    SQLiteAsyncConnection GetConnection();

    AsyncTableQuery<T> GetTable<T>() where T : new();

    Task<List<T>> GetAllAsync<T>() where T : new();

    Task DeleteItemAsync<T>(T item);

    Task<TableMapping> GetMapping(Type type);

    Task<List<T>> ExecuteQueryAsync<T>(string query, params object[] args) where T : new();
}

/// <summary>
/// Key/value settings that survive a restart of the app.
/// </summary>
public interface ILocalStorageService
{
    Task<string> GetValueAsync(string key);

    Task<bool> GetBoolAsync(string key);

    Task<int> GetIntAsync(string key);

    Task<DateTime> GetDateAsync(string key);

    Task SetValueAsync(string key, string value);

    void ClearStorage();
}
