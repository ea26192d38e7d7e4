/*
 * BasisFrage subclass with no members, stored in its own sqlite-net table.
 */
using SQLite;

namespace BelviNix.Core.Models.Database.User.Questionnaire;

public class RaiAdminFrage : BasisFrage
{

}
