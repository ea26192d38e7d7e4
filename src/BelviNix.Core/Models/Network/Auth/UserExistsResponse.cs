/*
 * Reads the JSON "user_exists" flag; if the key is absent, it stays false.
 */
using Newtonsoft.Json;
using SQLite;

namespace BelviNix.Core.Models.Network.Auth;

[Preserve(AllMembers = true)]
public class UserExistsResponse
{
    [JsonProperty("user_exists")]
    public bool UserExists { get; set; }
}
