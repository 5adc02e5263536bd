/*
 * Checks decoding a source straight into a tile: the centred crop at the tile aspect, then an
 * average in linear light.
 */
namespace Mosaic.Core.Tests;

public sealed class DecodedTilePixelsTests : IDisposable
{
    private static readonly Rgb24 Black = new(0, 0, 0);
    private static readonly Rgb24 White = new(255, 255, 255);
    /// <summary>
    /// Black and white averaged in linear light give 0.5, which encodes to 188 rather than the byte
    /// midpoint.
    /// </summary>
    private static readonly Rgb24 Grey = new(188, 188, 188);

    private readonly TempFolder _folder = new();

    [Fact]
    public void KeepsTheCentredCropAtTheTileAspect()
    {
        // Three 2x2 squares side by side: red, green, blue.
        Rgb24[] squares = [new(255, 0, 0), new(0, 255, 0), new(0, 0, 255)];
        // At aspect 1 the crop is 2x2, starting at x = (6 − 2) / 2 = 2, which is exactly the green
        // square, so every output pixel is green.
        var path = _folder.Png("strip.png", 6, 2, (x, _) => squares[x / 2]);

        Assert.All(DecodedTilePixels.Instance.Load(path, new ImageDimensions(2, 2), 1),
            pixel => Assert.Equal(squares[1], pixel));
    }

    [Fact]
    public void AveragesInLinearLight()
    {
        var path = _folder.Png("half.png", 2, 2, (x, _) => x == 0 ? Black : White);

        Assert.Equal([Grey], DecodedTilePixels.Instance.Load(path, new ImageDimensions(1, 1), 1));
    }

    public void Dispose() => _folder.Dispose();
}
