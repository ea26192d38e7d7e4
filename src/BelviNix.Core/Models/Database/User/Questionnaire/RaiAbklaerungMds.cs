/*
 * Member-free BasisAbklaerung subclass, given its own sqlite-net table by class name.
 */
using SQLite;

namespace BelviNix.Core.Models.Database.User.Questionnaire;

public class RaiAbklaerungMds : BasisAbklaerung
{
    
}
