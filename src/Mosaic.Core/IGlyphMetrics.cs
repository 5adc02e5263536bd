namespace Mosaic.Core;

/// <summary>
/// The one thing sizing and layout need from a font: how wide a run of text is at a known point
/// size, and how tall a line of it is.
/// </summary>
public interface IGlyphMetrics
{
    /// <summary>The width of <paramref name="text"/> at a point size of one em.</summary>
    double MeasureEms(string text);

    /// <summary>The height of a line of text — the distance one wrapped line is stacked out at.</summary>
    double LineHeightEms { get; }
}
