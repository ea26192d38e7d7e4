namespace BelviNix.Extensions;

public static class ImageSourceExtensions
{
    /// <summary>
    /// An icon of the Material Symbols font, e.g. MaterialSymbol.Calendar_today.
    /// </summary>
    public static ImageSource ToImageSource(this string glyph, Color color, double size)
    {
        return new FontImageSource
        {
            FontFamily = "MaterialSymbols",
            Glyph = glyph,
            Color = color,
            Size = size
        };
    }
}
