namespace Mosaic.Core;

/// <summary>A tile read through a decoder each time — the source of truth for a cache.</summary>
public sealed class DecodedTilePixels : ITilePixels
{
    /// <summary>
    /// Stateless, so one shared instance serves every cache as its default fallback.
    /// </summary>
    public static DecodedTilePixels Instance { get; } = new();

    /// <summary>
    /// Every call decodes the file again; nothing is kept between calls.
    /// </summary>
    public Rgb24[] Load(string sourcePath, ImageDimensions size, double aspectRatio) =>
        ThumbnailExtractor.LoadTile(sourcePath, size, aspectRatio);
}
