// Stands in for Mopups, which can't be had here: popup pages laid over the current page. The
// service keeps them in its stack, top last, and whoever draws the screen shows the top one.
using Mopups.Pages;

namespace Mopups.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }
    }
}

namespace Mopups.Services
{
    public class MopupService
    {
        private readonly List<PopupPage> _popupStack = new();

        public static MopupService Instance { get; } = new();

        public IReadOnlyList<PopupPage> PopupStack => _popupStack;

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            // Laid over the window's page, so the page finds its resources and services and, being in the
            // window, appears and disappears.
            page.Parent = Application.Current?.Windows.FirstOrDefault()?.Page;
            _popupStack.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            return _popupStack.Count == 0 ? Task.CompletedTask : RemovePageAsync(_popupStack[^1], animate);
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (_popupStack.Remove(page))
            {
                page.SendDisappearing();
                page.Parent = null;
            }

            return Task.CompletedTask;
        }
    }
}

namespace Mopups.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder ConfigureMopups(this MauiAppBuilder builder) => builder;
    }
}
