/*
 * Streams items into an SQL operation with Push, finishing with Flush.
 */
namespace BelviNix.Core.Services.Questionnaire;

public interface IStreamedSqlOperation<T>
{
    Task Push(T item);

    Task Flush();
}
