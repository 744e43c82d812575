/*
 * Serves the SFTP protocol over one channel. An Init packet negotiates the version, then
 * HandleRequest reads each packet's type and request id and hands it to a handler. Handlers
 * resolve client paths against the root directory, call the file system provider, and answer with
 * a handle, data, attributes or status packet. Open files and directories live in a locked handle
 * list, and each item's slot index is the handle string sent to the client; CloseProtocol marks
 * the list closing and closes whatever is left. Replies are built in pooled buffers that return to
 * their pool when the send completes, and thrown errors become SFTP status codes, narrowed for
 * older versions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Rebex;
using Rebex.IO;

namespace Rebex.FileServer
{
	internal partial class SftpSubsystem : NetworkSubsystem
	{
		/// <summary>
		/// Caps the payload of one read reply; the same value is advertised as the maximum read
		/// size in the version 5 supported block.
		/// </summary>
		private const int readBufferSize = 65536;
		public const int DefaultReceiveBufferSize = 524288;

		private const string extFsync = "fsync@openssh.com";
		private const string extCheckFile = "check-file";
		private const string extCheckFileName = "check-file-name";
		private const string extCheckFileHandle = "check-file-handle";

		private const uint rename_overwrite = 0x01;
		private const uint rename_native = 0x04;
		private const uint rename_flags_reserved = ~(rename_overwrite | rename_native);

		private const int access_read_data = 0x01;
		private const int access_write_data = 0x02;
		private const int access_append_data = 0x04;
		private const int access_read_attributes = 0x80;
		private const int access_write_attributes = 0x100;
		private const int supportedAccessMask = access_read_data | access_write_data;

		private const int open_access_disposition = 0x07;
		private const int open_append_data = 0x08;
		private const int open_append_data_atomic = 0x10;
		private const int open_text_mode = 0x20;
		private const int open_block_read = 0x40;
		private const int open_block_write = 0x80;
		private const int open_block_delete = 0x100;
		private const int supportedOpenFlags = open_access_disposition | open_append_data | open_text_mode;

		/// <summary>
		/// 65549 is 65536 data bytes plus a 13-byte header (length, type, request id, data length),
		/// so the largest read reply fits without growing the buffer.
		/// </summary>
		private readonly PacketBufferPool dataBufferPool = new PacketBufferPool(65549, 16);
		/// <summary>
		/// Sized for the fixed short replies built in place: a handle reply takes 17 bytes and an
		/// OK status takes 23.
		/// </summary>
		private readonly PacketBufferPool statusBufferPool = new PacketBufferPool(256, 16);
		private readonly string rootDirectory;
		private readonly bool enableTrailingDot;
		private readonly int maxProtocolVersion;
		private readonly uint permissionsForFile;
		private readonly uint permissionsForWrite;
		private readonly uint permissionsForDirectory;
		private readonly LogLevel fileSystemErrorLogLevel;
		private readonly IFileSystemProvider fileSystem;
		private readonly FsItemPath itemPath;
		private readonly ServerLogger log;

		/// <summary>
		/// Set in OnStarted and passed to the logger whenever an error ends the connection.
		/// </summary>
		private ProtocolContext connectionScope;
		private bool winscpClient;
		/// <summary>
		/// Stays zero until Init is handled; HandleRequest uses zero to tell that the handshake has
		/// not happened yet.
		/// </summary>
		private int protocolVersion;
		/// <summary>
		/// Starts as the configured encoding and switches to UTF-8 when version 4 or later is
		/// negotiated.
		/// </summary>
		private Encoding encoding;
		/// <summary>
		/// A slot's position is the handle id the client sees, and null marks a free slot. This
		/// list and the closing flag are only touched while holding the lock on this list.
		/// </summary>
		private readonly List<Handle> handles = new List<Handle>();
		private bool closing;

		public SftpSubsystem(ServerLogger log, IFileSystemProvider fileSystem)
			: base("sftp", GetReceiveBufferSize(log), log)
		{
			this.log = log;
			this.encoding = log.GetEncoding();

			this.rootDirectory = log.GetRootDirectory();
			this.enableTrailingDot = log.EnableTrailingDot;
			this.maxProtocolVersion = log.MaxProtocolVersion;
			this.permissionsForFile = (uint)log.FilePermissions;
			this.permissionsForWrite = (uint)log.WritePermissions;
			this.permissionsForDirectory = (uint)log.DirectoryPermissions;
			this.fileSystemErrorLogLevel = log.FileSystemErrorLogLevel;
			this.fileSystem = fileSystem;
			this.itemPath = fileSystem.GetPathHelper();
		}

		private static int GetReceiveBufferSize(ServerLogger log)
		{
			int bufferSize = log.ReceiveBufferSize;
			if (bufferSize != DefaultReceiveBufferSize)
			{
				log.LogMessage(LogLevel.Verbose, "Receive buffer size: {0}", bufferSize);
			}
			return bufferSize;
		}

		protected override void OnStarted(ProtocolContext c)
		{
			this.connectionScope = c;
			// A client whose protocol string starts with this prefix gets a differently formatted
			// long listing line in directory replies.
			this.winscpClient = c.ClientProtocol.StartsWith("WinSCP");
		}

		protected override void ReportAsyncError(Exception ex)
		{
			log.Disconnect(connectionScope, ex);
		}

		protected override void CloseProtocol()
		{
			try
			{
				Handle[] closeHandles;
				// Sets closing in the same lock that snapshots the list, so no AddHandle or
				// GetFileHandle can slip in after the snapshot. The items are then closed outside
				// the lock.
				lock (handles)
				{
					closing = true;
					closeHandles = handles.ToArray();
					handles.Clear();
				}
				foreach (Handle h in closeHandles)
				{
					if (h != null)
						CloseFileHandle(h.Item);
				}
			}
			catch (Exception ex)
			{
				log.LogMessage(LogLevel.Error, "Error while closing abandoned handles: {0}", ex);
			}
		}

		/// <summary>
		/// A failure is reported and logged but not rethrown, so CloseProtocol goes on to close the
		/// remaining handles.
		/// </summary>
		private void CloseFileHandle(IFsPath item)
		{
			try
			{
				item.Close(false);
			}
			catch (Exception ex)
			{
				ReportAsyncError(ex);
				log.LogMessage(LogLevel.Error, "Error while closing file system handle: {0}", ex);
			}
		}

		/// <summary>
		/// An empty path maps to the root itself. An ArgumentException from Combine becomes an
		/// SftpProtocolException, which HandleRequest answers with a Failure status carrying
		/// "Invalid path.".
		/// </summary>
		private string GetRequestedPath(string path)
		{
			if (path.Length == 0)
			{
				return rootDirectory;
			}

			try
			{
				return itemPath.Combine(rootDirectory, path);
			}
			catch (ArgumentException)
			{
				throw new SftpProtocolException("Invalid path.");
			}
		}

		/// <summary>
		/// Reuses the first free slot before growing the list. For example, with slots [A, null, C]
		/// a new handle gets index 1, and with [A, B] it gets index 2.
		/// </summary>
		private Handle AddHandle(bool isFile, string path, IFsPath item, bool append, bool textMode)
		{
			lock (handles)
			{
				if (!closing)
				{
					// find empty place
					int index = -1;
					for (int i = 0; i < handles.Count; i++)
					{
						if (handles[i] == null)
						{
							index = i;
							break;
						}
					}

					// no empty place, so use new
					if (index < 0)
					{
						index = handles.Count;
						handles.Add(null);
					}

					Handle h = new Handle(
						index,
						isFile,
						path,
						item,
						append,
						textMode);

					handles[index] = h;
					return h;
				}
			}

			// Reached only after CloseProtocol has run. The item the caller just opened is closed
			// here because no handle will ever refer to it.
			CloseFileHandle(item);
			throw new SftpProtocolException("SFTP subsystem already closed.");
		}

		/// <summary>
		/// The handle string must be exactly 4 bytes, as written by SendHandle. A wrong length, an
		/// index out of range or an empty slot sends "Invalid handle." and returns null, and every
		/// caller stops on null. With remove set, the slot is freed before the caller closes the
		/// item.
		/// </summary>
		private Handle GetFileHandle(FastReader reader, int requestId, bool remove = false)
		{
			if (reader.ReadInt32() == 4)
			{
				int index = reader.ReadInt32();

				lock (handles)
				{
					if (closing)
					{
						throw new SftpProtocolException("SFTP subsystem already closed.");
					}

					if (index >= 0 && index < handles.Count)
					{
						var handle = handles[index];
						if (handle != null)
						{
							if (remove)
							{
								// removed
								handles[index] = null;
							}
							return handle;
						}
					}
				}
			}

			SendProtocolError(requestId, SftpStatusCode.Failure, "Invalid handle.");
			return null;
		}

		private DirectoryHandle GetDirectoryHandle(FastReader reader, int requestId)
		{
			Handle h = GetFileHandle(reader, requestId);
			if (h == null)
				return null;

			// A handle opened as a file fails the cast, gets an error reply, and yields null like
			// an invalid handle.
			DirectoryHandle dh = h.Item as DirectoryHandle;
			if (dh == null)
			{
				// expected directory handle
				SendProtocolError(requestId, SftpStatusCode.Failure, "Not a directory handle.");
			}
			return dh;
		}

		private Handle GetOpenFileHandle(FastReader reader, int requestId)
		{
			Handle h = GetFileHandle(reader, requestId);
			if (h == null)
				return null;

			// handle must not be directory handle
			if (h.Item is FileHandle)
			{
				return h;
			}

			// expected file handle
			SendProtocolError(requestId, SftpStatusCode.Failure, "Not a file handle.");
			return null;
		}

		/// <summary>
		/// ReadInt64 is signed, so any offset of 2^63 or more arrives negative. After the error
		/// reply, -1 tells the caller to stop.
		/// </summary>
		private long GetOffset(FastReader reader, int requestId)
		{
			long offset = reader.ReadInt64();
			if (offset < 0)
			{
				SendProtocolError(requestId, SftpStatusCode.Failure, "Offsets higher than " + Int64.MaxValue + " are not supported.");
				return -1;
			}
			return offset;
		}

		private FileTransporterAttributes GenerateAttributes(ItemBaseInfo bi)
		{
			// Below version 4, one AccessTime flag carries both the access and the modify time;
			// from version 4 each time has its own flag.
			SftpAttributeFlags flags = SftpAttributeFlags.Size | SftpAttributeFlags.Permissions;
			if (protocolVersion < 4)
			{
				flags |= SftpAttributeFlags.AccessTime;
			}
			else
			{
				flags |= SftpAttributeFlags.AccessTime | SftpAttributeFlags.CreateTime | SftpAttributeFlags.ModifyTime;
			}

			// Items with the ReadOnly attribute get none of the configured write permission bits.
			uint permissions = (bi.Attributes & ItemAttributes.ReadOnly) == 0 ? this.permissionsForWrite : 0u;

			SftpFileType fileType;
			switch (bi.ItemType)
			{
				case ItemType.Directory:
					// Adds the type bits that go with SftpFileType.Directory to the permissions.
					permissions |= 0x4000;
					permissions |= this.permissionsForDirectory;
					fileType = SftpFileType.Directory;
					break;
				case ItemType.File:
					permissions |= 0x8000;
					permissions |= this.permissionsForFile;
					fileType = SftpFileType.Regular;
					break;
				case ItemType.Device:
					// The Device and default cases assign rather than OR, so these items never
					// keep the write permission bits.
					permissions = 0x6000;
					permissions |= this.permissionsForFile;
					fileType = SftpFileType.BlockDevice;
					break;
				default:
					permissions = 0;
					permissions |= this.permissionsForFile;
					fileType = SftpFileType.Unknown;
					break;
			}

			DateTime accessTime = bi.LastAccessTime;
			DateTime modifyTime = bi.LastWriteTime;
			DateTime creationTime = bi.CreationTime;

			return new FileTransporterAttributes(
				protocolVersion,
				flags,
				bi.Length,
				0, // uid
				0, // gid
				null, // owner
				null, // group
				permissions,
				fileType,
				creationTime,
				accessTime,
				modifyTime);
		}

		private FileTransporterEntry GenerateEntry(ItemBaseInfo bi, DateTime now)
		{
			string longStyleLine;
			// Only versions below 4 carry a long listing line; from version 4 on the entry holds
			// just name and attributes.
			if (protocolVersion < 4)
			{
				longStyleLine = FsXferDirectoryHelper.GenerateLongStyleLine(bi, now, this.winscpClient, this.log, 1);
			}
			else
			{
				longStyleLine = null;
			}

			return new FileTransporterEntry(
				bi.Name,
				longStyleLine,
				GenerateAttributes(bi));
		}

		/// <summary>
		/// Converts client attributes into an ItemBaseInfo that holds only the times and size the
		/// flags mark as present; all other fields stay null. Mkdir uses the size field to reject
		/// requests that set one.
		/// </summary>
		private static ItemBaseInfo GetItemInfo(FileTransporterAttributes attributes)
		{
			SftpAttributeFlags flags = attributes.Flags;

			DateTime? accessTime = null;
			DateTime? createTime = null;
			DateTime? modifyTime = null;
			long? size = null;

			if (attributes.Version < 4)
			{
				if ((flags & SftpAttributeFlags.AccessTime) != 0)
				{
					accessTime = attributes.AccessTime;
					modifyTime = attributes.ModifyTime;
				}
			}
			else
			{
				if ((flags & SftpAttributeFlags.AccessTime) != 0)
				{
					accessTime = attributes.AccessTime;
				}
				if ((flags & SftpAttributeFlags.CreateTime) != 0)
				{
					createTime = attributes.CreateTime;
				}
				if ((flags & SftpAttributeFlags.ModifyTime) != 0)
				{
					modifyTime = attributes.ModifyTime;
				}
			}

			if ((flags & SftpAttributeFlags.Size) != 0)
			{
				size = attributes.Size;
			}

			return new ItemBaseInfo(
				null,
				null,
				null,
				size,
				createTime,
				modifyTime,
				accessTime);
		}

		/// <summary>
		/// Create with Exclusive gives CreateNew, which wins over Truncate. Create with Truncate
		/// gives Create, and Create alone gives OpenOrCreate. Exclusive or Truncate without Create
		/// returns 0, which HandleOpenFile rejects, and no creation flag gives Open.
		/// </summary>
		private static OpenMode GetOpenMode(SftpOpenFlags flags)
		{
			if ((flags & SftpOpenFlags.Create) != 0)
			{
				if ((flags & SftpOpenFlags.Exclusive) != 0)
					return OpenMode.CreateNew;
				if ((flags & SftpOpenFlags.Truncate) != 0)
					return OpenMode.Create;
				return OpenMode.OpenOrCreate;
			}

			if ((flags & SftpOpenFlags.Exclusive) != 0)
				return 0;

			if ((flags & SftpOpenFlags.Truncate) != 0)
				return 0;

			return OpenMode.Open;
		}

		/// <summary>
		/// Returns 0 when neither Read nor Write is set; HandleOpenFile rejects that case.
		/// </summary>
		private static OpenAccess AllowedAccess(SftpOpenFlags mode)
		{
			OpenAccess access = 0;

			if ((mode & SftpOpenFlags.Read) != 0)
				access |= OpenAccess.Read;

			if ((mode & SftpOpenFlags.Write) != 0)
				access |= OpenAccess.Write;

			return access;
		}

		protected override bool HandleRequest(FastReader reader)
		{
			SftpType packetType = (SftpType)reader.ReadByte();

			// handshake
			if (protocolVersion == 0)
			{
				// Before the handshake only Init is accepted, and a first packet of any other type
				// makes this return false. Init has no request id, so it is handled before the id
				// is read.
				if (packetType != SftpType.Init)
					return false;

				HandleInit(reader);
				return true;
			}

			// all other packets
			int requestId = reader.ReadInt32();

			try
			{
				switch (packetType)
				{
					case SftpType.Open:
						HandleOpenFile(reader, requestId);
						break;

					case SftpType.Close:
						HandleClose(reader, requestId);
						break;

					case SftpType.Read:
						HandleReadFile(reader, requestId);
						break;

					case SftpType.Write:
						HandleWriteFile(reader, requestId);
						break;

					case SftpType.Lstat:
					case SftpType.Fstat:
					case SftpType.Stat:
						HandleStat(reader, requestId, packetType);
						break;

					case SftpType.Fsetstat:
						HandleFsetstat(reader, requestId);
						break;

					case SftpType.OpenDir:
						HandleReadDirectory(reader, requestId);
						break;

					case SftpType.ReadDir:
						HandleReadDirectoryEntries(reader, requestId);
						break;

					case SftpType.Rename:
						// Rename needs version 2 or later, and ReadLink and Symlink need version 3
						// or later; older sessions get OpUnsupported.
						if (protocolVersion < 2)
							SendProtocolError(requestId, SftpStatusCode.OpUnsupported, "Request not supported.");
						else
							HandlePathRequest(reader, requestId, packetType);
						break;

					case SftpType.ReadLink:
					case SftpType.Symlink:
						if (protocolVersion < 3)
							SendProtocolError(requestId, SftpStatusCode.OpUnsupported, "Request not supported.");
						else
							HandlePathRequest(reader, requestId, packetType);
						break;

					case SftpType.Setstat:
					case SftpType.Remove:
					case SftpType.Mkdir:
					case SftpType.Rmdir:
					case SftpType.RealPath:
						HandlePathRequest(reader, requestId, packetType);
						break;

					case SftpType.Extended:
						HandleExtendedRequest(reader, requestId, packetType);
						break;

					default:
						SendProtocolError(requestId, SftpStatusCode.OpUnsupported, "Request not supported.");
						break;
				}
			}
			catch (FastReaderException fex)
			{
				log.LogMessage(LogLevel.Debug, "SFTP packet parser error: {0}", fex.Message);
				SendProtocolError(requestId, SftpStatusCode.BadMessage, "Error while parsing request.");
			}
			catch (SftpProtocolException spex)
			{
				log.LogMessage(LogLevel.Debug, "SFTP protocol error: {0}", spex.Message);
				SendProtocolError(requestId, SftpStatusCode.Failure, spex.Message);
			}
			catch (FileSystemAccessException fsax)
			{
				// When there is an inner exception, the outer message loses its final period and
				// the inner message is appended. For example, "Access denied." with inner "Disk
				// full.\r\n" logs "Access denied: Disk full.".
				string message = fsax.Message;
				string details;
				if (fsax.InnerException != null)
				{
					message = fsax.Message.TrimEnd('.');
					details = ": " + fsax.InnerException.Message.TrimEnd('\r', '\n', '.') + ".";
				}
				else
				{
					details = string.Empty;
				}
				// The raw system error is printed in hex only when it could not be mapped to a
				// known error code.
				if (fsax.SystemError != 0 && fsax.Error == FileSystemErrorCode.Unknown)
				{
					log.LogMessage(
						fileSystemErrorLogLevel,
						"Filesystem access error: {0} (0x{1:X8}){2}",
						message,
						fsax.SystemError,
						details);
				}
				else
				{
					log.LogMessage(
						fileSystemErrorLogLevel,
						"Filesystem access error: {0}{1}",
						message,
						details);
				}

				SendProtocolError(requestId, fsax);
			}
			catch (Exception ex)
			{
				// If even the Failure reply cannot be sent, this returns false instead of true.
				ReportAsyncError(ex);

				try
				{
					SendProtocolError(requestId, SftpStatusCode.Failure, "Internal server error.");
				}
				catch
				{
					return false;
				}
			}

			return true;
		}

		private void HandleExtendedRequest(FastReader p,
			int requestId,
			SftpType packetType)
		{
			string extension = p.ReadString();

			// Only these three extension names are dispatched; the extCheckFile name only appears
			// in the version 5 supported block.
			switch (extension)
			{
				case extFsync:
					HandleFsyncRequest(p, requestId);
					break;

				case extCheckFileName:
					HandleCheckFileNameRequest(p, requestId);
					break;

				case extCheckFileHandle:
					HandleCheckFileHandleRequest(p, requestId);
					break;

				default:
					SendProtocolError(requestId, SftpStatusCode.OpUnsupported, "Extended request not supported.");
					break;
			}
		}

		private void HandleCheckFileHandleRequest(FastReader p, int requestId)
		{
			Handle h = GetOpenFileHandle(p, requestId);
			if (h == null)
				return;

			FileHandle fh = (FileHandle)h.Item;

			SendCheckFileResult(p, requestId, fh, h);
		}

		private void HandleCheckFileNameRequest(FastReader p, int requestId)
		{
			string path = ReadPath(p);
			path = GetRequestedPath(path);

			// Opens the named file read-only just for this request. The finally block closes it
			// even if building or sending the result throws.
			FileHandle fh = fileSystem.OpenItem(path, OpenMode.Open, OpenAccess.Read);
			try
			{
				SendCheckFileResult(p, requestId, fh, null);
			}
			finally
			{
				fh.Close(true);
			}
		}

		private void HandleInit(FastReader p)
		{
			int remoteProtocolVersion = p.ReadInt32();

			// The client's version is clamped between 1 and the configured maximum. For example, a
			// client offering 6 with a maximum of 4 gets 4, and a client offering 0 gets 1.
			this.protocolVersion = Math.Max(1, Math.Min(remoteProtocolVersion, this.maxProtocolVersion));

			List<string> supportedExtensions = new List<string>();

			if (this.protocolVersion <= 3)
			{
				// Entries go in name/value pairs, which SftpVersionPacket requires by rejecting an
				// odd count.
				supportedExtensions.Add("newline@sftp.ws");
				supportedExtensions.Add(AssemblyInfo.NewLineEncoding);
				supportedExtensions.Add("charset@sftp.ws");
				supportedExtensions.Add(this.encoding.WebName);
			}
			else
			{
				// From version 4 on, strings are sent as UTF-8, so the charset extension is not
				// offered.
				this.encoding = Encoding.UTF8;

				supportedExtensions.Add("newline");
				supportedExtensions.Add(AssemblyInfo.NewLineEncoding);
			}

			// Fsync is advertised only when the path helper reports synchronize support. The
			// request is still dispatched otherwise, and HandleFsyncRequest answers OpUnsupported
			// if the handle throws NotSupportedException.
			if (itemPath.SupportsSynchronize)
			{
				supportedExtensions.Add(extFsync);
				supportedExtensions.Add("1");
			}

			byte[] supportedData = null;
			// The supported block is sent only for version 5.
			if (protocolVersion == 5)
			{
				FastReader resp = new FastReader();
				resp.AppendUInt32(445);
				resp.AppendUInt32(0);
				resp.AppendUInt32(supportedOpenFlags);
				resp.AppendUInt32(supportedAccessMask);
				resp.AppendUInt32(readBufferSize);
				resp.AppendString(extCheckFile);
				supportedData = resp.ToArray();
			}

			SftpVersionPacket init = new SftpVersionPacket(this.protocolVersion, supportedExtensions.ToArray(), supportedData);
			p.Encoding = this.encoding;
			SendPacket(null, init);
		}

		private void HandleReadDirectory(FastReader reader, int requestId)
		{
			string path = ReadPath(reader);
			path = GetRequestedPath(path);

			DirectoryHandle item = fileSystem.GetDirectoryHandleEx(path, "*");
			Handle dirHandle = AddHandle(false, path, item, false, false);
			SendHandle(requestId, dirHandle.Index);
		}

		private void HandleOpenFile(FastReader reader, int requestId)
		{
			string path = ReadPath(reader);

			OpenMode mode;
			OpenAccess access;
			bool append;
			bool textMode;
			if (protocolVersion <= 4)
			{
				SftpOpenFlags flags = (SftpOpenFlags)reader.ReadUInt32();
				// Any flag outside the low seven bits is refused.
				if (((uint)flags & 0xFFFFFF80) != 0)
				{
					SendProtocolError(requestId, SftpStatusCode.Failure, "Unsupported file open mode.");
					return;
				}

				mode = GetOpenMode(flags);
				if (mode == 0)
				{
					SendProtocolError(requestId, SftpStatusCode.Failure, "Invalid file open mode.");
					return;
				}

				access = AllowedAccess(flags);
				if (access == 0)
				{
					SendProtocolError(requestId, SftpStatusCode.Failure, "Invalid file access mode.");
					return;
				}

				append = (flags & SftpOpenFlags.Append) != 0;
				textMode = (flags & SftpOpenFlags.Text) != 0;
			}
			else
			{
				access = (OpenAccess)reader.ReadInt32();
				int flags = reader.ReadInt32();

				append = (flags & open_append_data) != 0;
				textMode = (flags & open_text_mode) != 0;

				// The append-data bit and both attribute access bits are dropped and not enforced,
				// so only read data and write data may remain.
				access = (OpenAccess)((int)access & ~access_append_data);
				access = (OpenAccess)((int)access & ~(access_read_attributes | access_write_attributes));
				if (((int)access & ~(access_read_data | access_write_data)) != 0)
				{
					SendProtocolError(requestId, SftpStatusCode.Failure, "Unsupported file access mode.");
					return;
				}

				// The low three bits plus 1 give the OpenMode, so bits 0 to 7 map to modes 1 to 8
				// and only 1 to 5 pass. For example, disposition 0 becomes mode 1, and disposition
				// 6 becomes 7 and is rejected.
				mode = (OpenMode)(1 + (flags & open_access_disposition));
				if ((int)mode < 1 || (int)mode > 5)
				{
					SendProtocolError(requestId, SftpStatusCode.Failure, "Invalid file open mode.");
					return;
				}

				// Atomic append is accepted only together with plain append, which then behaves as
				// plain append.
				if ((flags & open_append_data_atomic) != 0 && (flags & open_append_data) == 0)
				{
					SendProtocolError(requestId, SftpStatusCode.Failure, "Atomic append not supported.");
					return;
				}

				if ((flags & (open_block_read | open_block_write | open_block_delete)) != 0)
				{
					SendProtocolError(requestId, SftpStatusCode.Failure, "File locks not supported.");
					return;
				}
			}

			// attributes are parsed but not applied
			new FileTransporterAttributes(reader, this.protocolVersion);

			// The path is resolved and the file opened only after every flag has been checked and
			// the attributes read, so a rejected request never touches the file system.
			path = GetRequestedPath(path);
			FileHandle fh = fileSystem.OpenItem(path, mode, access);
			Handle handle = AddHandle(true, path, fh, append, textMode);
			SendHandle(requestId, handle.Index);
		}

		private void HandleClose(FastReader p, int requestId)
		{
			// The slot is freed before Close runs, so it stays free even if closing the item
			// throws.
			Handle h = GetFileHandle(p, requestId, true);
			if (h == null)
				return;

			h.Item.Close(true);

			SendStatus(requestId);
		}

		private void HandleReadFile(FastReader p, int requestId)
		{
			Handle h = GetOpenFileHandle(p, requestId);
			if (h == null)
				return;

			FileHandle fh = (FileHandle)h.Item;
			// Append handles always write at the end, so reads on them are refused.
			if (h.Append)
			{
				SendProtocolError(requestId, SftpStatusCode.Failure, "Cannot read in append mode.");
				return;
			}

			long offset = GetOffset(p, requestId);
			if (offset < 0)
				return;

			// Position tracks where the file pointer is, so sequential reads skip the seek.
			// Text-mode handles never seek, and their offset is ignored.
			if (!h.TextMode && (offset != h.Position))
			{
				// seek only when necessary
				h.Position = fh.Seek(FileSeekOrigin.Begin, offset);
			}

			// For example, a request for 100000 bytes is cut to 65536, and 13 + 65536 fits the
			// data pool's 65549-byte buffers.
			int length = Math.Min(p.ReadInt32(), readBufferSize);
			FastReader resp = dataBufferPool.Acquire();

			// length, type, ID and data length precede the data
			resp.EnsureCapacity(13 + length);
			byte[] data = resp.GetBuffer();

			int num1 = 0;
			bool isEndOfFile = false;
			while (length > 0)
			{
				// Data is read straight into the reply buffer after the 13-byte header. The loop
				// repeats until the requested length is filled or Read returns 0.
				int num2 = fh.Read(data, 13 + num1, length);
				if (num2 == 0)
				{
					isEndOfFile = true;
					break;
				}
				length -= num2;
				num1 += num2;
				h.Position += num2;
			}

			// End of file with nothing read gives an Eof status. A short read that got some bytes
			// is sent as a normal Data reply.
			if (isEndOfFile && num1 == 0)
			{
				// Returns the unused buffer to its pool, because SendBuffer will not do that for
				// this one.
				resp.Dispose();
				SendProtocolError(requestId, SftpStatusCode.Eof, "End of file.");
				return;
			}

			// The length field excludes its own 4 bytes. For example, 1000 bytes read gives length
			// 1009 and a total reply of 1013 bytes.
			PacketHelper.SetInt32(data, 0, num1 + 9);
			data[4] = (byte)SftpType.Data;
			PacketHelper.SetInt32(data, 5, requestId);
			PacketHelper.SetInt32(data, 9, num1);
			resp.Length = 13 + num1;
			SendBuffer(resp);
		}

		private void HandleWriteFile(FastReader p, int requestId)
		{
			Handle h = GetOpenFileHandle(p, requestId);
			if (h == null)
				return;

			FileHandle fh = (FileHandle)h.Item;
			long offset = GetOffset(p, requestId);
			if (offset < 0)
				return;

			// In append mode the client's offset is ignored, and each write seeks to the current
			// end first.
			if (h.Append)
			{
				// ignore original offset
				h.Position = fh.Seek(FileSeekOrigin.End, 0);
			}
			else if (!h.TextMode && (offset != h.Position))
			{
				// seek only when necessary
				h.Position = fh.Seek(FileSeekOrigin.Begin, offset);
			}

			int dataLen = p.ReadInt32();
			byte[] rawdata = p.GetBuffer();
			int startindex = p.Position;
			int readedLen = p.Length - startindex;

			// The declared data length must match exactly the bytes left in the packet. Anything
			// else is answered with BadMessage and nothing is written.
			if (dataLen != readedLen)
			{
				SendProtocolError(requestId, SftpStatusCode.BadMessage, "Badly formed packet received.");
				return;
			}

			// Writes straight from the receive buffer without copying the data.
			fh.Write(rawdata, startindex, dataLen);
			h.Position += dataLen;

			SendStatus(requestId);
		}

		private void HandleReadDirectoryEntries(FastReader p, int requestId)
		{
			DirectoryHandle dh = GetDirectoryHandle(p, requestId);
			if (dh == null)
				return;

			// One timestamp is taken for the whole batch, so every long line in the reply uses the
			// same reference time.
			DateTime now = DateTime.Now;

			List<FileTransporterEntry> items = new List<FileTransporterEntry>();

			FileTransporterEntryPacket packet = new FileTransporterEntryPacket(items);

			int bytesCount = 0;
			do
			{
				ItemBaseInfo be = dh.ReadNextEntry();
				if (be == null)
					break;

				FileTransporterEntry entry = GenerateEntry(be, now);
				items.Add(entry);

				bytesCount += entry.PacketLength;
			}
			while (items.Count <= 64 && bytesCount < 16384);

			if (items.Count > 0)
			{
				SendPacket(requestId, packet);
				return;
			}

			// A call that finds no more entries gets an Eof status, which ends the listing for the
			// client.
			SendProtocolError(requestId, SftpStatusCode.Eof, "End of directory.");
		}

		private void HandlePathRequest(FastReader p, int requestId, SftpType packetType)
		{
			string path = ReadPath(p);
			// The path is read and resolved before the switch, so ReadLink and Symlink also fail
			// on an invalid path before their fixed error reply.
			path = GetRequestedPath(path);

			ItemBaseInfo info;
			switch (packetType)
			{
				case SftpType.ReadLink:
					SendProtocolError(requestId, SftpStatusCode.Failure, "Not a symlink.");
					return;

				case SftpType.Symlink:
					SendProtocolError(requestId, SftpStatusCode.Failure, "Symlinks not supported.");
					return;

				case SftpType.Remove:
					fileSystem.Delete(path);
					break;

				case SftpType.Mkdir:
					info = GetItemInfo(new FileTransporterAttributes(p, protocolVersion));
					// Directory creation refuses attributes that carry a size. The times that may
					// also be present are ignored.
					if ((info.DefinedFields & ItemInfoFields.Length) != 0)
					{
						SendProtocolError(requestId, SftpStatusCode.Failure, "Cannot set specified flags.");
						return;
					}

					fileSystem.CreateDirectory(path);
					break;

				case SftpType.Rmdir:
					fileSystem.RemoveDirectory(path);
					break;

				case SftpType.RealPath:
					// Replies with the path after it has been resolved and combined with the root
					// directory.
					SendPacket(requestId, new FileTransporterEntryPacket(new FileTransporterEntry(protocolVersion, path)));
					return;

				case SftpType.Rename:
					string newPath = ReadPath(p);
					newPath = GetRequestedPath(newPath);

					if (protocolVersion >= 5)
					{
						// flags is new as of v5
						uint flags = p.ReadUInt32();
						// With the native flag set, the reserved-bit check and the existence check
						// are both skipped.
						if ((flags & rename_native) == 0)
						{
							if ((flags & rename_flags_reserved) != 0)
							{
								SendProtocolError(requestId, SftpStatusCode.OpUnsupported, "Unsupported rename flag.");
								return;
							}

							// fail if overwriting existing item
							if ((flags & rename_overwrite) == 0 && fileSystem.GetInformation(newPath) != null)
							{
								SendProtocolError(requestId, SftpStatusCode.FileAlreadyExists, "Already exists.");
								return;
							}
						}
					}

					fileSystem.RenameItem(path, newPath);
					break;

				case SftpType.Setstat:
					info = GetItemInfo(new FileTransporterAttributes(p, protocolVersion));
					fileSystem.SetInformation(path, info);
					break;

				default:
					SendProtocolError(requestId, SftpStatusCode.Failure, "Bad packet type.");
					return;
			}

			SendStatus(requestId);
		}

		private void HandleStat(FastReader reader,
			int requestId,
			SftpType packetType)
		{
			string path;
			if (packetType == SftpType.Fstat)
			{
				Handle h = GetFileHandle(reader, requestId);
				if (h == null)
					return;
				// Fstat looks up the path stored when the handle was opened, not the open item
				// itself.
				path = h.Path;
			}
			else if (packetType == SftpType.Lstat || packetType == SftpType.Stat)
			{
				path = ReadPath(reader);
				path = GetRequestedPath(path);
			}
			else
			{
				SendProtocolError(requestId, SftpStatusCode.Failure, "Bad packet type.");
				return;
			}

			// From version 4 on, Stat requests carry a flags word, which is read and ignored.
			if (protocolVersion >= 4)
				reader.ReadUInt32();

			ItemBaseInfo bi = fileSystem.GetInformation(path);
			if (bi == null)
			{
				SendProtocolError(requestId, SftpStatusCode.NoSuchFile, "File not found.");
				return;
			}

			FileTransporterAttributes attributes = this.GenerateAttributes(bi);

			SendPacket(requestId, new FileTransporterAttributesPacket(attributes));
		}

		private void HandleFsetstat(FastReader p, int requestId)
		{
			Handle h = GetFileHandle(p, requestId);
			if (h == null)
				return;

			ItemBaseInfo info = GetItemInfo(new FileTransporterAttributes(p, protocolVersion));

			h.Item.SetInformation(info);
			// Offsets are never negative, so -1 makes the next read or write on a non-text handle
			// seek. The attribute change may have moved or resized the file.
			h.Position = -1;

			SendStatus(requestId);
		}

		public void HandleFsyncRequest(FastReader p, int requestId)
		{
			Handle h = GetOpenFileHandle(p, requestId);
			if (h == null)
				return;
			FileHandle fh = (FileHandle)h.Item;

			try
			{
				fh.Synchronize();
			}
			catch (NotSupportedException)
			{
				SendProtocolError(requestId, SftpStatusCode.OpUnsupported, "Extended request not supported on this file system.");
				return;
			}

			SendStatus(requestId);
		}

		private string ReadPath(FastReader p)
		{
			string path = p.ReadEncodedString();

			// Logs the raw client string before it is resolved against the path rules.
			log.LogMessage(LogLevel.Verbose, "Resolving path: {0}", path);

			path = FsXferDirectoryHelper.ResolvePath(path, this.itemPath, this.enableTrailingDot);

			return path;
		}

		private void SendProtocolError(int requestId, FileSystemAccessException error)
		{
			SftpStatusCode code;
			switch (error.Error)
			{
				case FileSystemErrorCode.FileNotFound:
					code = SftpStatusCode.NoSuchFile;
					break;

				case FileSystemErrorCode.PathNotFound:
				case FileSystemErrorCode.InvalidPath:
					// NoSuchPath exists only from version 4 on, so older sessions get NoSuchFile.
					code = protocolVersion >= 4 ? SftpStatusCode.NoSuchPath : SftpStatusCode.NoSuchFile;
					break;

				case FileSystemErrorCode.AccessDenied:
				case FileSystemErrorCode.SharingViolation:
					code = SftpStatusCode.PermissionDenied;
					break;

				case FileSystemErrorCode.ReadOnly:
					code = SftpStatusCode.WriteProtect;
					break;

				case FileSystemErrorCode.AlreadyExists:
					code = SftpStatusCode.FileAlreadyExists;
					break;

				case FileSystemErrorCode.DirectoryNotEmpty:
					// DirNotEmpty is used only from version 5 on; older sessions get Failure.
					code = protocolVersion >= 5 ? SftpStatusCode.DirNotEmpty : SftpStatusCode.Failure;
					break;

				default:
					code = SftpStatusCode.Failure;
					break;
			}

			SendProtocolError(requestId, code, error.Message);
		}

		private void SendProtocolError(int requestId, SftpStatusCode subSystemCode, string message)
		{
			// Below version 4, any code beyond OpUnsupported is collapsed to Failure. This also
			// applies to codes mapped from file system errors.
			if (protocolVersion < 4 && subSystemCode > SftpStatusCode.OpUnsupported)
			{
				subSystemCode = SftpStatusCode.Failure;
			}

			SendPacket(requestId, new SftpStatusPacket(subSystemCode, message));
		}

		private void SendHandle(int requestId, int index)
		{
			FastReader resp = statusBufferPool.Acquire();
			byte[] data = resp.GetBuffer();

			// 13 counts the type byte, the 4-byte request id, the 4-byte string length and the
			// 4-byte index, for 17 bytes in total. GetFileHandle later reads back this same 4-byte
			// index.
			PacketHelper.SetInt32(data, 0, 13);
			data[4] = (byte)SftpType.Handle;
			PacketHelper.SetInt32(data, 5, requestId);
			PacketHelper.SetInt32(data, 9, 4);
			PacketHelper.SetInt32(data, 13, index);
			resp.Length = 17;

			SendBuffer(resp);
		}

		private void SendStatus(int requestId)
		{
			FastReader resp = statusBufferPool.Acquire();
			byte[] data = resp.GetBuffer();

			// 19 counts type 1, request id 4, code 4, message length 4, "OK" 2 and language tag
			// length 4, for 23 bytes in total.
			PacketHelper.SetInt32(data, 0, 19);
			data[4] = (byte)SftpType.Status;
			PacketHelper.SetInt32(data, 5, requestId);
			PacketHelper.SetInt32(data, 9, 0); // status code OK
			PacketHelper.SetInt32(data, 13, 2); // message length
			data[17] = (byte)'O';
			data[18] = (byte)'K';
			PacketHelper.SetInt32(data, 19, 0); // empty language tag

			resp.Length = 23;
			SendBuffer(resp);
		}

		private void SendPacket(int? requestId, SftpPacket packet)
		{
			FastReader resp = dataBufferPool.Acquire();
			resp.Encoding = this.encoding;

			byte[] data = resp.GetBuffer();

			resp.Length = 0;
			// A zero placeholder is written first and patched once the packet body is known. Null
			// requestId is for the version reply, which has no id.
			resp.AppendInt32(0);
			resp.AppendByte((byte)packet.Type);
			if (requestId.HasValue)
			{
				resp.AppendInt32(requestId.Value);
			}

			packet.Write(resp);

			int respLength = resp.Length;
			respLength -= 4;
			// Only the low three bytes of the length are patched and byte 0 keeps the
			// placeholder's zero, so lengths must stay below 2^24.
			data[1] = ((byte)(respLength >> 16 & 0xff));
			data[2] = ((byte)(respLength >> 8 & 0xff));
			data[3] = ((byte)(respLength & 0xff));

			respLength += 4;
			resp.Length = respLength;
			SendBuffer(resp);
		}

		private void SendBuffer(FastReader buffer)
		{
			byte[] data = buffer.GetBuffer();
			// The buffer is disposed back to its pool only in the completion callback, once the
			// send has finished. Send errors are reported on a worker thread, and exceptions
			// inside the callback are swallowed.
			SendData(new ArraySegment<byte>(data, 0, buffer.Length), error =>
			{
				try
				{
					buffer.Dispose();
					if (error != null)
					{
						ThreadHelper.QueueWorkItem(state => ReportAsyncError(error));
					}
				}
				catch
				{
				}
			});
		}

		/// <summary>
		/// Thrown by handlers for request-level problems; HandleRequest turns its message into a
		/// Failure status for the request.
		/// </summary>
		private class SftpProtocolException : Exception
		{
			public SftpProtocolException(string message)
				: base(message)
			{
			}
		}

		/// <summary>
		/// Index always equals the handle's slot in the handles list. Item is a FileHandle for
		/// files and a DirectoryHandle for directories, and Position is the only field that changes
		/// after construction.
		/// </summary>
		private class Handle
		{
			public readonly int Index;
			public readonly bool IsFile;
			public readonly string Path;
			public readonly IFsPath Item;
			public readonly bool Append;
			public readonly bool TextMode;
			/// <summary>
			/// Holds the file position after the last read, write or seek, or -1 after Fsetstat to
			/// force a seek.
			/// </summary>
			public long Position;

			public Handle(int index, bool isFile, string path, IFsPath item, bool append, bool textMode)
			{
				if (path == null)
					throw new ArgumentNullException("path");
				if (item == null)
					throw new ArgumentNullException("item");

				Index = index;
				IsFile = isFile;
				Path = path;
				Item = item;
				Append = append;
				TextMode = textMode;
			}
		}
	}
}
