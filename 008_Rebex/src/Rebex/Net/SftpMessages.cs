/*
 * Defines SFTP packet classes that either serialize a client request or parse a server reply.
 * Request classes keep their arguments from the constructor. WriteMessage emits them through the
 * base write helpers as a type byte, the request ID, then the type-specific fields in wire order.
 * Reply classes take a raw block, check its leading type byte, then read the request ID and
 * payload in order with an SftpPacketReader. ToString gives a one-line text form of each message,
 * with byte handles shown as hex.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.IO;

namespace Rebex.Net
{
	#region PACKET OPS

	/// <summary>
	/// Base for extension requests that carry their own reply handling: DataType exposes a reply
	/// type and CreateMessage parses a raw reply block into a message. Subclasses supply both, and
	/// the two need not agree.
	/// </summary>
	internal abstract class SftpMessage_Extended : SftpMessage
	{

		public abstract Type DataType { get; }

		public abstract SftpMessage CreateMessage(byte[] block, int offset, int length, Encoding encoding);

		protected SftpMessage_Extended()
		{
		}
	}


	/// <summary>
	/// Asks for the next batch of entries of an already opened directory, identified only by the
	/// handle bytes the server returned when it was opened.
	/// </summary>
	internal class SftpMessage_GetDirContent : SftpMessage
	{
		private uint _requestId;
		private byte[] _handle;

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 12);   // SSH_FXP_READDIR
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteBytes(stream, this._handle, false);   // Handle
		}

		public SftpMessage_GetDirContent(uint requestId, byte[] handle)
		{
			this._requestId = requestId;
			this._handle = handle;
		}
		
		public override string ToString()
		{
			return SftpUtils.Format(@"SSH_FXP_READDIR ({0}, 0x{1})", this._requestId, HexEncodeString(this._handle));
		}
	}


	/// <summary>
	/// Parsed name reply: a request ID, then a count, then that many items read back to back from
	/// the same reader.
	/// </summary>
	internal class SftpMessage_NameDesc : SftpMessage
	{
		private uint _requestId;
		private SftpItem[] _items;
		private bool _forceLong;

		public uint RequestId
		{
			get { return _requestId; }
		}
		
		public SftpItem[] Items
		{
			get { return _items; }
		}

		// Deserialization constructor (from server to client).
		public SftpMessage_NameDesc(byte[] block, int offset, int length, Encoding encoding, int compatLevel, bool isWin32)
		{
			SftpPacketReader reader = new SftpPacketReader(block, offset, length, encoding);
			// Any first byte other than 104 throws InvalidOperationException before the rest of
			// the block is touched.
			if (reader.ReadByte() != 104)
				throw new InvalidOperationException("Invalid message.");
			
			// Read Request ID
			this._requestId = reader.ReadUInt32();
			
			// Read names
			uint count = reader.ReadUInt32();
			
			// The count comes straight from the server. A count of 0 yields an empty Items array.
			// Each SftpItem consumes its own bytes from the shared reader, so items must be read
			// strictly in order, and compatLevel and isWin32 are passed through unchanged to every
			// item.
			List<SftpItem> alItems = new List<SftpItem>();
			for (int i = 0; i < count; i++)
			{
				SftpItem item = new SftpItem(reader, compatLevel, isWin32);
				alItems.Add(item);
			}
			
			this._items = alItems.ToArray();
		}

		/// <summary>
		/// Affects only ToString; parsing and Items are the same whichever way it is set.
		/// </summary>
		internal bool ForceLong
		{
			get { return this._forceLong; }
			set { this._forceLong = value; }
		}

		public override string ToString()
		{
			// With ForceLong set and exactly one item, the text shows that item's path. Otherwise
			// it shows a count with a plural suffix: 0 gives "0 items", 1 gives "1 item" and 3
			// gives "3 items".
			if (this.ForceLong && _items.Length == 1)
			{
				return SftpUtils.Format(@"SSH_FXP_NAME ({0}, '{1}')", _requestId, _items[0].Path);
			}
			else
			{
				return SftpUtils.Format(@"SSH_FXP_NAME ({0}, {1} item{2})", _requestId, _items.Length, (_items.Length != 1 ? "s":""));
			}
		}
	}


	/// <summary>
	/// Request for the target of the link at the given path; the path is sent as a string after the
	/// request ID.
	/// </summary>
	internal class SftpMessage_ReadLink : SftpMessage
	{
		private uint _requestId;
		private string _path;

		// Serialization constructor (from client to server).
		public SftpMessage_ReadLink(uint requestId, string path)
		{
			this._requestId = requestId;
			this._path = path;
		}

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 19);   // SSH_FXP_READLINK
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, this._path);   // Path
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_READLINK ({0}, '{1}')", this._requestId, this._path);
		}
	}

	/// <summary>
	/// Request for the server's resolved form of a path, sent as a single string after the request
	/// ID.
	/// </summary>
	internal class SftpMessage_RealPath : SftpMessage
	{
		private uint _requestId;
		private string _path;

		// Serialization constructor (from client to server).
		public SftpMessage_RealPath(uint requestId, string path)
		{
			this._requestId = requestId;
			this._path = path;
		}

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 16);   // SSH_FXP_REALPATH
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, this._path);   // Path
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_REALPATH ({0}, '{1}')", this._requestId, this._path);
		}
	}

	/// <summary>
	/// The two paths are stored already in wire order, so WriteMessage and ToString never need to
	/// know which one is the link.
	/// </summary>
	internal class SftpMessage_Symlink : SftpMessage
	{
		private uint _requestId;
		private string _firstPath;
		private string _secondPath;

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 20);   // SSH_FXP_SYMLINK
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, this._firstPath);   // First Path
			WriteString(stream, this._secondPath);   // Second Path
		}

		// Serialization constructor (from client to server).
		public SftpMessage_Symlink(uint requestId, string linkPath, string targetPath, bool targetPathFirst)
		{
			this._requestId = requestId;
			
			// Chooses the order of the two paths on the wire. With linkPath "a", targetPath "b"
			// and targetPathFirst true, "b" is written first and "a" second; with false, "a" comes
			// first.
			if (targetPathFirst)
			{
				this._firstPath = targetPath;
				this._secondPath = linkPath;
			}
			else
			{
				this._firstPath = linkPath;
				this._secondPath = targetPath;
			}
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_SYMLINK ({0}, '{1}', '{2}')", this._requestId, this._firstPath, this._secondPath);
		}
	}

	/// <summary>
	/// Sets attributes on a path. The attributes serialize themselves after the path using the
	/// stored SftpContext, so the context must be supplied when the message is built, not when it
	/// is written.
	/// </summary>
	internal class SftpMessage_SetAttributes : SftpMessage
	{
		private SftpContext _context;
		private uint _requestId;
		private string _path;
		private SftpAttributes _attributes;

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 9);   // SSH_FXP_SETSTAT
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, this._path);   // Path
			this._attributes.Write(stream, this._context);   // Atrributes
		}

		// Serialization constructor (from client to server).
		public SftpMessage_SetAttributes(uint requestId, string path, SftpAttributes attributes, SftpContext context)
		{
			this._context = context;
			this._requestId = requestId;
			this._path = path;
			this._attributes = attributes;
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_SETSTAT ({0}, '{1}')", this._requestId, this._path);
		}
	}


	/// <summary>
	/// Same as SftpMessage_SetAttributes, but the target is an open handle given as bytes rather
	/// than a path.
	/// </summary>
	internal class SftpMessage_SetAttributes2 : SftpMessage
	{
		private SftpContext _context;
		private uint _requestId;
		private byte[] _handle;
		private SftpAttributes _attributes;

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 10);   // SSH_FXP_FSETSTAT
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteBytes(stream, this._handle, false);   // Handle
			
			this._attributes.Write(stream, this._context);   // Atrributes
		}

		// Serialization constructor (from client to server).
		public SftpMessage_SetAttributes2(uint requestId, byte[] handle, SftpAttributes attributes, SftpContext context)
		{
			this._context = context;
			this._requestId = requestId;
			this._handle = handle;
			this._attributes = attributes;
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_FSETSTAT ({0}, 0x{1})", this._requestId, HexEncodeString(this._handle));
		}
	}


	internal class SftpMessage_Open : SftpMessage
	{
		private SftpContext _context;
		private uint _requestId;
		private string _path;
		private uint _flags;
		private SftpAttributes _attributes;

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 3);   // SSH_FXP_OPEN
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteString(stream, this._path);   // Path
			WriteUInt32(stream, this._flags);   // Open flags
			this._attributes.Write(stream, this._context);   // Atrributes
		}

		// Serialization constructor (from client to server).
		public SftpMessage_Open(uint requestId, string path, SftpOpenMode mode, SftpContext context)
		{
			this._context = context;
			this._requestId = requestId;
			this._path = path;
			// The open mode enum is sent as its raw numeric value, so its members must match the
			// wire bit values.
			this._flags = (uint)mode;
			// Open always sends a freshly constructed SftpAttributes, so this class gives no way
			// to pass initial attributes for a created file.
			this._attributes = new SftpAttributes();
		}

		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_OPEN ({0}, '{1}', {2})", this._requestId, this._path, this._flags);
		}
	}


	/// <summary>
	/// Requests a block of an open file. The length is accepted as int and stored as uint for the
	/// wire, and the offset is written as a 64-bit value.
	/// </summary>
	internal class SftpMessage_Read : SftpMessage
	{
		private uint _requestId;
		private byte[] _handle;
		private long _offset;
		private uint _length;

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 5);   // SSH_FXP_READ
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteBytes(stream, this._handle, false);   // Handle
			WriteInt64(stream, this._offset);   // Offset
			WriteUInt32(stream, this._length);   // Length
		}

		// Serialization constructor (from client to server).
		public SftpMessage_Read(uint requestId, byte[] handle, long offset, int length)
		{
			this._requestId = requestId;
			this._handle = handle;
			this._offset = offset;
			this._length = (uint)length;
		}

		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_READ ({0}, 0x{1}, {2}, {3})", this._requestId, HexEncodeString(this._handle), this._offset, this._length);
		}
	}


	internal class SftpMessage_Write : SftpMessage
	{
		private uint _requestId;
		private byte[] _handle;
		private long _offset;
		private byte[] _data;
		private int _dataOffset;
		private int _count;

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 6);   // SSH_FXP_WRITE
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteBytes(stream, this._handle, false);   // Handle
			WriteInt64(stream, this._offset);   // Offset
			// Only the slice of the caller's buffer is sent: with a 100-byte buffer, dataOffset 10
			// and count 20, bytes 10 through 29 are written. The buffer is read when WriteMessage
			// runs, not in the constructor.
			WriteBytes(stream, this._data, this._dataOffset, this._count, false);   // Data
		}

		// Serialization constructor (from client to server).
		public SftpMessage_Write(uint requestId, byte[] handle, long offset, byte[] data, int dataOffset, int count)
		{
			this._requestId = requestId;
			this._handle = handle;
			this._offset = offset;
			this._data = data;
			this._dataOffset = dataOffset;
			this._count = count;
		}

		public override string ToString()
		{
			// The byte count gets a plural suffix except when it is exactly 1.
			return SftpUtils.Format("SSH_FXP_WRITE ({0}, 0x{1}, {2}, {3} byte{4})", this._requestId, HexEncodeString(this._handle), this._offset, this._count, (this._count != 1 ? "s" : ""));
		}
	}


	/// <summary>
	/// Releases an open file or directory handle on the server; only the request ID and handle
	/// bytes are sent.
	/// </summary>
	internal class SftpMessage_Close : SftpMessage
	{
		private uint _requestId;
		private byte[] _handle;

		public override void WriteMessage(SftpPacketWriter stream)
		{
			WriteMessageType(stream, 4);   // SSH_FXP_CLOSE
			WriteUInt32(stream, this._requestId);   // Request ID
			WriteBytes(stream, this._handle, false);   // Handle
		}

		// Serialization constructor (from client to server).
		public SftpMessage_Close(uint requestId, byte[] handle)
		{
			this._requestId = requestId;
			this._handle = handle;
		}

		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_CLOSE ({0}, 0x{1})", this._requestId, HexEncodeString(this._handle));
		}
	}


	/// <summary>
	/// Parsed attributes reply: type byte 105, the request ID, then an SftpAttributes read from the
	/// rest of the block using the negotiated compatLevel.
	/// </summary>
	internal class SftpMessage_Attrs : SftpMessage
	{
		private uint _requestId;
		private SftpAttributes _attributes;

		public uint RequestId
		{
			get { return _requestId; }
		}
		
		public SftpAttributes Attributes
		{
			get { return _attributes; }
		}

		// Deserialization constructor (from server to client).
		public SftpMessage_Attrs(byte[] block, int offset, int length, Encoding encoding, int compatLevel)
		{
			SftpPacketReader reader = new SftpPacketReader(block, offset, length, encoding);
			// Any other first byte throws InvalidOperationException before the request ID is read.
			if (reader.ReadByte() != 105)
				throw new InvalidOperationException("Invalid message.");

			this._requestId = reader.ReadUInt32();   // Request ID
			this._attributes = new SftpAttributes(reader, compatLevel);   // Atrributes
		}
		
		public override string ToString()
		{
			return SftpUtils.Format("SSH_FXP_ATTRS ({0})", this._requestId);
		}
	}
	#endregion
}
