namespace BelviNix.Core.Models.Network;

/// <summary>
/// The organisation's server, as the company lookup returns it.
/// </summary>
public class BackendData
{
    public int Id { get; set; }

    public string Url { get; set; }
}
