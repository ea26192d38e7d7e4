/*
 * A cancellable query run on an SQLite async connection that yields a T.
 */
using SQLite;

namespace BelviNix.Core.Services.Questionnaire.Queries;

public interface IQuery<T>
{
    Task<T> Execute(
        SQLiteAsyncConnection connection,
        CancellationToken ct = default);
}
