// Stands in for the data services of the maker's TALLEVIOMobile.Infrastructure library, which can't be had:
// sqlite-net over one database file, and a settings file.
using Newtonsoft.Json;
using SQLite;
using TALLEVIOMobile.Infrastructure.Interfaces;

namespace TALLEVIOMobile.Infrastructure.Services;

public class BaseService
{
    protected ITallevioCrashlyticsService CrashlyticsService { get; }

    public BaseService(ITallevioCrashlyticsService tallevioCrashlyticsService)
    {
        CrashlyticsService = tallevioCrashlyticsService;
    }
}

public class BaseDataService : BaseService, IBaseDataService
{
    private readonly IDatabaseService _databaseService;

    public BaseDataService(IDatabaseService databaseService, ITallevioCrashlyticsService tallevioCrashlyticsService)
        : base(tallevioCrashlyticsService)
    {
        _databaseService = databaseService;
    }

    protected SQLiteAsyncConnection GetCurrentDatabaseConnection() => _databaseService.GetConnection();

    protected AsyncTableQuery<T> GetTableQuery<T>() where T : new() => _databaseService.GetTable<T>();
}

/// <summary>
/// Opens the database file and creates the tables of the given model types that are missing.
/// </summary>
public class DatabaseService : IDatabaseService
{
    private readonly SQLiteAsyncConnection _connection;

    public DatabaseService(string databasePath, IEnumerable<Type> tableTypes)
    {
        using (var connection = new SQLiteConnection(databasePath))
        {
            foreach (var type in tableTypes)
            {
                connection.CreateTable(type);
            }
        }

        _connection = new SQLiteAsyncConnection(databasePath);
    }

    public SQLiteAsyncConnection GetConnection() => _connection;

    public AsyncTableQuery<T> GetTable<T>() where T : new() => _connection.Table<T>();

    public Task<List<T>> GetAllAsync<T>() where T : new() => _connection.Table<T>().ToListAsync();

    public Task DeleteItemAsync<T>(T item) => _connection.DeleteAsync(item);

    public Task<TableMapping> GetMapping(Type type) => _connection.GetMappingAsync(type);

    public Task<List<T>> ExecuteQueryAsync<T>(string query, params object[] args) where T : new()
        => _connection.QueryAsync<T>(query, args);
}

/// <summary>
/// Keeps the values as strings in a JSON file, written on every change.
/// </summary>
public class LocalStorageService : ILocalStorageService
{
    private readonly string _filePath;
    private readonly Dictionary<string, string> _values;

    public LocalStorageService(string filePath)
    {
        _filePath = filePath;
        _values = File.Exists(filePath)
            ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(filePath))
            : new Dictionary<string, string>();
    }

    public Task<string> GetValueAsync(string key)
    {
        lock (_values)
        {
            return Task.FromResult(_values.TryGetValue(key, out var value) ? value : null);
        }
    }

    public async Task<bool> GetBoolAsync(string key) => bool.TryParse(await GetValueAsync(key), out var value) && value;

    public async Task<int> GetIntAsync(string key) => int.TryParse(await GetValueAsync(key), out var value) ? value : 0;

    public async Task<DateTime> GetDateAsync(string key) => DateTime.TryParse(await GetValueAsync(key), out var value) ? value : default;

    public Task SetValueAsync(string key, string value)
    {
        lock (_values)
        {
            _values[key] = value;
            Save();
        }

        return Task.CompletedTask;
    }

    public void ClearStorage()
    {
        lock (_values)
        {
            _values.Clear();
            Save();
        }
    }

    private void Save() => File.WriteAllText(_filePath, JsonConvert.SerializeObject(_values));
}

public class TallevioCrashlyticsService : ITallevioCrashlyticsService
{
}
