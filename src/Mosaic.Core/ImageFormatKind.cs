namespace Mosaic.Core;

/// <summary>
/// The container a candidate image is decoded as.
/// </summary>
public enum ImageFormatKind
{
    /// <summary>
    /// Members follow the formats a candidate may be decoded from; Heic depends on an optional
    /// platform decoder.
    /// </summary>
    Jpeg,
    Png,
    Webp,
    Bmp,
    Tiff,
    Heic,
}
