namespace Mosaic.Core;

/// <summary>The mean colour of each quadrant of a tile.</summary>
public readonly record struct SubcellLab(Lab TopLeft, Lab TopRight, Lab BottomLeft, Lab BottomRight);
