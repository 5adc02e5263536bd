namespace Mosaic.Core;

/// <summary>How spare cells are filled when text tiles are enabled.</summary>
public enum TextTileMode
{
    /// <summary>Text tiles off — cells are filled only by the ordinary solve.</summary>
    Off,

    /// <summary>Only spare cells are set aside and filled afterwards.</summary>
    GapFill,

    /// <summary>A quota of cells is reserved before the ordinary solve runs.</summary>
    Quota,
}
