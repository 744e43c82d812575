/*
 * Defines numeric codes and bit masks for SFTP packets and status replies, file attributes, access
 * rights, and channel, message and configuration states. The values are explicit so they hold when
 * cast to and from integers.
 */
using System;

namespace zalbenor
{
	internal enum SftpPacketType
	{
		Init = 1,
		Version = 2,
		Open = 3,
		Close = 4,
		Read = 5,
		Write = 6,
		LStat = 7,
		FStat = 8,
		SetStat = 9,
		FSetStat = 10,
		OpenDir = 11,
		ReadDir = 12,
		Remove = 13,
		MkDir = 14,
		RmDir = 15,
		RealPath = 16,
		Stat = 17,
		Rename = 18,
		ReadLink = 19,
		SymLink = 20,
		Link = 21,
		Block = 22,
		Unblock = 23,
		/// <summary>
		/// Reply types start at 101, leaving a gap after the request codes that end at 23.
		/// </summary>
		Status = 101,
		Handle = 102,
		Data = 103,
		Name = 104,
		Attrs = 105,
		Extended = 200,
		ExtendedReply = 201,
	}

	/// <summary>
	/// Flags combine by OR, so Read | List is 17.
	/// </summary>
	[Flags]
	internal enum AccessRights
	{
		None = 0,
		Read = 1,
		Write = 2,
		Create = 4,
		Delete = 8,
		List = 16
	}

	internal enum SftpStatusCode : uint
	{
		Ok = 0,
		Eof = 1,
		NoSuchFile = 2,
		PermissionDenied = 3,
		Failure = 4,
		BadMessage = 5,
		NoConnection = 6,
		ConnectionLost = 7,
		OperationUnsupported = 8,
		InvalidHandle = 9,
		/// <summary>
		/// Alias of InvalidHandle. Both are 9, so converting 9 to a name yields just one of the two
		/// names.
		/// </summary>
		BadHandle = 9,
		NoSuchPath = 10,
		FileAlreadyExists = 11,
		WriteProtect = 12,
		NoMedia = 13,
		NoSpaceOnFileSystem = 14
	}

	internal enum FileAttributeBits : uint
	{
		ReadOnly = 0x1,
		System = 0x2,
		Hidden = 0x4,
		CaseInsensitive = 0x8,
		IgnoreCase = 0x8,
		Archive = 0x10,
		Encrypted = 0x20,
		Compressed = 0x40,
		Sparse = 0x80,
		AppendOnly = 0x100,
		Immutable = 0x200,
		Extended = 0x80000000,
		/// <summary>
		/// Combines seven bits into 0x1BD, leaving out System, Compressed, Immutable and Extended.
		/// </summary>
		Supported = (ReadOnly | Hidden | CaseInsensitive | Archive | Encrypted | Sparse | AppendOnly)
	}

	[Flags]
	internal enum AvailableFileInfo : uint
	{
		Size = 0x01,
		Owner = 0x02,
		Permissions = 0x04,
		AccessTime = 0x08,
		ModificationTime = 0x10,
		CreationTime = 0x20,
		Attributes = 0x40,
		/// <summary>
		/// All seven bits together equal 0x7F.
		/// </summary>
		All = (Size | Owner | Permissions | AccessTime | ModificationTime | CreationTime | Attributes)
	}

	internal enum ConfigurationKind
	{
		Default = 0,
		Server = 1,
		User = 2,
		Session = 3
	}

	internal enum FileAccessKind
	{
		Read = 0,
		Write = 1,
		ReadWrite = 2
	}

	internal enum ChannelState
	{
		Opening = 0,
		Open = 1,
		Closing = 2,
		Closed = 3
	}

	public enum FingerprintFormat
	{
		None = 0,
		Hex = 1,
		Base64 = 2
	}

	internal enum SwitchState
	{
		Off = 0,
		On = 1
	}

	internal enum ChannelRequestKind
	{
		None = 0,
		Shell = 1,
		Exec = 2
	}

	public enum TransferProgressState
	{
		Starting,
		Transferring,
		Completed
	}

	/// <summary>
	/// Every value must fit in one byte because the underlying type is byte.
	/// </summary>
	internal enum MessageKind : byte
	{
		Data = 1,
		ExtendedData = 2,
		Eof = 3,
		Close = 4,
		Request = 5,
	}
}
