namespace Mosaic.Core;

/// <summary>A width and height in pixels.</summary>
public readonly record struct ImageDimensions(int Width, int Height);
