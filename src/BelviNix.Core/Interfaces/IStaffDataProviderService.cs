/*
 * Adds lookups of staff initials by id and of the whole staff table to IBaseMobileDataService.
 */
using TALLEVIOMobile.Infrastructure.Interfaces;
using BelviNix.Core.Models.Database;
using BelviNix.Core.Models.Network;

namespace BelviNix.Core.Interfaces;

public interface IStaffDataProviderService : IBaseMobileDataService, IBaseDataService
{
    Task<string> GetInitialsByStaffId(int id);
    Task<List<Staff>> GetStaffTable();
}
