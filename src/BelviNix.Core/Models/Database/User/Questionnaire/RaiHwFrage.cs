/*
 * Member-free BasisFrage subclass; sqlite-net gives it a table named after the class.
 */
using SQLite;

namespace BelviNix.Core.Models.Database.User.Questionnaire;

public class RaiHwFrage : BasisFrage
{

}
