namespace Mosaic.Core;

/// <summary>A desktop platform, as far as choosing where an app keeps its cache file is concerned.</summary>
public enum DesktopPlatform
{
    /// <summary>Windows — under <c>LocalApplicationData</c>.</summary>
    Windows,

    /// <summary><c>~/Library/Application Support/Mosaic</c>.</summary>
    MacOs,

    /// <summary>Anything that is neither — the XDG convention.</summary>
    Unix,
}
