namespace Mosaic.Core;

/// <summary>
/// How the render's target dimensions are specified.
/// </summary>
public enum OutputSizeMode
{
    /// <summary>Pixel dimensions specified directly.</summary>
    Pixels,

    /// <summary>Physical print/display dimensions converted via DPI.</summary>
    PhysicalSize,
}
