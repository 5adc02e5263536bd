namespace Mosaic.Core;

/// <summary>Resizes by averaging, in linear light, the source pixels that fall in each output pixel's box.</summary>
public static class LinearBoxSampler
{
    public static void Resample(
        ReadOnlySpan<Rgb24> source, int sourceWidth, int sourceHeight,
        Span<LinearRgb> destination, int destinationWidth, int destinationHeight)
    {
        for (var y = 0; y < destinationHeight; y++)
        {
            var (top, bottom) = Box(y, sourceHeight, destinationHeight);
            for (var x = 0; x < destinationWidth; x++)
            {
                var (left, right) = Box(x, sourceWidth, destinationWidth);
                double r = 0, g = 0, b = 0;
                for (var sy = top; sy < bottom; sy++)
                {
                    for (var sx = left; sx < right; sx++)
                    {
                        var linear = ColorMath.SrgbToLinear(source[sy * sourceWidth + sx]);
                        r += linear.R;
                        g += linear.G;
                        b += linear.B;
                    }
                }

                var count = (bottom - top) * (right - left);
                destination[y * destinationWidth + x] = new LinearRgb(r / count, g / count, b / count);
            }
        }
    }

    /// <summary>
    /// The source range under one output pixel. Downscaling boxes tile the source exactly; an
    /// upscaling box holds at least the one source pixel it starts in.
    /// </summary>
    private static (int Start, int End) Box(int index, int sourceLength, int destinationLength)
    {
        var start = (int)((long)index * sourceLength / destinationLength);
        var end = (int)((long)(index + 1) * sourceLength / destinationLength);
        return (start, Math.Max(end, start + 1));
    }
}
