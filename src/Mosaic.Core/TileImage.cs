namespace Mosaic.Core;

/// <summary>A stored thumbnail: its size and its pixels, row by row.</summary>
public sealed record TileImage(ImageDimensions Size, ReadOnlyMemory<Rgb24> Pixels);
