// Stands in for the logging and messaging services of the maker's TALLEVIOMobile.Infrastructure library,
// which can't be had: log lines go to the console's error stream.
using TALLEVIOMobile.Infrastructure.Interfaces;
using TALLEVIOMobile.Infrastructure.Models.Popup;

namespace TALLEVIOMobile.Infrastructure.Services;

public class TallevioLoggingService : ILogger
{
    public static TallevioLoggingService Instance { get; } = new();

    public void LogMessage(string message) => Console.Error.WriteLine("[info] " + message);

    public void Warn(string message) => Console.Error.WriteLine("[warn] " + message);
}

/// <summary>
/// Hands the sync progress messages to whoever subscribes.
/// </summary>
public static class TallevioMessagingService
{
    public static event Action<SyncRaiProgressInfo> RaiProgressMessageReceived;

    public static void SendRaiProgressMessage(SyncRaiProgressInfo info) => RaiProgressMessageReceived?.Invoke(info);
}
