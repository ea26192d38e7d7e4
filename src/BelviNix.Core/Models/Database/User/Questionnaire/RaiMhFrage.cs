/*
 * BasisFrage subclass with no members, kept in a separate sqlite-net table.
 */
using SQLite;

namespace BelviNix.Core.Models.Database.User.Questionnaire;

public class RaiMhFrage : BasisFrage
{

}
