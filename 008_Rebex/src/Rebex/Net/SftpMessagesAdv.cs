/*
 * Builds more SFTP requests: directory creation and removal, stat by path or handle, and extension
 * requests that go out as type 200 followed by an extension name string. Extension classes derived
 * from SftpMessage_Extended also say, through DataType and CreateMessage, how the server's answer
 * is parsed: either into a type-201 reply class or into a status message. The two
 * filesystem-information replies turn raw unsigned counters into an SftpFileSystemInfo and replace
 * values that cannot be represented with null. Stat and Fstat add an info-flags field only when
 * compatLevel exceeds 3.
 */
using System;
using System.IO;
using System.Text;
using Rebex.Net;
using Rebex.IO;

namespace Rebex.Net
{
	#region SftpMessage_PosixRename

	/// <exclude/>
	internal class SftpMessage_PosixRename : SftpMessage
	{
		/// <summary>
		/// Sent as a string right after the request ID so the server can tell how to read the two
		/// paths that follow.
		/// </summary>
		public const string POSIX_RENAME_EXTENSION = "posix-rename@openssh.com";

		private uint _requestId;
		private string _targetPath;
		private string _sourcePath;

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 200);   // Extended
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, POSIX_RENAME_EXTENSION);
			// Source is written before target, even though the constructor and fields list them
			// the other way round.
			WriteString(stream, this._sourcePath);   // Ext: Source Path
			WriteString(stream, this._targetPath);   // Ext: Target Path
		}

		// Serialization constructor (from client to server).
		/// <exclude/>
		public SftpMessage_PosixRename(uint requestId, string sourcePath, string targetPath)
		{
			this._requestId = requestId;
			this._sourcePath = sourcePath;
			this._targetPath = targetPath;
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_EXTENDED ({0}, '{1}', '{2}', '{3}')", this._requestId, POSIX_RENAME_EXTENSION, this._sourcePath, this._targetPath);
		}
	}
	#endregion SftpMessage_PosixRename

	/// <summary>
	/// Extension request for hashes over a byte range of a file. The file is named either by a path
	/// or by an open handle, and the SftpHandle passed in decides which form is used.
	/// </summary>
	internal class SftpMessage_CheckFile : SftpMessage_Extended
	{
		private const string CheckFileName = "check-file-name";
		private const string CheckFileHandle = "check-file-handle";

		private uint _requestId;
		private SftpHandle _handle;
		private string _hashAlgorithm;
		private long _hashOffset;
		private long _hashLength;
		private uint _blockSize;


		/// <summary>
		/// A handle without a key selects the name variant; a handle with a key selects the handle
		/// variant. WriteMessage uses the same HasKey test, so the extension name and the
		/// identifying field always match.
		/// </summary>
		private string ExtensionName
		{
			get
			{
				if (!this._handle.HasKey)  // Local FileName
				{
					return CheckFileName;
				}
				return CheckFileHandle;
			}
		}


		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 200);   // Extended
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, this.ExtensionName);
			// With a key, the raw key bytes are sent; otherwise the filename is sent as a string.
			if (this._handle.HasKey)  // Handle
			{
				WriteBytes(stream, this._handle.Key.Value, false);  // Ext: Handle
			}
			else  // Local FileName
			{
				WriteString(stream, this._handle.Filename);  // Ext: Local FileName
			}
			// After the file identifier come the algorithm string, the offset and length as 64-bit
			// values, and the block size as the uint stored by the constructor.
			WriteString(stream, this._hashAlgorithm);   // Ext: Hash Algorithm
			WriteInt64(stream, this._hashOffset);   // Ext: Hash Offset
			WriteInt64(stream, this._hashLength);   // Ext: Hash Length
			WriteUInt32(stream, this._blockSize);   // Ext: Hash Block Size
		}

		// Serialization constructor (from client to server).
		public SftpMessage_CheckFile(uint requestId, SftpHandle handle, string hashAlgorithm, long hashOffset, long hashLength, int blockSize)
		{
			this._requestId = requestId;
			this._handle = handle;
			this._hashAlgorithm = hashAlgorithm;
			this._hashOffset = hashOffset;
			this._hashLength = hashLength;
			this._blockSize = (uint) blockSize;
		}
		
		public override string ToString()
		{
			// The handle is formatted through SftpHandle.ToString, so the text shows either the
			// hex key or the filename.
			return SftpUtils.Format("SSH_FXP_EXTENDED ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}')", this._requestId, this.ExtensionName, this._handle, this._hashAlgorithm, this._hashOffset, this._hashLength, this._blockSize);
		}

		public override Type DataType
		{
			get { return typeof(SftpMessage_ExtendedReply); }
		}

		/// <summary>
		/// The reply is parsed generically, leaving the hash data inside RawData for the caller to
		/// decode.
		/// </summary>
		public override SftpMessage CreateMessage(byte[] block, int offset, int length, Encoding encoding)
		{
			return new SftpMessage_ExtendedReply(block, offset, length, encoding);
		}
	}

	/// <summary>
	/// Generic extended reply. After the request ID and an extension name string, every remaining
	/// byte is kept undecoded in RawData.
	/// </summary>
	internal class SftpMessage_ExtendedReply : SftpMessage
	{
		private uint _requestId;
		private string _extensionName;
		private byte[] _rawData;
		
		public uint RequestId
		{
			get { return _requestId; }
			private set { _requestId = value; }
		}

		public string ExtensionName
		{
			get { return _extensionName; }
			private set { _extensionName = value; }
		}

		public byte[] RawData
		{
			get { return _rawData; }
			private set { _rawData = value; }
		}

		

		// Deserialization constructor (from server to client).
		public SftpMessage_ExtendedReply(byte[] block, int offset, int length, Encoding encoding)
		{
			SftpPacketReader reader = new SftpPacketReader(block, offset, length, encoding);
			// Any first byte other than 201 throws InvalidOperationException.
			if (reader.ReadByte() != 201)
				throw new InvalidOperationException("Invalid message.");

			this.RequestId = reader.ReadUInt32();   // Request ID
			this.ExtensionName = reader.ReadString();   // Extension Name
			// Reading BytesRemaining takes the whole tail of the block, however long it is, so
			// nothing after the name is interpreted here.
			this.RawData = reader.ReadBytes(reader.BytesRemaining);   // Rest of message is extension data
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_EXTENDED_REPLY ({0}, '{1}')", this.RequestId, this.ExtensionName);
		}
	}

	/// <summary>
	/// Creates a directory at the given path, always sending a freshly constructed SftpAttributes
	/// written with the stored context.
	/// </summary>
	internal class SftpMessage_MkDir : SftpMessage
	{
		private SftpContext _context;
		private uint _requestId;
		private string _path;
		private SftpAttributes _attributes;

		// Serialization constructor (from client to server).
		public SftpMessage_MkDir(uint requestId, string path, SftpContext context)
		{
			this._context = context;
			this._requestId = requestId;
			this._path = path;
			this._attributes = new SftpAttributes();
		}

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 14);   // SSH_FXP_MKDIR;
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, this._path);   // Path
			this._attributes.Write(stream, this._context);   // Atrributes
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_MKDIR ({0}, '{1}')", this._requestId, this._path);
		}
	}


	/// <summary>
	/// Removes the directory at the given path; only the request ID and path follow the type byte.
	/// </summary>
	internal class SftpMessage_RmDir : SftpMessage
	{
		private uint _requestId;
		private string _path;

		// Serialization constructor (from client to server).
		public SftpMessage_RmDir(uint requestId, string path)
		{
			this._requestId = requestId;
			this._path = path;
		}

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 15);   // SSH_FXP_RMDIR;
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, this._path);   // Path
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_RMDIR ({0}, '{1}')", this._requestId, this._path);
		}
	}


	/// <summary>
	/// Requests attributes for a path. The same class produces both the link-following and the
	/// non-following request, chosen by followLinks.
	/// </summary>
	internal class SftpMessage_Stat : SftpMessage
	{
		private int _compatLevel;
		private uint _requestId;
		private string _path;
		private bool _followLinks;
		private SftpInfoFlags _infoFlags;

		public override void WriteMessage(SftpPacketWriter stream)
		{
			if (this._followLinks)
				WriteMessageType(stream, 17);   // SSH_FXP_STAT (follow links)
			else
				WriteMessageType(stream, 7);   // SSH_FXP_LSTAT (do not follow links)
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, this._path);   // Path

			// With compatLevel 3 the message ends after the path. With 4 or higher a uint32 of
			// info flags is appended, telling the server which attributes are wanted.
			if (this._compatLevel > 3)
			{
				// SSH_FILEXFER_ATTR_FLAGS are present in Version 4 and above.
				WriteUInt32(stream, (uint) this._infoFlags);   // flags
			}
		}

		// Serialization constructor (from client to server).
		public SftpMessage_Stat(uint requestId, string path, bool followLinks, SftpInfoFlags infoFlags, int compatLevel)
		{
			this._compatLevel = compatLevel;
			this._requestId = requestId;
			this._path = path;
			this._followLinks = followLinks;
			this._infoFlags = infoFlags;
		}
		
		public override string ToString()
		{
			if (this._followLinks)
				return SftpUtils.Format("SSH_FXP_STAT ({0}, '{1}')", this._requestId, _path);
			else
				return SftpUtils.Format("SSH_FXP_LSTAT ({0}, '{1}')", this._requestId, this._path);
		}
	}


	/// <summary>
	/// Filesystem-statistics extension request for a path. Its reply is parsed by CreateMessage
	/// into SftpMessage_StatVfs_ExtendedReply.
	/// </summary>
	internal class SftpMessage_StatVfs : SftpMessage_Extended
	{
		public const string FilesystemInfo = "statvfs@openssh.com";

		private uint _requestId;
		private string _path;

		public override Type DataType
		{
			get { return typeof(SftpMessage_StatVfs_ExtendedReply); }
		}

		public override SftpMessage CreateMessage(byte[] block, int offset, int length, Encoding encoding)
		{
			return new SftpMessage_StatVfs_ExtendedReply(block, offset, length, encoding);
		}
	

		// Serialization constructor (from client to server).
		public SftpMessage_StatVfs(uint requestId, string path)
		{
			this._requestId = requestId;
			this._path = path;
		}

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 200);   // Extended
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, FilesystemInfo);
			WriteString(stream, this._path);   // Path
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_EXTENDED ({0}, '{1}', '{2}')", this._requestId, FilesystemInfo, this._path);
		}
	}

	/// <summary>
	/// Common base for the two filesystem replies, so either one can be turned into an
	/// SftpFileSystemInfo through the same call.
	/// </summary>
	internal abstract class SftpMessage_FilesystemInfo : SftpMessage
	{
		public abstract SftpFileSystemInfo ToFileSystemInfo();

		protected SftpMessage_FilesystemInfo()
		{
		}
	}

	/// <summary>
	/// Filesystem-statistics reply holding eleven unsigned 64-bit counters in the order the server
	/// sends them.
	/// </summary>
	internal class SftpMessage_StatVfs_ExtendedReply : SftpMessage_FilesystemInfo
	{
		private const int SSH_FXE_STATVFS_ST_RDONLY = 0x1;
		private const int SSH_FXE_STATVFS_ST_NOSUID = 0x2;

		private uint _requestId;
		private ulong _blockSize;
		private ulong _fragmentSize;
		private ulong _totalBlocks;
		private ulong _freeBlocks;
		private ulong _availableBlocks;
		private ulong _totalNodes;
		private ulong _freeNodes;
		private ulong _availableNodes;
		private ulong _fileSystemId;
		private ulong _mountFlags;
		private ulong _maximumFilenameLength;

		// Deserialization constructor (from server to client).
		public SftpMessage_StatVfs_ExtendedReply(byte[] block, int offset, int length, Encoding encoding)
		{
			SftpPacketReader reader = new SftpPacketReader(block, offset, length, encoding);
			// Any first byte other than 201 throws InvalidOperationException. Unlike
			// SftpMessage_ExtendedReply, no extension name is read: the counters follow the
			// request ID directly.
			if (reader.ReadByte() != 201)
				throw new InvalidOperationException("Invalid message.");

			this._requestId = reader.ReadUInt32();   // Request ID
			this._blockSize = reader.ReadUInt64();
			this._fragmentSize = reader.ReadUInt64();
			this._totalBlocks = reader.ReadUInt64();
			this._freeBlocks = reader.ReadUInt64();
			this._availableBlocks = reader.ReadUInt64();
			this._totalNodes = reader.ReadUInt64();
			this._freeNodes = reader.ReadUInt64();
			this._availableNodes = reader.ReadUInt64();
			this._fileSystemId = reader.ReadUInt64();
			this._mountFlags = reader.ReadUInt64();
			this._maximumFilenameLength = reader.ReadUInt64();
		}

		public override SftpFileSystemInfo ToFileSystemInfo()
		{
			// Unsigned counters above long.MaxValue, or above int.MaxValue for fragment size,
			// become null instead of wrapping to negative values. A fragment size of 4096 passes
			// through as 4096; 2^31 gives null.
			long? totalBlocks = this._totalBlocks <= long.MaxValue ? (long)this._totalBlocks : (long?)null;
			int? fragmentSize = this._fragmentSize <= int.MaxValue ? (int)this._fragmentSize : (int?)null;
			long? freeBlocks = this._freeBlocks <= long.MaxValue ? (long)this._freeBlocks : (long?)null;
			long? availableBlocks = this._availableBlocks <= long.MaxValue ? (long)this._availableBlocks : (long?)null;
			long? fileSystemId = this._fileSystemId <= long.MaxValue ? (long)this._fileSystemId : (long?)null;

			// The read-only result is the mount flags ANDed with 0x1: flags 0x3 give true, and 0x2
			// gives false.
			return new SftpFileSystemInfo(
				totalBlocks,
				fragmentSize,
				freeBlocks,
				availableBlocks,
				fileSystemId,
				(this._mountFlags & SSH_FXE_STATVFS_ST_RDONLY) != 0
				);
		}

		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_EXTENDED_REPLY ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11})", this._requestId, this._blockSize, this._fragmentSize, this._totalBlocks, this._freeBlocks, this._availableBlocks, this._totalNodes, this._freeNodes, this._availableNodes, this._fileSystemId, this._mountFlags, this._maximumFilenameLength);
		}
	}


	/// <summary>
	/// Extension request to flush an open file handle to storage; only the handle bytes follow the
	/// extension name.
	/// </summary>
	internal class SftpMessage_Fsync : SftpMessage_Extended
	{
		public const string Fsync = "fsync@openssh.com";

		private uint _requestId;
		private byte[] _handle;

		// Serialization constructor (from client to server).
		public SftpMessage_Fsync(uint requestId, byte[] handle)
		{
			this._requestId = requestId;
			this._handle = handle;
		}

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 200);   // Extended
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, Fsync);
			WriteBytes(stream, this._handle, false);   // Handle
		}
		
		/// <summary>
		/// Returns null here, while CreateMessage still parses the reply, as a status message
		/// rather than an extended reply.
		/// </summary>
		public override Type DataType
		{
			get { return null; }
		}

		public override SftpMessage CreateMessage(byte[] block, int offset, int length, Encoding encoding)
		{
			return new SftpMessage_Status(block, offset, length, encoding);
		}

		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_EXTENDED ({0}, '{1}', 0x{2})", this._requestId, Fsync, HexEncodeString(this._handle));
		}
	}


	/// <summary>
	/// Requests attributes of an open handle. It follows the same compatLevel rule as
	/// SftpMessage_Stat, but there is no link-following choice.
	/// </summary>
	internal class SftpMessage_Fstat : SftpMessage
	{
		private int _compatLevel;
		private uint _requestId;
		private byte[] _handle;
		private SftpInfoFlags _infoFlags;

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 8);   // SSH_FXP_FSTAT
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteBytes(stream, this._handle, false);   // Handle

			if (this._compatLevel > 3)
			{
				// SSH_FILEXFER_ATTR_FLAGS are present in Version 4 and above.
				WriteUInt32(stream, (uint) this._infoFlags);   // flags
			}
		}

		// Serialization constructor (from client to server).
		public SftpMessage_Fstat(uint requestId, byte[] handle, SftpInfoFlags infoFlags, int compatLevel)
		{
			this._compatLevel = compatLevel;
			this._requestId = requestId;
			this._handle = handle;
			this._infoFlags = infoFlags;
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_FSTAT ({0}, 0x{1})", this._requestId, HexEncodeString(this._handle));
		}
	}


	/// <summary>
	/// Extension request for space figures of the filesystem holding a path. Its reply is parsed
	/// into SftpMessage_Space_Available_ExtendedReply.
	/// </summary>
	internal class SftpMessage_Space_Available : SftpMessage_Extended
	{
		private uint _requestId;
		private const string SpaceAvailable = "space-available";
		private string _path;

		public override Type DataType
		{
			get { return typeof(SftpMessage_Space_Available_ExtendedReply); }
		}

		public override SftpMessage CreateMessage(byte[] block, int offset, int length, Encoding encoding)
		{
			return new SftpMessage_Space_Available_ExtendedReply(block, offset, length, encoding);
		}
	

		// Serialization constructor (from client to server).
		public SftpMessage_Space_Available(uint requestId, string path)
		{
			this._requestId = requestId;
			this._path = path;
		}
		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 200);   // Extended
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, SpaceAvailable);
			WriteString(stream, this._path);   // Path
		}
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_EXTENDED ({0}, '{1}', '{2}')", this._requestId, SpaceAvailable, this._path);
		}
	}

	/// <summary>
	/// Space reply: the request ID, four unsigned 64-bit byte counts, then a 32-bit allocation unit
	/// size, read in that order after the 201 type byte is checked.
	/// </summary>
	internal class SftpMessage_Space_Available_ExtendedReply : SftpMessage_FilesystemInfo
	{
		private uint _requestId;
		private ulong _bytesOnDevice;
		private ulong _unusedBytesOnDevice;
		private ulong _bytesAvailableToUser;
		private ulong _unusedBytesAvailableToUser;
		private uint _bytesPerAllocationUnit;

		// Deserialization constructor (from server to client).
		public SftpMessage_Space_Available_ExtendedReply(byte[] block, int offset, int length, Encoding encoding)
		{
			SftpPacketReader reader = new SftpPacketReader(block, offset, length, encoding);
			if (reader.ReadByte() != 201)
				throw new InvalidOperationException("Invalid message.");

			this._requestId = reader.ReadUInt32();   // Request ID
			this._bytesOnDevice = reader.ReadUInt64();
			this._unusedBytesOnDevice = reader.ReadUInt64();
			this._bytesAvailableToUser = reader.ReadUInt64();
			this._unusedBytesAvailableToUser = reader.ReadUInt64();
			this._bytesPerAllocationUnit = reader.ReadUInt32();
		}

		public override SftpFileSystemInfo ToFileSystemInfo()
		{
			// Each value is cast first and then tested for > 0, so zero becomes null, and so does
			// any value whose cast turns negative. For example, 2^63 becomes long.MinValue and
			// gives null. The same applies to an allocation unit above int.MaxValue.
			long? bytesOnDevice = (long)this._bytesOnDevice > 0 ? (long)this._bytesOnDevice : (long?)null;
			long? unusedBytesOnDevice = (long)this._unusedBytesOnDevice > 0 ? (long)this._unusedBytesOnDevice : (long?)null;
			long? unusedBytesAvailableToUser = (long)this._unusedBytesAvailableToUser > 0 ? (long)this._unusedBytesAvailableToUser : (long?)null;
			int? bytesPerAllocationUnit = (int)this._bytesPerAllocationUnit > 0 ? (int)this._bytesPerAllocationUnit : (int?)null;

			return new SftpFileSystemInfo(
				bytesOnDevice,
				unusedBytesOnDevice,
				unusedBytesAvailableToUser,
				bytesPerAllocationUnit
				);
		}

		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_EXTENDED_REPLY ({0}, {1}, {2}, {3}, {4})", this._requestId, this._bytesOnDevice, this._unusedBytesOnDevice, this._bytesAvailableToUser, this._unusedBytesAvailableToUser);
		}
	}


	/// <summary>
	/// Extension request to create a hard link. The existing file path is written first and the new
	/// link path second.
	/// </summary>
	internal class SftpMessage_Hardlink : SftpMessage_Extended
	{
		public const string Hardlink = "hardlink@openssh.com";

		private uint _requestId;
		private string _existingFilePath;
		private string _linkPath;

		// Serialization constructor (from client to server).
		public SftpMessage_Hardlink(uint requestId, string existingFilePath, string linkPath)
		{
			this._requestId = requestId;
			this._existingFilePath = existingFilePath;
			this._linkPath = linkPath;
		}

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 200);   // Extended
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, Hardlink);
			WriteString(stream, this._existingFilePath);
			WriteString(stream, this._linkPath);
		}
		
		/// <summary>
		/// As with SftpMessage_Fsync, DataType is null while CreateMessage parses the answer as a
		/// status message.
		/// </summary>
		public override Type DataType
		{
			get { return null; }
		}

		public override SftpMessage CreateMessage(byte[] block, int offset, int length, Encoding encoding)
		{
			return new SftpMessage_Status(block, offset, length, encoding);
		}

		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_EXTENDED ({0}, '{1}', '{2}', '{3}')", this._requestId, Hardlink, this._existingFilePath, this._linkPath);
		}
	}
}
