using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Data.Sqlite;

namespace Mosaic.Core;

/// <summary>
/// The index: thumbnails kept in one SQLite file, keyed by set and normalised source path.
/// </summary>
public sealed class IndexCache : IDisposable
{
    /// <summary>Marks the file as a Mosaic index ("MOSA"), so another program's database is not taken for one.</summary>
    private const long ApplicationId = 0x4D4F5341;

    private const int SqliteCorrupt = 11;
    private const int SqliteNotADatabase = 26;

    private readonly SqliteConnection _connection;

    private IndexCache(SqliteConnection connection, CacheOpenOutcome outcome)
    {
        _connection = connection;
        Outcome = outcome;
    }

    public CacheOpenOutcome Outcome { get; }

    public static IndexCache Open(string path)
    {
        try
        {
            try
            {
                return new IndexCache(Connect(path), CacheOpenOutcome.Opened);
            }
            catch (Exception exception) when (IsDamage(exception))
            {
                // Thumbnails can always be made again from the sources, so a damaged file is replaced.
                File.Delete(path);
                return new IndexCache(Connect(path), CacheOpenOutcome.Rebuilt);
            }
        }
        catch (Exception exception) when (exception is SqliteException or IOException or UnauthorizedAccessException)
        {
            // No file can be kept here; the run still gets an index, for as long as it lasts.
            return new IndexCache(Connect(":memory:"), CacheOpenOutcome.Unavailable);
        }
    }

    /// <summary>True for errors that mean the file is not a readable index, as opposed to a failed call.</summary>
    public static bool IsDamage(Exception exception) => exception switch
    {
        SqliteException sqlite => sqlite.SqliteErrorCode is SqliteCorrupt or SqliteNotADatabase,
        InvalidDataException refusal => refusal.Message == Strings.CacheNotOurs,
        _ => false,
    };

    public void WriteThumbnail(CacheSet set, string sourcePath, TileImage thumbnail)
    {
        using var command = Command(set, sourcePath,
            "INSERT OR REPLACE INTO thumbnails (set_name, aspect_ratio, source_path, width, height, pixels) "
            + "VALUES ($set, $aspect, $path, $width, $height, $pixels)");
        command.Parameters.AddWithValue("$width", thumbnail.Size.Width);
        command.Parameters.AddWithValue("$height", thumbnail.Size.Height);
        command.Parameters.AddWithValue("$pixels", MemoryMarshal.AsBytes(thumbnail.Pixels.Span).ToArray());
        command.ExecuteNonQuery();
    }

    public bool TryReadThumbnail(CacheSet set, string sourcePath, [NotNullWhen(true)] out TileImage? thumbnail)
    {
        using var command = Command(set, sourcePath,
            "SELECT width, height, pixels FROM thumbnails "
            + "WHERE set_name = $set AND aspect_ratio = $aspect AND source_path = $path");
        using var reader = command.ExecuteReader();
        if (!reader.Read())
        {
            thumbnail = null;
            return false;
        }

        var pixels = MemoryMarshal.Cast<byte, Rgb24>(reader.GetFieldValue<byte[]>(2)).ToArray();
        thumbnail = new TileImage(new ImageDimensions(reader.GetInt32(0), reader.GetInt32(1)), pixels);
        return true;
    }

    public void Dispose() => _connection.Dispose();

    /// <summary>A command naming one thumbnail: the whole set, not just its name, and the path's key.</summary>
    private SqliteCommand Command(CacheSet set, string sourcePath, string sql)
    {
        var command = _connection.CreateCommand();
        command.CommandText = sql;
        command.Parameters.AddWithValue("$set", set.Name);
        command.Parameters.AddWithValue("$aspect", set.AspectRatio);
        command.Parameters.AddWithValue("$path", PathKey.Normalise(sourcePath));
        return command;
    }

    /// <summary>Opens the file, marking and laying out a new one; another program's file is refused.</summary>
    private static SqliteConnection Connect(string path)
    {
        // Unpooled, so disposing really closes the file and a damaged one can be deleted.
        var connection = new SqliteConnection(
            new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        try
        {
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = "SELECT (SELECT application_id FROM pragma_application_id), (SELECT count(*) FROM sqlite_master)";
            using (var reader = command.ExecuteReader())
            {
                reader.Read();
                if (reader.GetInt64(0) == ApplicationId)
                    return connection;
                if (reader.GetInt64(0) != 0 || reader.GetInt64(1) != 0)
                    throw new InvalidDataException(Strings.CacheNotOurs);
            }

            using var transaction = connection.BeginTransaction();
            command.Transaction = transaction;
            command.CommandText =
                "CREATE TABLE thumbnails (set_name TEXT NOT NULL, aspect_ratio REAL NOT NULL, "
                + "source_path TEXT NOT NULL, width INTEGER NOT NULL, height INTEGER NOT NULL, pixels BLOB NOT NULL, "
                + "PRIMARY KEY (set_name, aspect_ratio, source_path)); "
                + $"PRAGMA application_id = {ApplicationId};";
            command.ExecuteNonQuery();
            transaction.Commit();
            return connection;
        }
        catch
        {
            connection.Dispose();
            throw;
        }
    }
}
