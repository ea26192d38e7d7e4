/*
 * A List that also carries a settable Key, implementing IGrouping.
 */
namespace BelviNix.Core.Models;

public class Grouping<TKey, T> :
	List<T>,
	IGrouping<TKey, T>
{
	public TKey Key { get; set; }
}
