/*
 * Declares async staff lookups, by id or for the current staff, plus getting and setting a chosen
 * date, extending IBaseDataService.
 */
using TALLEVIOMobile.Infrastructure.Interfaces;
using BelviNix.Core.Models.Database;

namespace BelviNix.Core.Interfaces;

public interface IBaseMobileDataService : IBaseDataService
{
    Task<Staff> GetStaffById(long staffId);

    Task<Staff> GetCurrentStaff();

    Task<DateTime> GetChoosenDateForDataBase();

    Task SetChoosenDate(DateTime dateTime);

    Task<int> GetCurrentStaffId();
}
