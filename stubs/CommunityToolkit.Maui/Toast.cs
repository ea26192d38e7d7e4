// Stands in for the toast of CommunityToolkit.Maui: a toast shown is handed to whoever draws the
// screen (the Toast.Shown event), since this machine has no platform toast.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Core
{
    public enum ToastDuration
    {
        Short
    }

    public interface IToast
    {
        string Text { get; }

        ToastDuration Duration { get; }

        Task Show(CancellationToken token = default);
    }
}

namespace CommunityToolkit.Maui.Alerts
{
    public class Toast : IToast
    {
        /// <summary>
        /// Raised for every toast shown; the screen shows it for its duration.
        /// </summary>
        public static event Action<IToast> Shown;

        public string Text { get; private init; }

        public ToastDuration Duration { get; private init; }

        public static IToast Make(string message, ToastDuration duration = ToastDuration.Short) =>
            new Toast { Text = message, Duration = duration };

        public Task Show(CancellationToken token = default)
        {
            Shown?.Invoke(this);
            return Task.CompletedTask;
        }
    }
}
