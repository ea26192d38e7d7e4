/*
 * Row with no primary key attribute. A unique composite index on Id and Version lets several
 * versions of one Id coexist, while inserting a duplicate pair fails on the unique constraint.
 * Equals and GetHashCode follow the same pair, but GetId returns Id alone.
 */
using Newtonsoft.Json;
using SQLite;
using System;

namespace BelviNix.Core.Models.Database.User.Questionnaire;

public class Question : TransferEntity
{
    /// <summary>
    /// Order 1 puts Id first in the index, so lookups by Id alone can still use it.
    /// </summary>
    [Indexed(Name = "QuestionIdVersion", Order = 1, Unique = true)]
    public long Id { get; set; }
    /// <summary>
    /// Read and written under the JSON key "FORM_ID".
    /// </summary>
    [JsonProperty("FORM_ID")]
    public long FormId { get; set; }
    /// <summary>
    /// Second column of the unique key, as a table holds one primary key column; Equals and
    /// GetHashCode likewise use Id and Version.
    /// </summary>
    [Indexed(Name = "QuestionIdVersion", Order = 2, Unique = true)]
    public int Version { get; set; }
    public int? Type { get; set; }
    public int? QType { get; set; }
    public int? Nr { get; set; }
    public int? Subnr { get; set; }
    public int? Raster { get; set; }
    [MaxLength(16)]
    public string Content { get; set; }
    /// <summary>
    /// Obligatory is read and written through MussBooleanConverter.
    /// </summary>
    [JsonConverter(typeof(MussBooleanConverter))]
    public bool Obligatory { get; set; }
    public DateTime? Erdat { get; set; }
    public DateTime? Aendat { get; set; }
    public int? Aenid { get; set; }
    [MaxLength(16)]
    public string Area { get; set; }
    [MaxLength(255), JsonProperty("AREA_DESC")]
    public string AreaDesc { get; set; }
    [MaxLength(255)]
    public string Headline { get; set; }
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
        if (!(obj is Question q)) return false;
        if (Id != q.Id) return false;
        if (Version != q.Version) return false;
        return true;
    }

    public override int GetHashCode()
    {
        // Same seed and formula as BasisFrage, so a Question and a BasisFrage subclass with equal
        // Id and Version hash the same, though Equals between them is false.
        var hashCode = -612338121;
        hashCode = hashCode * -1521134295 + Id.GetHashCode();
        hashCode = hashCode * -1521134295 + Version.GetHashCode();
        return hashCode;
    }

    /// <summary>
    /// Drops Version, so every version of one Question returns the same id.
    /// </summary>
    public override long GetId()
    {
        return Id;
    }
}
