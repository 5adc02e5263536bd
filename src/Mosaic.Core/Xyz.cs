namespace Mosaic.Core;

/// <summary>A CIE XYZ colour under the sRGB (D65) white point.</summary>
public readonly record struct Xyz(double X, double Y, double Z);
