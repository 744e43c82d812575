namespace Rebex.Net;

/// <summary>
/// Specifies the type of a remote item.
/// </summary>
public enum SftpItemType
{
	/// <summary>
	/// The type of the item is unknown or cannot be specified.
	/// </summary>
	Unknown = 0,
	/// <summary>
	/// The item represents a FIFO type (posix only).
	/// </summary>
	Fifo = 0x1000,
	/// <summary>
	/// The item represents a character device (posix only).
	/// </summary>
	CharacterDevice = 0x2000,
	/// <summary>
	/// The item represents a directory.
	/// </summary>
	Directory = 0x4000,
	/// <summary>
	/// The item represents a block device (posix only).
	/// </summary>
	BlockDevice = 0x6000,
	/// <summary>
	/// The item represents a regular file or similar file type (posix only).
	/// </summary>
	RegularFile = 0x8000,
	/// <summary>
	/// The item represents a symbolic or soft link (posix only).
	/// </summary>
	Symlink = 0xA000,
	/// <summary>
	/// The item represents a socket (posix only).
	/// </summary>
	Socket = 0xC000
}
