/*
 * Checks that sRGB bytes round-trip exactly through linear light and that the XYZ and Oklab steps
 * put white at L = 1 with no hue.
 */
namespace Mosaic.Core.Tests;

public class ColorMathTests
{
    [Fact]
    public void EverySrgbLevelSurvivesLinearLight()
    {
        // Red and green run through all 256 levels and blue through 0 to 127, so each byte value
        // crosses both transfer functions.
        var levels = Enumerable.Range(0, 256)
            .Select(v => new Rgb24((byte)v, (byte)(255 - v), (byte)(v / 2)))
            .ToArray();

        Assert.Equal(levels, ColorMath.LinearToSrgb(levels.Select(ColorMath.SrgbToLinear).ToArray()));
    }

    [Fact]
    public void WhiteIsFullLightnessWithNoHue()
    {
        var white = ColorMath.XyzToLab(ColorMath.LinearToXyz(new LinearRgb(1, 1, 1)));

        Assert.Equal(1, white.L, 3);
        Assert.Equal(0, white.A, 3);
        Assert.Equal(0, white.B, 3);
    }
}
