/*
 * Derives per-area edit rights for the current staff from the decimal string of BarmanId. Position
 * 0 is care planning, 1 is medication and 2 is biography, and a '4' at that position grants
 * editing.
 */
using TALLEVIOMobile.Infrastructure.Interfaces;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Models.Database;

namespace BelviNix.Core.Services.Base;

public class BaseDataProviderService :
	BaseMobileDataService,
	IBaseDataProviderService
{
	public BaseDataProviderService(
		ISettingsService settingsService,
		IDatabaseService databaseService,
		ITallevioCrashlyticsService tallevioCrashlyticsService) :
		base(settingsService, databaseService, tallevioCrashlyticsService)
	{
	}

	private async Task<bool> CanEdit(int position)
	{
		// GetCurrentStaff returns null when no row matches the stored staff id, which grants no right.
		var staff = await GetCurrentStaff();
		var barmanIds = staff?.BarmanId.ToString();

		// Denies when the string is too short for the position, e.g. "44" at position 2. With
		// BarmanId 414, care planning and biography are editable but medication is not.
		if (string.IsNullOrEmpty(barmanIds) || barmanIds.Length < position + 1)
		{
			return false;
		}

		if (barmanIds[position] == '4')
		{
			return true;
		}

		return false;
	}

	public async Task<bool> CanEditBiography()
	{
		return await CanEdit(2);
	}

	public async Task<bool> CanEditCarePlanning()
	{
		return await CanEdit(0);
	}

	public async Task<bool> CanEditMedication()
	{
		return await CanEdit(1);
	}
}
