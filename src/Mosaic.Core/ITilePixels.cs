namespace Mosaic.Core;

/// <summary>
/// Where a tile's pixels come from.
/// </summary>
public interface ITilePixels
{
    /// <summary>
    /// One tile's pixels at <paramref name="size"/>, cropped at <paramref name="aspectRatio"/>.
    /// </summary>
    Rgb24[] Load(string sourcePath, ImageDimensions size, double aspectRatio);
}
