using System.Data.Common;
using BelviNix.Core.Models.Database;

namespace BelviNix.Core.Models;

/// <summary>
/// holds information about the current Staff logged in
/// or idling in background
///
/// can be a dto for new access_token when login
/// </summary>
public class ActiveStaff
{
	public long? StaffId { get; }

	public string DisplayName { get; }

	public string AccessToken { get; }

	public DbConnection Connection { get; }

	#region createdByController

	public Staff Info { get; set; }

	#endregion createdByController

	/// <summary>
	/// Leaves StaffId null, so IsValid is false.
	/// </summary>
	public ActiveStaff()
	{

	}

	/// <summary>
	/// Only the staff id decides validity; name, token and connection are not checked.
	/// </summary>
	public bool IsValid => this.StaffId.HasValue;

	public ActiveStaff(long staffId, string displayName, string accessToken, DbConnection connection)
	{
		StaffId = staffId;
		Connection = connection;
		DisplayName = displayName;
		AccessToken = accessToken;
	}
}
