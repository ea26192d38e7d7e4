/*
 * Table row for a staff member keyed by an auto-incremented Id, which is read from JSON "nummer",
 * plus a DisplayName that is not stored.
 */
using Newtonsoft.Json;
using SQLite;
using System.ComponentModel.DataAnnotations.Schema;

namespace BelviNix.Core.Models.Database;

public class Staff : TransferEntity
{
    [PrimaryKey, AutoIncrement, JsonProperty("nummer")]
    public long Id { get; set; }
    [JsonProperty("vorname"), MaxLength(30)]
    public string Firstname { get; set; }
    [JsonProperty("nachname"), MaxLength(35)]
    public string Lastname { get; set; }
    [JsonProperty("barmanid")]
    public long BarmanId { get; set; }
    [JsonProperty("funktion")]
    public long Function { get; set; }
    [JsonProperty("nickname"), MaxLength(16)]
    public string Nickname { get; set; }

    /// <summary>
    /// Plain concatenation with no trimming: Lastname "X" with a null Firstname gives "X " with a
    /// trailing space.
    /// </summary>
    [Ignore]
    public string DisplayName => Lastname + " " + Firstname;

    public override long GetId()
    {
        return Id;
    }
}
