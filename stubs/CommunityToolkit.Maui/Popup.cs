// Stands in for the popups of CommunityToolkit.Maui: a popup is a view shown on a modal page of its
// own over the current page until it closes with its result.
using CommunityToolkit.Maui.Views;

namespace CommunityToolkit.Maui
{
    /// <summary>
    /// How a popup is shown.
    /// </summary>
    public interface IPopupOptions
    {
    }

    public interface IPopupResult<out TResult>
    {
        TResult Result { get; }
    }

    public static class AppBuilderExtensions
    {
        public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
    }
}

namespace CommunityToolkit.Maui.Views
{
    public class Popup : ContentView
    {
        internal TaskCompletionSource<object> Closed { get; } = new();
    }

    public class Popup<TResult> : Popup
    {
        public Task CloseAsync(TResult result)
        {
            Closed.TrySetResult(result);
            return Task.CompletedTask;
        }
    }
}

namespace CommunityToolkit.Maui.Extensions
{
    public static class PopupExtensions
    {
        private sealed record PopupResult<TResult>(TResult Result) : IPopupResult<TResult>;

        /// <summary>
        /// Shows the view over the page and returns what it closes with.
        /// </summary>
        public static async Task<IPopupResult<TResult>> ShowPopupAsync<TResult>(this Page page, View view, IPopupOptions options = null)
        {
            var closed = view is Popup popup ? popup.Closed : new TaskCompletionSource<object>();
            await page.Navigation.PushModalAsync(new ContentPage { Content = view }, false);
            var result = await closed.Task;
            await page.Navigation.PopModalAsync(false);
            return new PopupResult<TResult>(result is TResult value ? value : default);
        }
    }
}
