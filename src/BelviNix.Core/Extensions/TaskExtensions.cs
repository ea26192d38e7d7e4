using System.Runtime.CompilerServices;

namespace BelviNix.Core.Extensions;

public static class TaskExtensions
{
    /// <summary>
    /// Lets the continuation run on any thread instead of the captured context.
    /// </summary>
    public static ConfiguredTaskAwaitable AnyContext(this Task task) => task.ConfigureAwait(false);

    public static ConfiguredTaskAwaitable<T> AnyContext<T>(this Task<T> task) => task.ConfigureAwait(false);
}
