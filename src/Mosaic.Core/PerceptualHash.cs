namespace Mosaic.Core;

/// <summary>A 64-bit image hash; near duplicates differ in few of its bits.</summary>
public readonly record struct PerceptualHash(ulong Value);
