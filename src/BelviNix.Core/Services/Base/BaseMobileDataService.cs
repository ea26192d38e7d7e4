using TALLEVIOMobile.Infrastructure.Interfaces;
using TALLEVIOMobile.Infrastructure.Services;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Models.Database;

namespace BelviNix.Core.Services.Base;

public class BaseMobileDataService :
	BaseDataService,
	IBaseMobileDataService
{
	protected readonly ISettingsService CurrentSettingsService;

	public BaseMobileDataService(
		ISettingsService settingsService,
		IDatabaseService databaseService,
		ITallevioCrashlyticsService tallevioCrashlyticsService) :
		base(databaseService, tallevioCrashlyticsService)
	{
		CurrentSettingsService = settingsService;
	}

	/// <summary>
	/// Null when the settings hold a staff id with no matching Staff row.
	/// </summary>
	public async Task<Staff?> GetCurrentStaff()
	{
		var staffId = await CurrentSettingsService.GetStaffId();

		return await GetStaffById(staffId);
	}

	public async Task<Staff?> GetStaffById(long staffId)
	{
		return await GetTableQuery<Staff>()
					   .FirstOrDefaultAsync(x => x.Id == staffId)
			;
	}

	/// <summary>
	/// Takes the chosen day at local midnight and returns that instant in UTC, e.g. at UTC+2 the
	/// 5th becomes 22:00 UTC on the 4th.
	/// </summary>
	public async Task<DateTime> GetChoosenDateForDataBase()
	{
		// Get the user-selected date (assuming it's the user's local date)
		DateTime storedDate = await CurrentSettingsService.GetChoosenDate();

		// Ensure it represents a specific day (no time component)
		DateTime userSelectedDate = storedDate.Date;

		// Mark it as local (since it's the user's selected date, not UTC)
		DateTime markedDate = DateTime.SpecifyKind(userSelectedDate, DateTimeKind.Local);

		// Now convert this date to UTC for storage
		DateTime utcDate = markedDate.ToUniversalTime();

		return utcDate;
	}

	public async Task SetChoosenDate(DateTime dateTime)
	{
		await CurrentSettingsService.SetChoosenDate(dateTime);
	}

	public async Task<int> GetCurrentStaffId()
	{
		return await CurrentSettingsService.GetStaffId();
	}
}
