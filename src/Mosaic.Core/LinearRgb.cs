namespace Mosaic.Core;

/// <summary>An sRGB colour with the transfer function removed, so components average as light does.</summary>
public readonly record struct LinearRgb(double R, double G, double B);
