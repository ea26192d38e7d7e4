/*
 * Reads staff rows: the whole table as a list, or a single row's Nickname looked up by id.
 */
using System.Diagnostics;
using System.Linq.Expressions;
using TALLEVIOMobile.Infrastructure.Interfaces;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Services.Base;

namespace BelviNix.Core.Services.Data;

public class StaffDataProviderService :
	BaseDataProviderService,
	IStaffDataProviderService
{
	public StaffDataProviderService(
		ISettingsService settingsService,
		IDatabaseService databaseService,
		ITallevioCrashlyticsService tallevioCrashlyticsService)
		: base(settingsService, databaseService, tallevioCrashlyticsService)
	{
	}

	public async Task<List<Staff>> GetStaffTable()
	{
		return await GetTableQuery<Staff>()
			.ToListAsync();
	}

	public async Task<string> GetInitialsByStaffId(int id)
	{
		Staff staff = null;

		// Any exception from the query is caught and staff stays null, so the method returns an
		// empty string, the same as for an unknown id.
		try
		{
			staff = await GetTableQuery<Staff>()
						  .FirstOrDefaultAsync(x => x.Id == id)
				    ;
		}
		catch (Exception e)
		{
			Debugger.Break();
		}

		return staff == null
			? string.Empty
			: staff.Nickname;
	}
}
