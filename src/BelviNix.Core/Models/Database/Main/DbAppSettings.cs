/*
 * Key/value table row; Key is the primary key, so each key holds one Value.
 */
using SQLite;
using System.ComponentModel.DataAnnotations.Schema;

namespace BelviNix.Core.Models.Database.Main;

public class DbAppSettings
{
    [PrimaryKey]
    public string Key { get; set; }
    public string Value { get; set; }
}
