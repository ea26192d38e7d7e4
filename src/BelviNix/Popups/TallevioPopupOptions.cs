using CommunityToolkit.Maui;

namespace BelviNix.Popups;

/// <summary>
/// How the app shows its popups: with the toolkit's defaults.
/// </summary>
public class TallevioPopupOptions : IPopupOptions
{
}
