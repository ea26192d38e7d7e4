/*
 * Abstract base for rows keyed by Id. Equals and GetHashCode use Id together with Version, while
 * GetId returns Id alone.
 */
using Newtonsoft.Json;
using SQLite;
using System;

namespace BelviNix.Core.Models.Database.User.Questionnaire;

public abstract class BasisFrage : TransferEntity
{
    /// <summary>
    /// Only Id is the primary key, so the table keeps one row per Id even though Equals tells
    /// versions apart.
    /// </summary>
    [PrimaryKey]
    public long Id { get; set; }
    public int Version { get; set; }
    public int? Type { get; set; }
    public int? Fragetyp { get; set; }
    public int? Laufnr { get; set; }
    public int? SubLaufnr { get; set; }
    public int? Raster { get; set; }
    [MaxLength(16)]
    public string Inhalt { get; set; }
    /// <summary>
    /// Muss is read and written through MussBooleanConverter instead of Json.NET's default bool
    /// handling.
    /// </summary>
    [JsonConverter(typeof(MussBooleanConverter))]
    public bool Muss { get; set; }
    public DateTime? Erdat { get; set; }
    public DateTime? Aendat { get; set; }
    public int? Aenid { get; set; }
    [MaxLength(16)]
    public string Bereich { get; set; }
    [MaxLength(255), JsonProperty("bereich_bez")]
    public string BereichBez { get; set; }
    [MaxLength(255)]
    public string Ueberschrift { get; set; }
    [MaxLength(512)]
    public string Text1 { get; set; }
    [MaxLength(512)]
    public string Text2 { get; set; }
    [MaxLength(512)]
    public string Text3 { get; set; }
    [MaxLength(16)]
    public string ICode { get; set; }
    [MaxLength(16)]
    public string Item { get; set; }

    public override bool Equals(object obj)
    {
        if (!(obj is BasisFrage q)) return false;
        if (Id != q.Id) return false;
        if (Version != q.Version) return false;
        return true;
    }

    public override int GetHashCode()
    {
        // Uses the same fields as Equals, so equal objects hash alike; the arithmetic wraps on
        // overflow in an unchecked context.
        var hashCode = -612338121;
        hashCode = hashCode * -1521134295 + Id.GetHashCode();
        hashCode = hashCode * -1521134295 + Version.GetHashCode();
        return hashCode;
    }

    public override long GetId()
    {
        return Id;
    }
}
