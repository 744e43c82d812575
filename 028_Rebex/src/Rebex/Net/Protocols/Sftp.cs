/*
 * Serves the SFTP subsystem of an SSH session. OnPacket reads each client request, requires an
 * init packet first to fix the protocol version and string encoding, then dispatches to handlers
 * that map requests onto the virtual filesystem. Open files and directories are kept in a handle
 * list whose index is sent to the client as a 4-byte handle; freed slots become null and are
 * reused. Replies are either assembled by hand in pooled buffers (data, handle, OK status) or
 * serialized from Request objects by WritePacket, which fills in the length prefix. Handler
 * exceptions become status replies chosen by exception type, and cleanup closes every item still
 * open.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// SFTP server implementation.
	/// </summary>
	internal class Sftp : SshSubsystem
	{
		/// <summary>
		/// Upper bound on bytes returned by one read; the data pool's buffers hold this plus 13
		/// header bytes (4 length, 1 type, 4 request id, 4 data length).
		/// </summary>
		private const int MaxDataLength = 65536;

		/// <summary>
		/// Buffers big enough for a full data reply; WritePacket(int?, Request) also takes its
		/// buffers from here for every serialized response.
		/// </summary>
		private readonly PacketBufferPool dataBuffers;
		/// <summary>
		/// Small buffers for the fixed-size handle and OK replies, which are 17 and 23 bytes.
		/// </summary>
		private readonly PacketBufferPool smallBuffers;
		private readonly string workingDirectory;
		private readonly VirtualFileSystem vfs;
		private readonly PathResolver paths;
		private readonly Session server;
		/// <summary>
		/// Set when the SSH session is established and passed back to the server when the session
		/// closes.
		/// </summary>
		private IClientSession client;
		/// <summary>
		/// Passed to the long-name formatter, so listings sent to clients whose id string starts
		/// with "WinSCP" are formatted for them.
		/// </summary>
		private bool isWinSCP;
		/// <summary>
		/// Zero until the init packet is handled, which OnPacket uses to demand init first;
		/// afterwards it is clamped to 1..4 and selects attribute layout, status codes and allowed
		/// requests.
		/// </summary>
		private int protocolVersion;
		/// <summary>
		/// Starts as the server's encoding and is replaced by UTF-8 when version 4 is negotiated.
		/// </summary>
		private Encoding encoding;
		/// <summary>
		/// Open handles indexed by handle id; closed slots stay as null holes so other ids keep
		/// their meaning until AppendNewHandle reuses the slot.
		/// </summary>
		private readonly List<Handle> handles;

		/// <summary>
		/// Builds new instance.
		/// </summary>
		/// <param name="server">Server settings.</param>
		/// <param name="vfs">Virtual filesystem.</param>
		public Sftp(Session server, VirtualFileSystem vfs)
			: base("sftp")
		{
			// Capacity covers the 13-byte data header plus the largest read payload.
			dataBuffers = new PacketBufferPool(MaxDataLength + 13, 16);
			smallBuffers = new PacketBufferPool(256, 16);
			this.handles = new List<Handle>();

			this.server = server;
			encoding = server.GetEncoding();
			workingDirectory = server.GetWorkingDirectory();
			this.vfs = vfs;
			paths = vfs.GetPathResolver();
		}

		protected override void OnSessionEstablished(IClientSession session)
		{
			client = session;
			isWinSCP = session.ClientString.StartsWith("WinSCP");
		}

		protected override void OnSessionClosed(Exception error)
		{
			server.OnSftpDisconnected(client, error);
		}

		protected override void OnCleanup()
		{
			// abort all uploads/downloads
			foreach (Handle handle in handles)
			{
				// skip holes
				if (handle == null) continue;

				// OnClose passes true for a client's normal close; false here matches the abort
				// noted above.
				FileSystemHandle item = handle.Item;
				if (item != null)
					item.Close(false);
			}

			// Clearing drops every id, so any handle sent earlier no longer resolves.
			handles.Clear();
		}

		/// <summary>
		/// Combines the client path with the working directory through the resolver, and an empty
		/// path means the working directory itself. A resolver ArgumentException becomes
		/// ProtocolError, which OnPacket answers with a Failure status carrying its message.
		/// </summary>
		private string ParsePath(string path)
		{
			// empty path => working directory
			if (path.Length == 0)
				return workingDirectory;

			// relative path
			try { return paths.Combine(workingDirectory, path); }
			catch (ArgumentException) { throw new ProtocolError("Invalid path."); }
		}

		/// <summary>
		/// Creates and inserts new handle (file or directory).
		/// </summary>
		private Handle AppendNewHandle(bool file, string path, FileSystemHandle item, OpenFlags flags)
		{
			// search for first free index
			int index = -1;
			// Linear scan for the lowest null slot; with handles [A, null, C] the new handle gets
			// id 1.
			for (int i = 0; i < this.handles.Count; i++)
			{
				if (this.handles[i] == null)
				{
					index = i;
					break;
				}
			}

			// or create one at the end
			if (index < 0)
			{
				// No hole found, so the list grows by one and the new id equals the old count.
				index = this.handles.Count;
				this.handles.Add(null);
			}

			// The handle keeps its own index so OnClose can clear its slot from it.
			Handle ret = new Handle(index, file, path, item, flags);

			this.handles[index] = ret;

			return ret;
		}

		/// <summary>
		/// Tries to resolve and returns the handle.
		/// </summary>
		private Handle GetHandle(PacketBuffer packet, int reqId, out FileSystemHandle item)
		{
			// Handles are issued as 4-byte strings holding a list index (see SendHandle), so any
			// other length is rejected.
			int handleLength = packet.ReadInt32();
			if (handleLength == 4)
			{
				int handleIndex = packet.ReadInt32();
				// Negative or out-of-range indices fall through to the failure reply.
				if (handleIndex >= 0 && handleIndex < this.handles.Count)
				{
					Handle handle = handles[handleIndex];

					// hole
					if (handle != null)
					{
						item = handle.Item;
						return handle;
					}
				}
			}

			// The failure status is already sent here, so callers that get null must return
			// without replying again.
			SetStatus(reqId, StatusCode.Failure, "Invalid handle.");

			item = null;
			return null;
		}

		/// <summary>
		/// Tries to resolve and returns the directory.
		/// </summary>
		private DirectoryHandle GetDirectory(PacketBuffer packet, int reqId)
		{
			FileSystemHandle item;
			if (GetHandle(packet, reqId, out item) == null)
				return null;

			// A file handle given to a directory request yields null with a Failure status already
			// sent, so the caller only checks for null.
			DirectoryHandle directory = item as DirectoryHandle;
			if (directory == null)
			{
				SetStatus(reqId, StatusCode.Failure, "Not a directory handle.");
			}

			return directory;
		}

		/// <summary>
		/// Tries to resolve and returns the file.
		/// </summary>
		private FileHandle GetFile(PacketBuffer packet, int reqId, out Handle handle)
		{
			FileSystemHandle item;
			handle = GetHandle(packet, reqId, out item);
			if (handle == null)
				return null;

			// The out handle is still set when the item is not a file; callers must test the
			// returned file, not the handle.
			FileHandle file = item as FileHandle;
			if (file == null)
			{
				SetStatus(reqId, StatusCode.Failure, "Not a file handle.");
			}

			return file;
		}

		/// <summary>
		/// Tries to resolve and returns the file.
		/// </summary>
		private FileHandle GetFile(PacketBuffer packet, int reqId)
		{
			Handle handle;
			return GetFile(packet, reqId, out handle);
		}

		/// <summary>
		/// Filesystem entry attributes.
		/// </summary>
		private Attrs GetAttributes(ItemInfo info)
		{
			// Versions below 4 carry access and modify time together under the AccessTime flag;
			// version 4 has separate flags for access, creation and modify time.
			AttributeFlags flags = AttributeFlags.Size | AttributeFlags.Permissions;
			if (this.protocolVersion < 4)
				flags |= AttributeFlags.AccessTime;
			else
				flags |= AttributeFlags.AccessTime | AttributeFlags.CreationTime | AttributeFlags.ModifyTime;

			FileType type;
			// The mode is built from POSIX bits: owner read always, owner write only when the item
			// is not read-only.
			uint permissions = 0x100;					// owner read
			if ((info.Attributes & ItemAttributes.ReadOnly) == 0)
				permissions |= 0x80;					// owner write

			switch (info.Type)
			{
				case ItemType.Directory:
					permissions |= 0x4040;				// directory | owner execute
					type = FileType.Directory;
					break;

				case ItemType.File:
					permissions |= 0x8000;				// regular file
					type = FileType.Regular;
					break;

				case ItemType.Special:
					// Special items replace the bits built so far instead of adding to them,
					// dropping the read and write bits.
					permissions = 0x6000;
					type = FileType.Special;
					break;

				default:
					// Unknown types report no mode bits at all.
					permissions = 0;
					type = FileType.Unknown;
					break;
			}

			DateTime access = info.LastAccessTime;
			DateTime modify = info.LastWriteTime;
			DateTime create = info.CreationTime;
			// Owner and group are zero with null names; the OwnerGroup flag is not set, so they
			// are never serialized.
			return new Attrs(protocolVersion, flags, info.Length, 0, 0, null, null, permissions, type, create, access, modify);
		}

		/// <summary>
		/// Creates directory listing item.
		/// </summary>
		private Name CreateName(ItemInfo info, DateTime now)
		{
			string longName;
			// Only versions below 4 send a long name; from version 4 Name leaves it out of the
			// packet.
			if (protocolVersion < 4)
				longName = LongNameFormatter.Format(info, now, isWinSCP, server.LongNameFormat, 1);
			else
				longName = null;

			return new Name(info.Name, longName, GetAttributes(info));
		}

		/// <summary>
		/// Converts received attributes to filesystem item information.
		/// </summary>
		private static ItemInfo ToItemInfo(Attrs attrs)
		{
			// Only fields whose flag is set are copied; the rest stay null, meaning unspecified to
			// the filesystem.
			AttributeFlags flags = attrs.Flags;
			DateTime? accessTime = null;
			DateTime? creationTime = null;
			DateTime? modifyTime = null;
			long? size = null;

			if (attrs.Version < 4)
			{
				// Below version 4 one flag covers both times, which travel as a pair.
				if ((flags & AttributeFlags.AccessTime) != 0)
				{
					accessTime = attrs.AccessTime;
					modifyTime = attrs.ModifyTime;
				}
			}
			else
			{
				if ((flags & AttributeFlags.AccessTime) != 0)
					accessTime = attrs.AccessTime;
				if ((flags & AttributeFlags.CreationTime) != 0)
					creationTime = attrs.CreationTime;
				if ((flags & AttributeFlags.ModifyTime) != 0)
					modifyTime = attrs.ModifyTime;
			}

			if ((flags & AttributeFlags.Size) != 0)
				size = attrs.Size;

			// Name, type and attributes are passed as null, so only size and times come from
			// client attributes.
			return new ItemInfo(null, null, null, size, creationTime, modifyTime, accessTime);
		}

		/// <summary>
		/// Determines how to open the file.
		/// </summary>
		private static FileOpenMode GetOpenMode(OpenFlags flags)
		{
			// Create with Exclusive gives CreateNew, Create with Truncate gives Create, Create
			// alone gives OpenOrCreate; e.g. Write|Create|Truncate yields Create. Exclusive or
			// Truncate without Create yields Invalid.
			if ((flags & OpenFlags.Create) != 0)
			{
				if ((flags & OpenFlags.Exclusive) != 0)
					return FileOpenMode.CreateNew;
				if ((flags & OpenFlags.Truncate) != 0)
					return FileOpenMode.Create;
				return FileOpenMode.OpenOrCreate;
			}

			if ((flags & OpenFlags.Exclusive) != 0)
				return FileOpenMode.Invalid;
			if ((flags & OpenFlags.Truncate) != 0)
				return FileOpenMode.Invalid;
			return FileOpenMode.Open;
		}

		/// <summary>
		/// Determines the requested file access.
		/// </summary>
		private static FileAccessMode GetAccessMode(OpenFlags flags)
		{
			// Neither Read nor Write set returns None, which OnOpen rejects.
			FileAccessMode access = FileAccessMode.None;
			if ((flags & OpenFlags.Read) != 0)
				access |= FileAccessMode.Read;
			if ((flags & OpenFlags.Write) != 0)
				access |= FileAccessMode.Write;
			return access;
		}

		/// <summary>
		/// Processes request received from client.
		/// </summary>
		/// <param name="packet"></param>
		protected override bool OnPacket(PacketBuffer packet)
		{
			// The type byte comes first; the init packet has no request id after it.
			PacketType requestType = (PacketType)packet.ReadByte();

			// A zero version means init has not happened; any other first packet is refused by
			// returning false.
			if (protocolVersion == 0)
			{
				// Init request must come first
				if (requestType != PacketType.SSH_FXP_INIT)
					return false;

				OnInit(packet);
				return true;
			}

			// Every later packet carries a request id right after the type; it is read before the
			// try so each error reply can echo it.
			int reqId = packet.ReadInt32();

			try
			{
				// request packets
				switch (requestType)
				{
					case PacketType.SSH_FXP_OPEN:
						OnOpen(packet, reqId);
						break;
					case PacketType.SSH_FXP_CLOSE:
						OnClose(packet, reqId);
						break;
					case PacketType.SSH_FXP_READ:
						OnRead(packet, reqId);
						break;
					case PacketType.SSH_FXP_WRITE:
						OnWrite(packet, reqId);
						break;
					case PacketType.SSH_FXP_LSTAT:
					case PacketType.SSH_FXP_FSTAT:
					case PacketType.SSH_FXP_STAT:
						OnStat(packet, reqId, requestType);
						break;
					case PacketType.SSH_FXP_FSETSTAT:
						OnFsetstat(packet, reqId);
						break;
					case PacketType.SSH_FXP_OPENDIR:
						OnOpenDir(packet, reqId);
						break;
					case PacketType.SSH_FXP_READDIR:
						OnReadDir(packet, reqId);
						break;
					case PacketType.SSH_FXP_RENAME:
						// Rename is accepted only from version 2 and readlink/symlink only from
						// version 3; older sessions get OperationUnsupported.
						if (protocolVersion < 2)
							goto default;
						OnPathRequest(packet, reqId, requestType);
						break;
					case PacketType.SSH_FXP_READLINK:
					case PacketType.SSH_FXP_SYMLINK:
						if (protocolVersion < 3)
							goto default;
						OnPathRequest(packet, reqId, requestType);
						break;
					case PacketType.SSH_FXP_SETSTAT:
					case PacketType.SSH_FXP_REMOVE:
					case PacketType.SSH_FXP_MKDIR:
					case PacketType.SSH_FXP_RMDIR:
					case PacketType.SSH_FXP_REALPATH:
						OnPathRequest(packet, reqId, requestType);
						break;
					case PacketType.SSH_FXP_EXTENDED:	// not supported
					default:
						SetStatus(reqId, StatusCode.OperationUnsupported, "Request not supported.");
						break;
				}
			}
			catch (ParserException pex)
			{
				// Malformed request data is logged and answered with BadMessage while the session
				// continues.
				server.Log(LogLevel.Info, "SFTP packet parser error: {0}", pex.Message);
				SetStatus(reqId, StatusCode.BadMessage, "Error while parsing request.");
			}
			catch (ProtocolError er)
			{
				server.Log(LogLevel.Info, "SFTP protocol error: {0}", er.Message);
				SetStatus(reqId, StatusCode.Failure, er.Message);
			}
			catch (FileSystemException fex)
			{
				// The native code is logged only for generic failures that carry one.
				if (fex.NativeErrorCode != 0 && fex.Status == FileSystemErrorStatus.Failure)
					server.Log(LogLevel.Debug, "Filesystem access error: {0} (0x{1:X8}).", fex.Message, fex.NativeErrorCode);
				else
					server.Log(LogLevel.Debug, "Filesystem access error: {0}", fex.Message);

				// The filesystem status is mapped to an SFTP status code by the overload below.
				SetStatus(reqId, fex);
			}
			catch (Exception ex)
			{
				// Unexpected exceptions report the session as closed to the server, then still try
				// to send a failure reply; if that also throws, false is returned.
				OnSessionClosed(ex);
				try
				{
					SetStatus(reqId, StatusCode.Failure, "Internal server error.");
				}
				catch
				{
					return false;
				}
			}

			// True means the packet was handled, even when the handler replied with an error
			// status.
			return true;
		}

		private void OnInit(PacketBuffer packet)
		{
			// version
			int clientVersion = packet.ReadInt32();
			// Negotiates down to at most 4 and up to at least 1: client version 6 gives 4, 3 gives
			// 3, 0 or negative gives 1.
			this.protocolVersion = Math.Max(1, Math.Min(clientVersion, 4));

			InitResponse response;
			if (protocolVersion <= 3)
			{
				// Versions up to 3 advertise newline and charset extensions, naming the charset by
				// the encoding's WebName.
				response = new InitResponse(protocolVersion,
						"newline@sftp.ws", Util.NewLine,
						"charset@sftp.ws", encoding.WebName
					);
			}
			else
			{
				// version 4: UTF-8 unconditionally
				encoding = Encoding.UTF8;
				// Version 4 advertises only the newline extension, since strings are UTF-8
				// regardless.
				response = new InitResponse(protocolVersion, "newline", Util.NewLine);
			}

			packet.Encoding = encoding;
			// The VERSION reply has no request id, hence null.
			WritePacket(null, response);
		}

		/// <summary>
		/// Opens directory for listing.
		/// </summary>
		private void OnOpenDir(PacketBuffer packet, int reqId)
		{
			string path = ReadPath(packet);
			path = ParsePath(path);
			DirectoryHandle directory = vfs.OpenDirectory(path, "*");
			// Directory handles get flags 0, so Append and Text are false for them.
			Handle handle = AppendNewHandle(false, path, directory, 0);
			SendHandle(reqId, handle.Id);
		}

		/// <summary>
		/// Opens file for download/upload/...
		/// </summary>
		/// <param name="packet"></param>
		/// <param name="reqId"></param>
		private void OnOpen(PacketBuffer packet, int reqId)
		{
			// path to file
			string path = ReadPath(packet);
			// Wire order is path, open flags, then attributes.
			OpenFlags flags = (OpenFlags)packet.ReadUInt32();

			// Any bit outside the seven recognized flags rejects the open before the attributes
			// are parsed.
			OpenFlags unsupported = flags & ~(OpenFlags.Read | OpenFlags.Write | OpenFlags.Append | OpenFlags.Create | OpenFlags.Truncate | OpenFlags.Exclusive | OpenFlags.Text);
			if (unsupported != 0)
			{
				SetStatus(reqId, StatusCode.Failure, "Unsupported file open mode.");
				return;
			}

			Attrs attrs = new Attrs(packet, protocolVersion);

			FileOpenMode mode = GetOpenMode(flags);
			if (mode == FileOpenMode.Invalid)
			{
				SetStatus(reqId, StatusCode.Failure, "Invalid file open mode.");
				return;
			}

			FileAccessMode access = GetAccessMode(flags);
			if (access == FileAccessMode.None)
			{
				SetStatus(reqId, StatusCode.Failure, "Invalid file access mode.");
				return;
			}

			string fullPath = ParsePath(path);
			if ((flags & OpenFlags.Create) != 0)
				ToItemInfo(attrs);

			// The new Handle starts at position 0; reads and writes seek only when the requested
			// offset differs from it.
			FileHandle file = vfs.OpenFile(fullPath, mode, access);
			Handle handle = AppendNewHandle(true, fullPath, file, flags);
			SendHandle(reqId, handle.Id);
		}

		/// <summary>
		/// Closes handle.
		/// </summary>
		private void OnClose(PacketBuffer packet, int reqId)
		{
			FileSystemHandle item;
			Handle handle = GetHandle(packet, reqId, out item);

			if (handle == null)
				return;

			// The item is closed before the slot is cleared; if Close throws, the slot stays and
			// OnPacket reports the error.
			item.Close(true);

			// remove handle from list
			this.handles[handle.Id] = null;

			SetOk(reqId);
		}

		/// <summary>
		/// Reads portion of file from given position with given size.
		/// </summary>
		/// <param name="packet">Packet from client.</param>
		/// <param name="reqId">Request id.</param>
		private void OnRead(PacketBuffer packet, int reqId)
		{
			Handle handle;
			FileHandle file = GetFile(packet, reqId, out handle);
			if (file == null) return;

			// Reads are refused on append handles because their writes always go to the end.
			if (handle.Append)
			{
				SetStatus(reqId, StatusCode.Failure, "Cannot read in append mode.");
				return;
			}

			// position in file
			long pos = packet.ReadInt64();
			// reposition if needed
			if (!handle.Text && pos != handle.Position)
				handle.Position = file.Seek(SeekOrigin.Begin, pos);

			// count of bytes to download
			int countBytes = packet.ReadInt32();

			// do not exceed maximum data size
			int bufferSize = Math.Min(countBytes, MaxDataLength);

			// The reply is assembled in place: file data is read directly after a 13-byte header
			// reserved at the buffer start, avoiding a copy.
			PacketBuffer data = dataBuffers.Acquire();
			data.EnsureCapacity(13 + bufferSize);
			byte[] raw = data.GetBuffer();

			int offset = 0;
			bool eof = false;
			// Reading repeats until the requested count is filled or Read returns 0; asking 100
			// bytes with 40 left gives a 40-byte reply, and the next read gets EndOfFile.
			while (bufferSize > 0)
			{
				int read = file.Read(raw, 13 + offset, bufferSize);
				if (read == 0)
				{
					eof = true;
					break;
				}

				bufferSize -= read;
				offset += read;
				handle.Position += read;
			}

			// End of file is reported as a status only when nothing at all was read.
			if (eof && offset == 0)
			{
				SetStatus(reqId, StatusCode.EndOfFile, "End of file.");
				return;
			}

			// packet header
			ByteOrder.WriteInt32(raw, 0, offset + 9);	// length of packet
			// The length excludes its own 4 bytes: type, id and data length make 9, so 40 data
			// bytes give 49.
			raw[4] = 103;								// SSH_FXP_DATA
			ByteOrder.WriteInt32(raw, 5, reqId);
			ByteOrder.WriteInt32(raw, 9, offset);		// length of data

			data.Length = 13 + offset;
			WritePacket(data);
		}

		/// <summary>
		/// Writes data into file.
		/// </summary>
		private void OnWrite(PacketBuffer packet, int reqId)
		{
			Handle handle;
			FileHandle file = GetFile(packet, reqId, out handle);
			if (file == null) return;

			// position in file
			long pos = packet.ReadInt64();
			// reposition if needed
			if (handle.Append)
				handle.Position = file.Seek(SeekOrigin.End, 0L);
			else if (!handle.Text && pos != handle.Position)
				handle.Position = file.Seek(SeekOrigin.Begin, pos);

			// count of bytes to write
			int count = packet.ReadInt32();

			// Data is written straight from the request buffer, starting at the parse position
			// just after the count field.
			byte[] buffer = packet.GetBuffer();
			int index = packet.Position;
			int actuallyAvailableBytes = packet.Length - index;

			// The count is checked against bytes actually present; a negative or overlong count
			// gets BadMessage and nothing is written.
			if (count < 0 || count > actuallyAvailableBytes)
			{
				SetStatus(reqId, StatusCode.BadMessage, "Badly formed packet received.");
				return;
			}

			file.Write(buffer, index, count);

			// Tracking the position lets the next sequential write skip the seek; text handles
			// ignore offsets and write sequentially.
			handle.Position += count;

			// response - OK
			SetOk(reqId);
		}

		/// <summary>
		/// Reads entries of opened directory.
		/// </summary>
		private void OnReadDir(PacketBuffer packet, int reqId)
		{
			DirectoryHandle directory = GetDirectory(packet, reqId);
			if (directory == null) return;

			// One timestamp for the whole batch, so every entry is formatted against the same
			// current time.
			DateTime now = DateTime.Now;
			List<Name> entries = new List<Name>();
			NameResponse response = new NameResponse(entries);
			int totalSizeBytes = 0;

			// do not exceed maximum packet size
			do
			{
				// Reading advances the directory handle, so the next READDIR continues where this
				// batch stopped.
				ItemInfo info = directory.ReadNextEntry();
				if (info == null)
					break;

				Name name = CreateName(info, now);
				entries.Add(name);
				// The condition is checked after adding, so a batch holds at most 65 entries; each
				// counts name length plus 48 for attributes, plus the long name below version 4.
				totalSizeBytes += name.PacketSize;
			} while (entries.Count <= 64 && totalSizeBytes < 16384);

			// An empty batch means the directory is exhausted and is reported as EndOfFile.
			if (entries.Count > 0)
			{
				WritePacket(reqId, response);
				return;
			}

			SetStatus(reqId, StatusCode.EndOfFile, "End of directory.");
		}

		/// <summary>
		/// Processes requests working with a path.
		/// </summary>
		private void OnPathRequest(PacketBuffer packet, int reqId, PacketType type)
		{
			// The path is read and resolved before the switch for every type, including the source
			// path of a rename.
			string path = ReadPath(packet);
			path = ParsePath(path);

			Attrs attrs;
			ItemInfo info;
			switch (type)
			{
				// No item is ever reported as a symlink, so readlink always fails.
				case PacketType.SSH_FXP_READLINK:
					SetStatus(reqId, StatusCode.Failure, "Not a symlink.");
					return;

				case PacketType.SSH_FXP_SYMLINK:
					SetStatus(reqId, StatusCode.Failure, "Symlinks not supported.");
					return;

				case PacketType.SSH_FXP_REMOVE:
					vfs.DeleteFile(path);
					break;

				case PacketType.SSH_FXP_MKDIR:
					// MKDIR attributes are parsed only to refuse a size; other attributes are not
					// applied.
					attrs = new Attrs(packet, protocolVersion);
					info = ToItemInfo(attrs);
					if ((info.SpecifiedFields & ItemFields.Length) != 0)
					{
						SetStatus(reqId, StatusCode.Failure, "Cannot set specified flags.");
						return;
					}
					vfs.CreateDirectory(path);
					break;

				case PacketType.SSH_FXP_RMDIR:
					vfs.RemoveDirectory(path);
					break;

				case PacketType.SSH_FXP_REALPATH:
					// REALPATH answers with the resolved path as both filename and long name, with
					// no attributes.
					WritePacket(reqId, new NameResponse(new Name(protocolVersion, path)));
					return;

				case PacketType.SSH_FXP_RENAME:
					// The second path in the packet is the rename target and is resolved the same
					// way.
					string newPath = ReadPath(packet);
					newPath = ParsePath(newPath);
					vfs.Rename(path, newPath);
					break;

				case PacketType.SSH_FXP_SETSTAT:
					attrs = new Attrs(packet, protocolVersion);
					info = ToItemInfo(attrs);
					vfs.SetInfo(path, info);
					break;

				default:
					SetStatus(reqId, StatusCode.Failure, "Bad packet type.");
					break;
			}

			// Cases that return have sent their own reply; those that break end here with OK.
			SetOk(reqId);
		}

		/// <summary>
		/// Reads information about requested object (Stat, Lstat, Fstat).
		/// </summary>
		private void OnStat(PacketBuffer packet, int reqId, PacketType requestType)
		{
			string path;
			switch (requestType)
			{
				case PacketType.SSH_FXP_LSTAT:
				case PacketType.SSH_FXP_STAT:
					// LSTAT and STAT are handled alike, since no symlinks are reported.
					path = ReadPath(packet);
					path = ParsePath(path);
					break;

				case PacketType.SSH_FXP_FSTAT:
					FileSystemHandle item;
					Handle handle = GetHandle(packet, reqId, out item);
					if (handle == null)
						return;

					// FSTAT looks up the item by the path stored at open time, not through the
					// open item.
					path = handle.Path;
					break;

				default:
					SetStatus(reqId, StatusCode.Failure, "Bad packet type.");
					return;
			}

			// Version 4 requests append a wanted-attributes word; it is consumed and ignored, and
			// full attributes are always returned.
			if (protocolVersion >= 4)
				packet.ReadUInt32();				// requested attributes

			// A null result means the item does not exist and gives NoSuchFile.
			ItemInfo info = vfs.GetInfo(path);
			if (info == null)
			{
				SetStatus(reqId, StatusCode.NoSuchFile, "File not found.");
				return;
			}

			Attrs attrs = GetAttributes(info);
			WritePacket(reqId, new AttrsResponse(attrs));
		}

		/// <summary>
		/// Sets attributes of opened file or directory.
		/// </summary>
		private void OnFsetstat(PacketBuffer packet, int reqId)
		{
			FileSystemHandle item;
			Handle handle = GetHandle(packet, reqId, out item);
			if (handle == null)
				return;

			// Attributes are applied through the open item rather than by path.
			Attrs attrs = new Attrs(packet, protocolVersion);
			ItemInfo info = ToItemInfo(attrs);
			item.SetInfo(info);
			SetOk(reqId);
		}

		/// <summary>
		/// Reads path and throws FileSystemException, if it is not valid.
		/// </summary>
		private string ReadPath(PacketBuffer packet)
		{
			// An invalid path throws InvalidPath, which OnPacket maps to NoSuchPath in version 4
			// or NoSuchFile below it.
			string path = packet.ReadString();
			if (paths.IsInvalid(path))
				throw new FileSystemException(FileSystemErrorStatus.InvalidPath, "Invalid path.");
			return path;
		}

		private void SetStatus(int reqId, FileSystemException ex)
		{
			StatusCode n;
			switch (ex.Status)
			{
				case FileSystemErrorStatus.InvalidPath:
				case FileSystemErrorStatus.PathNotFound:
					// Version 3 has no NoSuchPath code, so it falls back to NoSuchFile.
					n = (protocolVersion >= 4) ? StatusCode.NoSuchPath : StatusCode.NoSuchFile;
					break;

				case FileSystemErrorStatus.FileNotFound:
					n = StatusCode.NoSuchFile;
					break;

				case FileSystemErrorStatus.AccessDenied:
				case FileSystemErrorStatus.Locked:
					n = StatusCode.PermissionDenied;
					break;

				case FileSystemErrorStatus.InvalidHandle:
					n = StatusCode.InvalidHandle;
					break;

				case FileSystemErrorStatus.WriteProtected:
					n = StatusCode.WriteProtect;
					break;

				case FileSystemErrorStatus.Unsupported:
				default:
					n = StatusCode.Failure;
					break;
			}

			SetStatus(reqId, n, ex.Message);
		}

		private void SetStatus(int reqId, StatusCode code, string message)
		{
			// codes not defined in version 3
			if ((protocolVersion < 4) && ((uint)code >= 9))
				code = StatusCode.Failure;

			WritePacket(reqId, new StatusResponse(code, message));
		}

		private void SendHandle(int reqId, int handle)
		{
			// Fixed 17-byte reply: the length 13 counts type, request id, handle length and the
			// 4-byte handle.
			PacketBuffer output = smallBuffers.Acquire();
			byte[] outBuff = output.GetBuffer();

			ByteOrder.WriteInt32(outBuff, 0, 13);		// length of packet
			outBuff[4] = 102;							// SSH_FXP_HANDLE
			ByteOrder.WriteInt32(outBuff, 5, reqId);	// reqId
			ByteOrder.WriteInt32(outBuff, 9, 4);		// length of handle - always 4
			ByteOrder.WriteInt32(outBuff, 13, handle);	// handle

			output.Length = 17;
			WritePacket(output);
		}

		private void SetOk(int reqId)
		{
			// 23 bytes: the 4-byte length plus 19 counted bytes (type 1, id 4, code 4, message
			// length 4, "OK" 2, language length 4).
			PacketBuffer output = smallBuffers.Acquire();
			byte[] outBuff = output.GetBuffer();

			ByteOrder.WriteInt32(outBuff, 0, 19);		// length of packet
			outBuff[4] = 101;							// SSH_FXP_STATUS
			ByteOrder.WriteInt32(outBuff, 5, reqId);	// original request id
			ByteOrder.WriteInt32(outBuff, 9, 0);		// status code - OK
			ByteOrder.WriteInt32(outBuff, 13, 2);		// length of message

			outBuff[17] = (byte)'O';					// message = "OK"
			outBuff[18] = (byte)'K';

			ByteOrder.WriteInt32(outBuff, 19, 0);		// length of language tag

			output.Length = 23;
			WritePacket(output);
		}

		private void WritePacket(int? reqId, Request request)
		{
			// A data-sized buffer is used because serialized responses such as directory listings
			// can be large.
			PacketBuffer output = dataBuffers.Acquire();

			// build packet in output stream
			output.Encoding = encoding;
			byte[] raw = output.GetBuffer();
			output.Length = 0;
			// Four placeholder bytes hold the length, patched once the body size is known.
			output.Write(0);						// placeholder for count of subsequent bytes, see below
			output.Write((byte)request.Type);
			if (reqId.HasValue)
				output.Write(reqId.Value);

			request.WritePacket(output);

			// change count of bytes
			int packetSize = output.Length;
			// The length excludes its own field and only the lower three bytes are patched, so a
			// response must stay below 16 MiB; the top byte keeps what the placeholder wrote.
			packetSize -= 4;
			raw[1] = (byte)((packetSize >> 16) & 0xff);
			raw[2] = (byte)((packetSize >> 8) & 0xff);
			raw[3] = (byte)(packetSize & 0xff);
			packetSize += 4;
			output.Length = packetSize;

			WritePacket(output);
		}

		/// <summary>
		/// Sends packet to client.
		/// </summary>
		/// <param name="packet">The packet content.</param>
		private void WritePacket(PacketBuffer packet)
		{
			// Sending is asynchronous; the buffer is disposed only in the completion callback, so
			// it must not be touched after this call.
			byte[] data = packet.GetBuffer();
			WriteData(new ArraySegment<byte>(data, 0, packet.Length), delegate(Exception error)
			{
				try
				{
					packet.Dispose();
					// A send error is reported as a session close through a queued action, not
					// inside the callback; exceptions in the callback are swallowed.
					if (error != null)
						Util.QueueAction(delegate { OnSessionClosed(error); });
				}
				catch
				{
				}
			});
		}

		/// <summary>
		/// Thrown for unusable client paths; OnPacket turns its message into a Failure status.
		/// </summary>
		private class ProtocolError : Exception
		{
			public ProtocolError(string message) : base(message) { }
		}

		/// <summary>
		/// Filesystem handle.
		/// </summary>
		private class Handle
		{
			/// <summary>
			/// The list index this handle occupies, exposed as Id and sent to the client.
			/// </summary>
			private readonly int handle;
			private readonly bool file;
			private readonly string path;
			private readonly FileSystemHandle item;
			private readonly bool append;
			private readonly bool text;
			/// <summary>
			/// Offset the file pointer is believed to be at; starts at 0 and advances with each
			/// read or write so sequential requests skip a seek.
			/// </summary>
			private long position;

			public Handle(int handle, bool file, string path, FileSystemHandle item, OpenFlags flags)
			{
				this.handle = handle;
				this.file = file;
				this.path = path;
				this.item = item;

				// Append and text modes are fixed at open from the client's flags.
				append = (flags & OpenFlags.Append) != 0;
				text = (flags & OpenFlags.Text) != 0;
			}

			public int Id
			{
				get { return this.handle; }
			}

			public bool IsFile
			{
				get { return this.file; }
			}

			public string Path
			{
				get { return this.path; }
			}

			public FileSystemHandle Item
			{
				get { return this.item; }
			}

			/// <summary>
			/// True, if client has opened file for appending.
			/// </summary>
			public bool Append
			{
				get { return append; }
			}

			/// <summary>
			/// True, if client has opened file in text mode.
			/// </summary>
			public bool Text
			{
				get { return text; }
			}

			/// <summary>
			/// Server stores information on last file read/write request
			/// (handles delta read/writes).
			/// </summary>
			public long Position
			{
				get { return this.position; }
				set { this.position = value; }
			}
		}
	}
}
