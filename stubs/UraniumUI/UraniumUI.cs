// Stands in for the setup and the Material Symbols icon font of UraniumUI, which can't be had here.
namespace UraniumUI
{
    public static class MauiProgramExtensions
    {
        public static MauiAppBuilder UseUraniumUI(this MauiAppBuilder builder) => builder;

        public static MauiAppBuilder UseUraniumUIMaterial(this MauiAppBuilder builder) => builder;
    }
}

namespace UraniumUI.Icons.MaterialSymbols
{
    /// <summary>
    /// Glyphs of the Material Symbols font.
    /// </summary>
    public static class MaterialSymbol
    {
        public const string Calendar_today = "\ue935";
    }
}
