/*
 * Checks when a stored descriptor still matches its source file and how it keeps a relative path.
 */
namespace Mosaic.Core.Tests;

public class TileDescriptorTests
{
    private static readonly TileDescriptor Descriptor = new()
    {
        SourcePath = "tile.png",
        FileSizeBytes = 1000,
        LastModifiedUtc = new DateTimeOffset(2026, 1, 1, 12, 0, 0, TimeSpan.Zero),
        Color = default,
    };

    [Fact]
    public void MatchesSourceOfTheSameSizeWithinTwoSeconds()
    {
        // The same moment as seen from another time zone.
        var elsewhere = Descriptor.LastModifiedUtc.ToOffset(TimeSpan.FromHours(5));

        // Times compare as instants across offsets: 1.5 seconds apart still matches, 2.5 does not,
        // and any change in size fails.
        Assert.True(Descriptor.MatchesSource(1000, elsewhere.AddSeconds(1.5)));
        Assert.False(Descriptor.MatchesSource(1000, elsewhere.AddSeconds(2.5)));
        Assert.False(Descriptor.MatchesSource(1001, elsewhere));
    }

    [Fact]
    public void RelativeSourcePathIsStoredFull()
    {
        // The relative path given at initialisation reads back resolved against the current
        // directory, with case ignored.
        Assert.Equal(Path.GetFullPath("tile.png"), Descriptor.SourcePath, ignoreCase: true);
    }
}
