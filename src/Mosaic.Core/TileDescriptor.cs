/*
 * Describes one source image by normalised path, size, UTC timestamp, colour and hash, and checks
 * that a file still matches it.
 */
namespace Mosaic.Core;

public sealed record TileDescriptor {
	public static readonly TimeSpan TimestampTolerance = TimeSpan.FromSeconds(2);

	public required string SourcePath {
		get;
		init => field = PathKey.Normalise(value);
	} = string.Empty;

	public required long FileSizeBytes {
		get;
		init;
	}

	public required DateTimeOffset LastModifiedUtc {
		get;
		init => field = value.ToUniversalTime();
	}

	public required ColorDescriptor Color {
		get;
		init;
	}

	public PerceptualHash Hash {
		get;
		init;
	}

	/// <summary>
	/// Size must match exactly, but timestamps may differ by up to two seconds either way, so 10.0
	/// s against 11.5 s still matches.
	/// </summary>
	public bool MatchesSource(long fileSizeBytes, DateTimeOffset lastModified) =>
		FileSizeBytes == fileSizeBytes
		&& (LastModifiedUtc - lastModified.ToUniversalTime()).Duration() <= TimestampTolerance;
}
