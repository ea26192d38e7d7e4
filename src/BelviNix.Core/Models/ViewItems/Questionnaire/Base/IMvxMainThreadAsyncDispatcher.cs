/*
 * Dispatches sync or async work to the main thread, masking exceptions by default; IsOnMainThread
 * reports the current thread.
 */
namespace BelviNix.Core.Models.ViewItems.Questionnaire.Base;

public interface IMvxMainThreadAsyncDispatcher
{
    Task ExecuteOnMainThreadAsync(Action action,
        bool maskExceptions = true);

    Task ExecuteOnMainThreadAsync(Func<Task> action,
        bool maskExceptions = true);

    bool IsOnMainThread { get; }
}
