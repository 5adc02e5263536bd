/*
 * Tests IndexCache against real files in a temporary folder. Reopening keeps thumbnails, and a
 * garbage file or another program's database is deleted and rebuilt. A path that cannot be opened
 * falls back to an in-memory index, and lookups match on set name and aspect together.
 */
using Microsoft.Data.Sqlite;

namespace Mosaic.Core.Tests;

public sealed class IndexCacheTests : IDisposable
{
    private static readonly CacheSet Square = new("square", 1);
    /// <summary>
    /// Each pixel has distinct bytes, so a swapped channel or pixel order in the blob round trip
    /// fails the test.
    /// </summary>
    private static readonly TileImage Thumbnail = new(new(2, 1), new Rgb24[] { new(1, 2, 3), new(4, 5, 6) });

    private readonly TempFolder _folder = new();

    [Fact]
    public void ThumbnailSurvivesReopening()
    {
        // The block disposes the index first; the unpooled connection closes the file, so
        // reopening reads the application id back as Opened.
        using (var index = IndexCache.Open(_folder.File("index.db")))
            index.WriteThumbnail(Square, "a.png", Thumbnail);

        using var reopened = IndexCache.Open(_folder.File("index.db"));
        Assert.Equal(CacheOpenOutcome.Opened, reopened.Outcome);
        Assert.True(reopened.TryReadThumbnail(Square, "a.png", out var read));
        Assert.Equal(Thumbnail.Size, read.Size);
        Assert.Equal(Thumbnail.Pixels.ToArray(), read.Pixels.ToArray());
    }

    [Fact]
    public void DamagedOrForeignFileIsRebuiltEmpty()
    {
        // Text is not an SQLite file, so opening fails with a not-a-database error that IsDamage
        // accepts.
        File.WriteAllText(_folder.File("garbage.db"), "not a database at all");
        // This makes a real database with a table but no application id, which Connect refuses as
        // not ours.
        using (var foreign = new SqliteConnection($"Data Source={_folder.File("foreign.db")};Pooling=False"))
        {
            foreign.Open();
            using var command = foreign.CreateCommand();
            command.CommandText = "CREATE TABLE thumbnails (x)";
            command.ExecuteNonQuery();
        }

        foreach (var name in new[] { "garbage.db", "foreign.db" })
        {
            using var index = IndexCache.Open(_folder.File(name));
            Assert.Equal(CacheOpenOutcome.Rebuilt, index.Outcome);
            Assert.False(index.TryReadThumbnail(Square, "a.png", out _));
        }
    }

    [Fact]
    public void MissingFolderLeavesAnIndexForTheRun()
    {
        // The folder does not exist, so the file cannot be opened and Open falls back to an
        // in-memory index that still works for the run.
        using var index = IndexCache.Open(_folder.File(Path.Combine("missing", "index.db")));

        Assert.Equal(CacheOpenOutcome.Unavailable, index.Outcome);
        index.WriteThumbnail(Square, "a.png", Thumbnail);
        Assert.True(index.TryReadThumbnail(Square, "a.png", out _));
    }

    [Fact]
    public void SetsDoNotShareThumbnails()
    {
        using var index = IndexCache.Open(_folder.File("index.db"));
        index.WriteThumbnail(Square, "a.png", Thumbnail);

        // The key holds name, aspect ratio and path, so changing either part of the set misses.
        Assert.False(index.TryReadThumbnail(new CacheSet("other", 1), "a.png", out _));
        Assert.False(index.TryReadThumbnail(Square with { AspectRatio = 2 }, "a.png", out _));
    }

    public void Dispose() => _folder.Dispose();
}
