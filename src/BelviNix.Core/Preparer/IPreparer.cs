/*
 * Async, cancellable conversion of an IN value into an OUT value.
 */
namespace BelviNix.Core.Preparer;

public interface IPreparer<in IN, OUT>
{
    Task<OUT> Prepare(IN toPrepare,
        CancellationToken ct = default);
}
