namespace BelviNix.Core.Abstractions.Services;

/// <summary>
/// Short messages shown over the app for a moment.
/// </summary>
public interface IToastService
{
    void Show(string message, int milliseconds, bool flag);
}
