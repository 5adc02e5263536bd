/*
 * IsNearBlank holds only when the lightness spread is strictly below the threshold: 0.02 passes at
 * 0.03 but not at 0.02.
 */
namespace Mosaic.Core.Tests;

public class ColorDescriptorTests
{
    [Fact]
    public void NearBlankOnlyBelowTheThreshold()
    {
        var descriptor = new ColorDescriptor(default, default, LightnessStdDev: 0.02);

        Assert.True(descriptor.IsNearBlank(0.03));
        Assert.False(descriptor.IsNearBlank(0.02));
    }
}
