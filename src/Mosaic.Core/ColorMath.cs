namespace Mosaic.Core;

/// <summary>
/// Conversions between sRGB bytes, linear light, XYZ and Oklab. Averaging happens in linear light;
/// sRGB bytes are only the storage form.
/// </summary>
public static class ColorMath
{
    public static LinearRgb SrgbToLinear(Rgb24 color)
        => new(ToLinear(color.R), ToLinear(color.G), ToLinear(color.B));

    public static Rgb24[] LinearToSrgb(LinearRgb[] colors)
    {
        var result = new Rgb24[colors.Length];
        for (var i = 0; i < colors.Length; i++)
            result[i] = new Rgb24(ToSrgb(colors[i].R), ToSrgb(colors[i].G), ToSrgb(colors[i].B));
        return result;
    }

    /// <summary>The sRGB primaries with the D65 white point.</summary>
    public static Xyz LinearToXyz(LinearRgb color) => new(
        0.4124564 * color.R + 0.3575761 * color.G + 0.1804375 * color.B,
        0.2126729 * color.R + 0.7151522 * color.G + 0.0721750 * color.B,
        0.0193339 * color.R + 0.1191920 * color.G + 0.9503041 * color.B);

    /// <summary>Oklab: XYZ to cone responses, a cube root, then the opponent axes.</summary>
    public static Lab XyzToLab(Xyz color)
    {
        var l = Math.Cbrt(0.8189330101 * color.X + 0.3618667424 * color.Y - 0.1288597137 * color.Z);
        var m = Math.Cbrt(0.0329845436 * color.X + 0.9293118715 * color.Y + 0.0361456387 * color.Z);
        var s = Math.Cbrt(0.0482003018 * color.X + 0.2643662691 * color.Y + 0.6338517070 * color.Z);
        return new Lab(
            0.2104542553 * l + 0.7936177850 * m - 0.0040720468 * s,
            1.9779984951 * l - 2.4285922050 * m + 0.4505937099 * s,
            0.0259040371 * l + 0.7827717662 * m - 0.8086757660 * s);
    }

    private static double ToLinear(byte value)
    {
        var encoded = value / 255.0;
        return encoded <= 0.04045 ? encoded / 12.92 : Math.Pow((encoded + 0.055) / 1.055, 2.4);
    }

    private static byte ToSrgb(double linear)
    {
        linear = Math.Clamp(linear, 0, 1);
        var encoded = linear <= 0.0031308 ? linear * 12.92 : 1.055 * Math.Pow(linear, 1 / 2.4) - 0.055;
        return (byte)Math.Round(encoded * 255);
    }
}
