namespace Mosaic.Core;

/// <summary>How a cache file came out the other end of a build.</summary>
public enum CacheOpenOutcome
{
    /// <summary>The store opened; its thumbnails are intact.</summary>
    Opened,

    /// <summary>The file could not be read and was created afresh. Tile pixels in it are gone.</summary>
    Rebuilt,

    /// <summary>Neither reading nor rebuilding would leave a file worth keeping — the build runs memory only.</summary>
    Unavailable,
}
