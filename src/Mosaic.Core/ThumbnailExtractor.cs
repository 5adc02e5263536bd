using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;

namespace Mosaic.Core;

/// <summary>Decodes a source image into one tile: the centred crop at the tile's aspect, box-sampled to size.</summary>
public static class ThumbnailExtractor
{
    /// <summary>A file that cannot be decoded throws the decoder's own exception.</summary>
    public static Rgb24[] LoadTile(string sourcePath, ImageDimensions size, double aspectRatio)
    {
        using var image = Image.Load<Rgb24>(sourcePath);

        // The largest crop of the tile's proportions, centred, so no tile is stretched.
        var width = Math.Clamp((int)Math.Round(image.Height * aspectRatio), 1, image.Width);
        var height = Math.Clamp((int)Math.Round(width / aspectRatio), 1, image.Height);
        var crop = new Rectangle((image.Width - width) / 2, (image.Height - height) / 2, width, height);
        image.Mutate(context => context.Crop(crop));

        var pixels = new Rgb24[width * height];
        image.CopyPixelDataTo(pixels);

        // The same linear-light path as a resized index thumbnail, so both give the same tile.
        var linear = new LinearRgb[size.Width * size.Height];
        LinearBoxSampler.Resample(pixels, width, height, linear, size.Width, size.Height);
        return ColorMath.LinearToSrgb(linear);
    }
}
