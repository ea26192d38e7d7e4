/*
 * Empty class with only a parameterless constructor and no state.
 */
namespace BelviNix.Core;

public class PlatformClass1
{
    public PlatformClass1()
    {
    }
}
