/*
 * BasisFrage subclass adding nothing, mapped to its own sqlite-net table.
 */
using SQLite;

namespace BelviNix.Core.Models.Database.User.Questionnaire;

public class RaiMdsFrage : BasisFrage
{
  
}
