namespace Mosaic.Core;

/// <summary>
/// The serialization format of an output image; the extension maps one-to-one.
/// </summary>
public enum OutputFormat
{
    /// <summary>
    /// Each member maps to exactly one file extension, so adding one needs a new extension too.
    /// </summary>
    Png,
    Jpeg,
    Tiff,
}
