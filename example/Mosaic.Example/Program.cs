using Mosaic.Core;

// Usage: Mosaic.Example INDEX IMAGE...
// Loads each image as a tile through the index, stores it, and reads it back at another size.
using var index = IndexCache.Open(args[0]);
Console.WriteLine(index.Outcome);

var set = new CacheSet("square", 1);
var tiles = new CachedTilePixels(index, set);
foreach (var image in args.Skip(1))
{
    var size = new ImageDimensions(32, 32);
    index.WriteThumbnail(set, image, new TileImage(size, tiles.Load(image, size, set.AspectRatio)));

    // The stored 32x32 thumbnail, resampled; the mean is taken in linear light.
    var tile = tiles.Load(image, new ImageDimensions(16, 16), set.AspectRatio);
    var linear = tile.Select(ColorMath.SrgbToLinear).ToArray();
    var mean = ColorMath.LinearToSrgb([new LinearRgb(
        linear.Average(c => c.R), linear.Average(c => c.G), linear.Average(c => c.B))])[0];
    Console.WriteLine($"{Path.GetFileName(image)}: {mean.R}, {mean.G}, {mean.B}");
}

Console.WriteLine($"Decodes: {tiles.Decodes}");
