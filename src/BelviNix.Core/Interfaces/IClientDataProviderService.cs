/*
 * Declares async client reads: all clients, those matching a last-name filter, or one by integer
 * id.
 */
using TALLEVIOMobile.Infrastructure.Interfaces;
using BelviNix.Core.Models.Database;

namespace BelviNix.Core.Interfaces;

public interface IClientDataProviderService : IBaseDataProviderService
{
    Task<List<Client>> GetAllClients();

    Task<List<Client>> ClientMatchingLastnameList(string filter);

    Task<Client> GetClientById(int id);
}
