namespace Mosaic.Core;

/// <summary>An Oklab colour: perceptual lightness <see cref="L"/> and the two opponent axes.</summary>
public readonly record struct Lab(double L, double A, double B);
