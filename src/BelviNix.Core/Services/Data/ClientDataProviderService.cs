using TALLEVIOMobile.Infrastructure.Interfaces;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Services.Base;

namespace BelviNix.Core.Services.Data;

/// <summary>
/// The clients of the local database, by last name.
/// </summary>
public class ClientDataProviderService :
	BaseDataProviderService,
	IClientDataProviderService
{
	public ClientDataProviderService(
		ISettingsService settingsService,
		IDatabaseService databaseService,
		ITallevioCrashlyticsService tallevioCrashlyticsService)
		: base(settingsService, databaseService, tallevioCrashlyticsService)
	{
	}

	public async Task<List<Client>> GetAllClients()
	{
		return await GetTableQuery<Client>()
			.OrderBy(x => x.Lastname)
			.ThenBy(x => x.Firstname)
			.ToListAsync();
	}

	/// <summary>
	/// Last names starting with the filter, in any case.
	/// </summary>
	public async Task<List<Client>> ClientMatchingLastnameList(string filter)
	{
		return await GetTableQuery<Client>()
			.Where(x => x.Lastname.StartsWith(filter, StringComparison.OrdinalIgnoreCase))
			.OrderBy(x => x.Lastname)
			.ThenBy(x => x.Firstname)
			.ToListAsync();
	}

	/// <summary>
	/// The client with the given patient number; null when there is none.
	/// </summary>
	public async Task<Client> GetClientById(int id)
	{
		return await GetTableQuery<Client>()
			.FirstOrDefaultAsync(x => x.PatientId == id);
	}
}
