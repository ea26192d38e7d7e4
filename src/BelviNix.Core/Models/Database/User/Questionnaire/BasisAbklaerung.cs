/*
 * Abstract base for rows with a numeric Id primary key and a Guid Gid. GetId returns Gid, and
 * Equals and GetHashCode use Gid, Frage_Id and Version. New builds a subclass instance with Id
 * from GeneralAppID and a fresh Gid. ResetForNewAnswer clears identity and bookkeeping fields but
 * keeps Id, Frage_Id, Wert, Extension1 to Extension4 and Ue.
 */
using Newtonsoft.Json;
using SQLite;
using System;

namespace BelviNix.Core.Models.Database.User.Questionnaire;

public abstract class BasisAbklaerung : ITransferEntity<Guid>
{
    /// <summary>
    /// Static and settable; New copies it into Id, so every object it creates shares one Id value
    /// until this changes, and only Gid tells them apart.
    /// </summary>
    public static int GeneralAppID = -1;

    [PrimaryKey, JsonProperty("id")]
    public long Id { get; set; }
    [JsonProperty("antwortguid")]
    public Guid Gid { get; set; }
    [JsonProperty("frage_id")]
    public long Frage_Id { get; set; }
    [JsonProperty("version")]
    public int? Version { get; set; }
    [JsonProperty("assessment")]
    public int? Assessment { get; set; }
    [JsonProperty("patientnummer")]
    public long Patientennummer { get; set; }
    [JsonProperty("datum")]
    public DateTime? Datum { get; set; }
    [JsonProperty("fallnummer"), MaxLength(16)]
    public string Fallnummer { get; set; }
    [JsonProperty("typ"), MaxLength(1)]
    public string Typ { get; set; }
    [JsonProperty("wert"), MaxLength(16)]
    public string Wert { get; set; }
    [JsonProperty("extension1"), MaxLength(512)]
    public string Extension1 { get; set; }
    [JsonProperty("extension2"), MaxLength(512)]
    public string Extension2 { get; set; }
    [JsonProperty("extension3"), MaxLength(512)]
    public string Extension3 { get; set; }
    [JsonProperty("extension4"), MaxLength(512)]
    public string Extension4 { get; set; }
    [JsonProperty("erdat")]
    public DateTime? Erdat { get; set; }
    [JsonProperty("aendat")]
    public DateTime? Aendat { get; set; }
    [JsonProperty("aenid")]
    public long? Aenid { get; set; }
    [JsonProperty("pos")]
    public int? Pos { get; set; }
    /// <summary>
    /// Ue is read and written under the JSON key "ignore".
    /// </summary>
    [JsonProperty("ignore")]
    public int? Ue { get; set; }
    [JsonProperty("codtr"), MaxLength(1)]
    public string Codtr { get; set; }

    /// <summary>
    /// After this, Gid is Guid.Empty and Version is null, so two reset objects with the same
    /// Frage_Id compare equal until one gets a new Gid.
    /// </summary>
    public virtual void ResetForNewAnswer()
    {
        Gid = Guid.Empty;
        Codtr = null;
        Pos = null;
        Datum = null;
        Aendat = null;
        Aenid = null;
        Erdat = null;
        Fallnummer = null;
        Assessment = null;
        Patientennummer = 0;
        Typ = null;
        Version = null;
    }

    public Guid GetId()
    {
        return Gid;
    }

    public override bool Equals(object obj)
    {
        // Version is nullable: null against null counts as equal, null against 1 does not.
        if (!(obj is BasisAbklaerung ka)) return false;
        if (!Gid.Equals(ka.Gid)) return false;
        if (Frage_Id != ka.Frage_Id) return false;
        if (Version != ka.Version) return false;
        return true;
    }

    public override int GetHashCode()
    {
        // Hashes the same three fields Equals compares, so equal objects hash alike. A null
        // Version hashes to 0, and the multiplications wrap on overflow in an unchecked context.
        var hashCode = 1223216746;

        hashCode = hashCode * -1521134295 + Gid.GetHashCode();
        hashCode = hashCode * -1521134295 + Frage_Id.GetHashCode();
        hashCode = hashCode * -1521134295 + Version.GetHashCode();

        return hashCode;
    }

    /// <summary>
    /// AnswerType must be a concrete subclass with a parameterless constructor, as in
    /// New&lt;RaiAbklaerungMds&gt;().
    /// </summary>
    public static AnswerType New<AnswerType>() where AnswerType : BasisAbklaerung, new()
    {
        var answer = new AnswerType()
        {
            Id = GeneralAppID,
            Gid = Guid.NewGuid()
        };
        return answer;
    }
}
