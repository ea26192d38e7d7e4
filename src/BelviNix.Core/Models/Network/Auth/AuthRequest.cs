using Newtonsoft.Json;
using SQLite;

namespace BelviNix.Core.Models.Network.Auth;

/// <summary>
/// Login of an employee at the organisation's server. Preserve keeps all members from being trimmed
/// away, since they are only reached through JSON reflection.
/// </summary>
[Preserve(AllMembers = true)]
public class AuthRequest
{
    [JsonProperty("user_id")]
    public string UserId { get; set; }

    [JsonProperty("password")]
    public string Password { get; set; }
}
