namespace Mosaic.Core;

/// <summary>Why a cell was refused as a text tile.</summary>
public enum TextTileRejection
{
    /// <summary>Accepted, or the gate has not been reached yet.</summary>
    None,

    /// <summary>
    /// The cell's colour cannot be reached by the text rendering, so it is refused.
    /// </summary>
    OutOfGamut,

    InsufficientContrast,
}
