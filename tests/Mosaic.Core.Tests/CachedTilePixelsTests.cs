/*
 * Tests loading tiles through the index. A thumbnail stored for the set at the requested aspect is
 * expected to be served, and resampled if needed, without a decode. Every other case decodes the
 * source and counts it in Decodes. Each test opens its own index file in a fresh folder.
 */
namespace Mosaic.Core.Tests;

public sealed class CachedTilePixelsTests : IDisposable
{
    private static readonly CacheSet Square = new("square", 1);
    /// <summary>
    /// These two pixels average differently in sRGB bytes and in linear light, so the resampling
    /// test can tell which one is used.
    /// </summary>
    private static readonly Rgb24[] BlackAndWhite = [new(0, 0, 0), new(255, 255, 255)];
    private static readonly Rgb24 Red = new(255, 0, 0);

    private readonly TempFolder _folder = new();
    private readonly IndexCache _index;
    private readonly CachedTilePixels _tiles;

    public CachedTilePixelsTests()
    {
        _index = IndexCache.Open(_folder.File("index.db"));
        _tiles = new CachedTilePixels(_index, Square);
    }

    [Fact]
    public void StoredSizeNeedsNoDecode()
    {
        // The source does not exist, so any decode would throw.
        _index.WriteThumbnail(Square, _folder.File("gone.png"), new TileImage(new(2, 1), BlackAndWhite));

        Assert.Equal(BlackAndWhite, _tiles.Load(_folder.File("gone.png"), new(2, 1), 1));
        Assert.Equal(0, _tiles.Decodes);
    }

    [Fact]
    public void OtherSizeIsResampledInLinearLight()
    {
        _index.WriteThumbnail(Square, _folder.File("gone.png"), new TileImage(new(2, 1), BlackAndWhite));

        // Black and white average to 0.5 in linear light. That encodes as 1.055 × 0.5^(1/2.4) −
        // 0.055 ≈ 0.735, and 0.735 × 255 ≈ 187.5 rounds to 188; averaging the bytes would give
        // about 128.
        Assert.Equal([new Rgb24(188, 188, 188)], _tiles.Load(_folder.File("gone.png"), new(1, 1), 1));
        Assert.Equal(0, _tiles.Decodes);
    }

    [Fact]
    public void MissingThumbnailIsDecoded()
    {
        var path = _folder.Png("red.png", 4, 4, (_, _) => Red);

        Assert.All(_tiles.Load(path, new(2, 2), 1), pixel => Assert.Equal(Red, pixel));
        Assert.Equal(1, _tiles.Decodes);
    }

    [Fact]
    public void AnotherAspectIsDecodedThoughAThumbnailIsStored()
    {
        var path = _folder.Png("red.png", 4, 4, (_, _) => Red);
        _index.WriteThumbnail(Square, path, new TileImage(new(2, 1), BlackAndWhite));

        // The stored thumbnail belongs to aspect 1, so a request at aspect 2 must not use it. Red
        // pixels show that the source was decoded instead.
        Assert.All(_tiles.Load(path, new(2, 1), 2), pixel => Assert.Equal(Red, pixel));
        Assert.Equal(1, _tiles.Decodes);
    }

    [Fact]
    public void DamagedIndexFallsBackToDecoding()
    {
        var path = _folder.Png("red.png", 4, 4, (_, _) => Red);
        _index.WriteThumbnail(Square, path, new TileImage(new(2, 1), BlackAndWhite));
        // This overwrites the index file under its open connection, and the test expects Load to
        // fall back to decoding rather than fail.
        File.WriteAllBytes(_folder.File("index.db"), new byte[8192]);

        Assert.All(_tiles.Load(path, new(2, 1), 1), pixel => Assert.Equal(Red, pixel));
        Assert.Equal(1, _tiles.Decodes);
    }

    [Fact]
    public void DisposedIndexErrorReachesTheCaller()
    {
        _index.Dispose();

        // The disposed index throws an InvalidOperationException, which IsDamage does not accept,
        // so the test expects it to propagate rather than turn into a decode.
        Assert.ThrowsAny<InvalidOperationException>(() => _tiles.Load(_folder.File("gone.png"), new(1, 1), 1));
    }

    [Fact]
    public void NullIndexIsRefused()
    {
        Assert.Throws<ArgumentNullException>(() => new CachedTilePixels(null!, Square));
    }

    public void Dispose()
    {
        _index.Dispose();
        _folder.Dispose();
    }
}
