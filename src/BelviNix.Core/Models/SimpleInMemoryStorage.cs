/*
 * Process-wide static string-to-int store: Put overwrites existing keys, and Get throws
 * KeyNotFoundException for absent keys, so check Has first.
 */
namespace BelviNix.Core.Models;

internal static class SimpleInMemoryStorage
{
	static Dictionary<string, int> Dict = new();

	public static void Put(string key, int value)
	{
		if (Dict.ContainsKey(key))
		{
			Dict[key] = value;
		}
		else
		{
			Dict.Add(key, value);
		}
	}

	public static bool Has(string key)
	{
		return Dict.ContainsKey(key);
	}

	public static int Get(string key)
	{
		return Dict[key];
	}
}
