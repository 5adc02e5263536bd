using System.Diagnostics.CodeAnalysis;

namespace Mosaic.Core;

/// <summary>
/// Tile pixels from the index, falling back to a decode when no usable thumbnail is stored.
/// <see cref="Decodes"/> counts the fallbacks.
/// </summary>
public sealed class CachedTilePixels : ITilePixels
{
    /// <summary>
    /// Reads and the aspect check both go through this set, so thumbnails from another set are
    /// never returned.
    /// </summary>
    private CacheSet _set;
    private readonly IndexCache _cache;
    private readonly ITilePixels _fallback;

    public CachedTilePixels(IndexCache cache, CacheSet set, ITilePixels? fallback = null)
    {
        _set = set;
        // The fallback may be null and becomes a decoder, but a missing cache is refused at once.
        _cache = cache ?? throw new ArgumentNullException(nameof(cache));
        _fallback = fallback ?? DecodedTilePixels.Instance;
    }

    public int Decodes { get; private set; }

    public Rgb24[] Load(string sourcePath, ImageDimensions size, double aspectRatio)
    {
        // A crop that is not the set's own is decoded — the index holds one crop per set, and a
        // size alone cannot tell two crops of the same proportions apart.
        if (BitConverter.DoubleToInt64Bits(aspectRatio) != BitConverter.DoubleToInt64Bits(_set.AspectRatio)
            || !TryRead(sourcePath, out var thumbnail))
        {
            // Counts crop mismatches and cache misses alike, so a high count means the set's crop
            // differs from the requested one.
            Decodes++;
            return _fallback.Load(sourcePath, size, aspectRatio);
        }

        var stored = thumbnail.Size;
        var pixels = thumbnail.Pixels.Span;

        // The size a stored thumbnail was admitted at needs no work.
        if (stored == size)
            return pixels.ToArray();

        // Any other size is resampled in linear light — never sRGB, since averaging and re-encoding
        // the stored bytes would darken every edge the resize crosses.
        var linear = new LinearRgb[size.Width * size.Height];
        // Box sampling averages stored pixels per output pixel, so upscaling a small thumbnail
        // gives blocks rather than new detail.
        LinearBoxSampler.Resample(pixels, stored.Width, stored.Height, linear, size.Width, size.Height);
        return ColorMath.LinearToSrgb(linear);
    }

    /// <summary>False when the cache holds no usable thumbnail or cannot be read.</summary>
    private bool TryRead(string sourcePath, [NotNullWhen(true)] out TileImage? thumbnail)
    {
        try
        {
            // A false return with no exception means the index simply holds no usable thumbnail
            // for this path.
            return _cache.TryReadThumbnail(_set, sourcePath, out thumbnail);
        }
        catch (Exception exception) when (IndexCache.IsDamage(exception))
        {
            // The store could not be read at all — the mosaic is still worth rendering.
            thumbnail = null;
            // Only errors the index reports as damage are absorbed; any other exception still
            // reaches the caller.
            return false;
        }
    }
}
