/*
 * Serializes UserId under the JSON key "user_id".
 */
using Newtonsoft.Json;
using SQLite;

namespace BelviNix.Core.Models.Network.Auth;

[Preserve(AllMembers = true)]
public class UserExistsRequest
{
    [JsonProperty("user_id")]
    public string UserId { get; set; }
}
