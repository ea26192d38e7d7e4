/*
 * Table row per staff member, keyed by a StaffId that is not auto-incremented, holding display
 * name, access token and last login time.
 */
using BelviNix.Core.Models.Network;
using SQLite;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace BelviNix.Core.Models.Database.Main;

public class DbActiveStaff
{
    [PrimaryKey]
    public long StaffId { get; set; }
    public string DisplayName { get; set; }
    public string AccessToken { get; set; }
    public DateTime LastLogin { get; set; }
}
