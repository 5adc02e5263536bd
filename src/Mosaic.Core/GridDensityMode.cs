/*
 * Names the two ways a grid's density can be specified.
 */
namespace Mosaic.Core;

public enum GridDensityMode
{
    TilesAcross,
    ApproximateTileCount,
}
