/*
 * Checks that the resource strings load and that RenderSummary takes its three numbers in tile,
 * source and run order.
 */
namespace Mosaic.Core.Tests;

public class StringsTests
{
    [Fact]
    public void StringsComeFromTheResource()
    {
        Assert.Equal("Cache file is not a Mosaic index.", Strings.CacheNotOurs);
        Assert.Equal("Wrote 12 tiles, 5 distinct sources, longest run 3.",
            string.Format(Strings.RenderSummary, 12, 5, 3));
    }
}
