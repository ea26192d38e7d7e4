/*
 * BasisAbklaerung subclass adding nothing; sqlite-net maps it to its own table.
 */
using SQLite;

namespace BelviNix.Core.Models.Database.User.Questionnaire;

public class RaiAbklaerungHw : BasisAbklaerung
{

}
