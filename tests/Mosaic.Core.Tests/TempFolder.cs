using SixLabors.ImageSharp;

namespace Mosaic.Core.Tests;

/// <summary>A folder of its own for one test, removed afterwards.</summary>
public sealed class TempFolder : IDisposable
{
    public string Root { get; } = Directory.CreateTempSubdirectory("mosaic-").FullName;

    public string File(string name) => Path.Combine(Root, name);

    /// <summary>Writes a PNG whose pixel at (x, y) is <paramref name="color"/>(x, y).</summary>
    public string Png(string name, int width, int height, Func<int, int, Rgb24> color)
    {
        using var image = new Image<Rgb24>(width, height);
        for (var y = 0; y < height; y++)
            for (var x = 0; x < width; x++)
                image[x, y] = color(x, y);
        image.SaveAsPng(File(name));
        return File(name);
    }

    public void Dispose() => Directory.Delete(Root, recursive: true);
}
