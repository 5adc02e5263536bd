namespace Mosaic.Core;

/// <summary>A set of thumbnails in the index, all cropped at <see cref="AspectRatio"/>.</summary>
public sealed record CacheSet(string Name, double AspectRatio);
