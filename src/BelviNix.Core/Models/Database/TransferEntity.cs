/*
 * Base whose Equals and GetHashCode both come from GetId. Equals checks only that the other object
 * is some TransferEntity, so a Client and a Staff with the same id compare equal.
 */
using Newtonsoft.Json;
using SQLite;
using System.ComponentModel.DataAnnotations.Schema;

namespace BelviNix.Core.Models.Database;

public abstract class TransferEntity : ITransferEntity<long>
{
    public abstract long GetId();

    [JsonProperty("codtr"), MaxLength(1)]
    public string Codtr { get; set; }

    public override bool Equals(object obj)
    {
        if (obj is not TransferEntity objTe) return false;
        return GetId() == objTe.GetId();
    }

    public override int GetHashCode()
    {
        return GetId().GetHashCode();
    }
}
