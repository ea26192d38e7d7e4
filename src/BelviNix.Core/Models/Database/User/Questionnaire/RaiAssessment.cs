/*
 * Table row keyed by Id with a Bezeichnung declared at size 64. GetId returns Id, so
 * TransferEntity equality and hashing go by Id alone.
 */
using Newtonsoft.Json;
using SQLite;
using System;

namespace BelviNix.Core.Models.Database.User.Questionnaire;

public class RaiAssessment : TransferEntity
{
    [PrimaryKey]
    public long Id { get; set; }
    [MaxLength(64)]
    public string Bezeichnung { get; set; }
    public DateTime? Erdat { get; set; }
    public DateTime? Aendat { get; set; }
    public int? Aenid { get; set; }
    public int? Pos { get; set; }

    public override long GetId()
    {
        return Id;
    }
}
