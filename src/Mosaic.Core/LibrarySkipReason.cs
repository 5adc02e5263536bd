namespace Mosaic.Core;

/// <summary>Why a library candidate was left out.</summary>
public enum LibrarySkipReason
{
    /// <summary>The image is smaller than the minimum size.</summary>
    Undersized,

    /// <summary>The image could not be decoded.</summary>
    DecodeFailed,

    /// <summary>A folder could not be opened.</summary>
    FolderUnreadable,

    /// <summary>A symbolic link or reparse point was not followed.</summary>
    LinkNotFollowed,
}
