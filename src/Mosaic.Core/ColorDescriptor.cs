namespace Mosaic.Core;

/// <summary>
/// A tile's color signature. Two layers used together:
///
/// - <b>Mean</b> gives the overall brightness/hue.
/// - <b>Subcells</b> gives a quadrant-level preview top-left/top-right/
///   bottom-left/bottom-right. This structure distinguishes e.g. a sunset
///   (bright top, dark bottom) from moonlight (dark top, bright bottom) when
///   the overall mean is similar.
///
/// <see cref="LightnessStdDev"/> (the population stddev of per-pixel Oklab
/// lightness over the whole thumbnail) identifies essentially-blank tiles,
/// which convey no content either way.
/// </summary>
public readonly record struct ColorDescriptor(
    Lab Mean,
    SubcellLab Subcells,
    double LightnessStdDev)
{
    // Allocation-free mean: average the linear components directly, then a
    // single pair of ColorMath conversions for the mean itself.
    private static Lab MeanLab(double sumR, double sumG, double sumB, int count)
        => ColorMath.XyzToLab(ColorMath.LinearToXyz(
            new LinearRgb(sumR / count, sumG / count, sumB / count)));

    /// <summary>True if the tile's lightness barely varies anywhere (flat
    /// color: solid-color half-squares, black/white intro and outro frames).
    /// </summary>
    public bool IsNearBlank(double lightnessStdDevThreshold)
        => LightnessStdDev < lightnessStdDevThreshold;
}
