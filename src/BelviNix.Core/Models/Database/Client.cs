/*
 * Maps a client record between a sqlite-net table and JSON, keyed by the auto-incremented
 * SpitexId. GetId hands that key to TransferEntity for equality and hashing, and two computed
 * names are kept out of the table.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace BelviNix.Core.Models.Database;

public class Client : TransferEntity
{
    [PrimaryKey, AutoIncrement, JsonProperty("spitex_id")]
    public int SpitexId { get; set; }
    [JsonProperty("patientnummer")]
    public int PatientId { get; set; }
    [JsonProperty("vorname"), MaxLength(30)]
    public string Firstname { get; set; }
    [JsonProperty("nachname"), MaxLength(40)]
    public string Lastname { get; set; }
    [JsonProperty("strasse"), MaxLength(40)]
    public string Street { get; set; }
    [JsonProperty("plz"), MaxLength(5)]
    public string Zipcode { get; set; }
    [JsonProperty("ort"), MaxLength(30)]
    public string City { get; set; }
    [JsonProperty("geburtsdatum"), MaxLength(10)]
    public string Birthday { get; set; }
    [JsonProperty("telefon"), MaxLength(35)]
    public string Telephone { get; set; }
    [JsonProperty("svnr"), MaxLength(35)]
    public string Svnr { get; set; }

    public override long GetId()
    {
        return SpitexId;
    }

    /// <summary>
    /// Places the parts as they are, with no trimming: Lastname "X", Firstname "Y" and PatientId 7
    /// give "X, Y (7)". Null names leave gaps, as in ", (7)".
    /// </summary>
    [Ignore]
    public string DisplayName => $"{Lastname}, {Firstname} ({PatientId})";

    /// <summary>
    /// Trims each name and drops null or empty results before joining, so Lastname " X " with
    /// Firstname "  " gives "X", with no stray comma.
    /// </summary>
    [Ignore]
    public string FullName => string.Join(", ", new List<string>
    {
        Lastname?.Trim(), Firstname?.Trim()
    }.Where(s => !string.IsNullOrEmpty(s)));
}
