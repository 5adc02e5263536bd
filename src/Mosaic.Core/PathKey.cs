using System.IO;

namespace Mosaic.Core;

/// <summary>The one form of a source path under which it is stored and looked up.</summary>
public static class PathKey
{
    public static string Normalise(string path)
    {
        var full = Path.GetFullPath(path);
        // Windows paths ignore case, so two spellings of one file must meet under one key.
        return OperatingSystem.IsWindows() ? full.ToUpperInvariant() : full;
    }
}
