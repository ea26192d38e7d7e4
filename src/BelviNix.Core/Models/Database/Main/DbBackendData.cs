/*
 * Table row that copies Id and Url from a network BackendData into BackendId and Url. Its own Id
 * is never set by either constructor, so it stays 0, the value of DefaultPrimaryKey.
 */
using BelviNix.Core.Models.Network;
using SQLite;

namespace BelviNix.Core.Models.Database.Main;

[Preserve(AllMembers = true)]
public class DbBackendData
{
    public const int DefaultPrimaryKey = 0;
    [PrimaryKey]
    public int Id { get; set; }
    public int BackendId { get; set; }
    public string Url { get; set; }

    public DbBackendData() { }

    public DbBackendData(BackendData backendData)
    {
        BackendId = backendData.Id;
        Url = backendData.Url;
    }
}
