/*
 * Serves SFTP over one SSH channel. NX requires an init packet first, which sets the negotiated
 * version, and then dispatches each request to a Process method that works on the XJ file system
 * and replies. Open files and directories are kept in the handles list, and the handle the client
 * receives is the list index. All replies are built in one shared buffer, either by SendPacket
 * through responseWriter or by hand in SendHandle, SendOk and ProcessRead, so each reply is sent
 * with AO before the next is built. NX turns errors raised while a request is handled into status
 * replies.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh;
using System;
using System.Collections.Generic;
using System.Text;

namespace Rebex.Net.Protocols
{
	internal class SftpSubsystem : MLO
	{
		private class SftpProtocolException : Exception
		{
			public SftpProtocolException(string message)
				: base(message)
			{
			}
		}

		/// <summary>
		/// Per-handle state. Position mirrors the file offset after the last read, write or seek,
		/// so sequential requests need no seek.
		/// </summary>
		private class SftpHandle
		{
			public readonly int Index;

			public readonly bool IsFile;

			public readonly string Path;

			public readonly WJ Item;

			public readonly bool IsAppend;

			public readonly bool IsText;

			public long Position;

			public SftpHandle(int index, bool isFile, string path, WJ item, WAO openFlags)
			{
				Index = index;
				IsFile = isFile;
				Path = path;
				Item = item;
				IsAppend = (openFlags & WAO.T) != 0;
				IsText = (openFlags & WAO.A) != 0;
			}
		}

		private const int MaxReadLength = 65536;

		private readonly byte[] buffer;

		private readonly ZB responseWriter;

		private readonly string homePath;

		private readonly XJ fileSystem;

		private readonly YJ pathHelper;

		private readonly OOO server;

		private YOO channel;

		private bool isWinScp;

		/// <summary>
		/// Zero until the init packet arrives; NX uses this to accept nothing else before it.
		/// </summary>
		private int version;

		private Encoding encoding;

		private readonly List<SftpHandle> handles;

		public SftpSubsystem(OOO server, XJ fileSystem)
			: base("sftp")
		{
			// 65549 = 13 header bytes + 65536 data bytes, so ProcessRead can read the largest
			// allowed reply straight into place.
			buffer = new byte[65549];
			responseWriter = new ZB(buffer);
			handles = new List<SftpHandle>();
			this.server = server;
			encoding = server.DN();
			homePath = server.M();
			this.fileSystem = fileSystem;
			pathHelper = this.fileSystem.EN();
		}

		protected override void HX(YOO channel)
		{
			this.channel = channel;
			// isWinScp is later passed to PXO.D when long names are built below version 4.
			isWinScp = channel.RN.StartsWith("WinSCP");
		}

		protected override void BX(Exception error)
		{
			server.NN(channel, error);
		}

		protected override void UX()
		{
			// Null slots are closed handles; each remaining item is closed with TN(false) before
			// the table is emptied.
			foreach (SftpHandle handle in handles)
			{
				if (handle == null)
				{
					continue;
				}
				WJ item = handle.Item;
				if (item != null)
				{
					item.TN(false);
				}
			}
			handles.Clear();
		}

		private string ResolvePath(string path)
		{
			// An empty path stands for the home directory; any other path is resolved against it
			// by pathHelper.R.
			if (path.Length == 0)
			{
				return homePath;
			}
			try
			{
				return pathHelper.R(homePath, path);
			}
			catch (ArgumentException)
			{
				throw new SftpProtocolException("Invalid path.");
			}
		}

		private SftpHandle AllocateHandle(bool isFile, string path, WJ item, WAO openFlags)
		{
			// Reuses the lowest slot freed by ProcessClose; with slots [a, null, c] the new handle
			// gets index 1, and with no free slot the list grows.
			int index = -1;
			for (int i = 0; i < handles.Count; i++)
			{
				if (handles[i] == null)
				{
					index = i;
					break;
				}
			}
			if (index < 0)
			{
				index = handles.Count;
				handles.Add(null);
			}
			SftpHandle handle = (handles[index] = new SftpHandle(index, isFile, path, item, openFlags));
			return handle;
		}

		private SftpHandle GetHandle(ZB reader, int requestId, out WJ item)
		{
			// Handles travel as a 4-byte string holding the index (see SendHandle), so any other
			// length, an index out of range or a closed slot is invalid.
			if (4 == reader.PN())
			{
				int index = reader.PN();
				if (index >= 0 && index < handles.Count)
				{
					SftpHandle handle = handles[index];
					if (handle != null)
					{
						item = handle.Item;
						return handle;
					}
				}
			}
			// The status has already been sent here, so callers only return when they get null.
			SendStatus(requestId, OAO.J, "Invalid handle.");
			item = null;
			return null;
		}

		private RJ GetDirectory(ZB reader, int requestId)
		{
			WJ item;
			if (GetHandle(reader, requestId, out item) == null)
			{
				return null;
			}
			RJ directory = item as RJ;
			if (directory == null)
			{
				// A handle of the wrong kind also gets a status reply and a null result.
				SendStatus(requestId, OAO.J, "Not a directory handle.");
			}
			return directory;
		}

		private JJ GetFile(ZB reader, int requestId, out SftpHandle handle)
		{
			WJ item;
			handle = GetHandle(reader, requestId, out item);
			if (handle == null)
			{
				return null;
			}
			JJ file = item as JJ;
			if (file == null)
			{
				SendStatus(requestId, OAO.J, "Not a file handle.");
			}
			return file;
		}

		private JJ GetFile(ZB reader, int requestId)
		{
			SftpHandle handle;
			return GetFile(reader, requestId, out handle);
		}

		private SftpAttributes ToAttributes(FJ info)
		{
			// Size and permissions are always reported. Version 4 adds separate access, creation
			// and modification flags, while below 4 TAO.O covers access and modification.
			TAO flags = TAO.D | TAO.T;
			flags = ((version >= 4) ? (flags | (TAO.O | TAO.L | TAO.A)) : (flags | TAO.O));
			XAO type;
			// Permissions start from a base value, gain one more bit when PJ.WN is clear in
			// info.B, and take type bits from info.U; the last two cases replace the value instead
			// of OR-ing into it.
			uint permissions = 256u;
			if ((info.B & PJ.WN) == (PJ)0)
			{
				permissions |= 128u;
			}
			switch (info.U)
			{
			case GJ.N:
				permissions |= 0x4040u;
				type = XAO.N;
				break;
			case GJ.D:
				permissions |= 32768u;
				type = XAO.D;
				break;
			case GJ.O:
				permissions = 24576u;
				type = XAO.O;
				break;
			default:
				permissions = 0u;
				type = XAO.J;
				break;
			}
			DateTime accessTime = info.I;
			DateTime modificationTime = info.Q;
			DateTime creationTime = info.Z;
			// Uid, gid, owner and group are zero or null, and their flag is not set, so Write
			// never emits them.
			return new SftpAttributes(version, flags, info.M, 0, 0, null, null, permissions, type, creationTime, accessTime, modificationTime);
		}

		private SftpNameEntry ToNameEntry(FJ info, DateTime now)
		{
			// Long names exist only below version 4, which matches SftpNameEntry reading longName
			// only then.
			string longName = ((version >= 4) ? null : PXO.D(info, now, isWinScp, server.Q, 1));
			return new SftpNameEntry(info.C, longName, ToAttributes(info));
		}

		private static FJ ToFileInfo(SftpAttributes attributes)
		{
			TAO flags = attributes.Flags;
			DateTime? accessTime = null;
			DateTime? creationTime = null;
			DateTime? modificationTime = null;
			long? size = null;
			// Mirrors SftpAttributes: below version 4, TAO.O brings both access and modification
			// time. Any field whose flag is clear stays null.
			if (attributes.Version < 4)
			{
				if ((flags & TAO.O) != (TAO)0)
				{
					accessTime = attributes.AccessTime;
					modificationTime = attributes.ModificationTime;
				}
			}
			else
			{
				if ((flags & TAO.O) != (TAO)0)
				{
					accessTime = attributes.AccessTime;
				}
				if ((flags & TAO.L) != (TAO)0)
				{
					creationTime = attributes.CreationTime;
				}
				if ((flags & TAO.A) != (TAO)0)
				{
					modificationTime = attributes.ModificationTime;
				}
			}
			if ((flags & TAO.D) != (TAO)0)
			{
				size = attributes.Size;
			}
			return new FJ(null, null, null, size, creationTime, modificationTime, accessTime);
		}

		private static UJ GetOpenMode(WAO openFlags)
		{
			// With WAO.O, L gives UJ.N, J gives UJ.D, and neither gives UJ.A. Without O, L or J
			// gives UJ.O, which ProcessOpen rejects; for example, L alone returns "Invalid file
			// open mode."
			if ((openFlags & WAO.O) != (WAO)0)
			{
				if ((openFlags & WAO.L) != (WAO)0)
				{
					return UJ.N;
				}
				if ((openFlags & WAO.J) != (WAO)0)
				{
					return UJ.D;
				}
				return UJ.A;
			}
			if ((openFlags & WAO.L) != (WAO)0)
			{
				return UJ.O;
			}
			if ((openFlags & WAO.J) != (WAO)0)
			{
				return UJ.O;
			}
			return UJ.J;
		}

		private static BJ GetAccess(WAO openFlags)
		{
			BJ access = BJ.O;
			if ((openFlags & WAO.D) != (WAO)0)
			{
				access |= BJ.N;
			}
			if ((openFlags & WAO.N) != (WAO)0)
			{
				access |= BJ.D;
			}
			return access;
		}

		protected override bool NX(ZB reader)
		{
			NAO packetType = (NAO)reader.NN();
			// Before init only NAO.D is accepted; any other first packet makes NX return false.
			if (version == 0)
			{
				if (packetType != NAO.D)
				{
					return false;
				}
				ProcessInit(reader);
				return true;
			}
			// Every later packet carries a request id, read before dispatch so error replies can
			// use it.
			int requestId = reader.PN();
			try
			{
				switch (packetType)
				{
				case NAO.T:
					ProcessOpen(reader, requestId);
					break;
				case NAO.O:
					ProcessClose(reader, requestId);
					break;
				case NAO.J:
					ProcessRead(reader, requestId);
					break;
				case NAO.L:
					ProcessWrite(reader, requestId);
					break;
				case NAO.A:
				case NAO.V:
				case NAO.DN:
					ProcessStat(reader, requestId, packetType);
					break;
				case NAO.U:
					ProcessFSetStat(reader, requestId);
					break;
				case NAO.B:
					ProcessOpenDir(reader, requestId);
					break;
				case NAO.C:
					ProcessReadDir(reader, requestId);
					break;
				// Requests are refused below the version that introduced them: NAO.NN below 2,
				// NAO.TN and NAO.XN below 3.
				case NAO.NN:
					if (version < 2)
					{
						SendStatus(requestId, OAO.R, "Request not supported.");
					}
					else
					{
						ProcessPathRequest(reader, requestId, packetType);
					}
					break;
				case NAO.TN:
				case NAO.XN:
					if (version < 3)
					{
						SendStatus(requestId, OAO.R, "Request not supported.");
					}
					else
					{
						ProcessPathRequest(reader, requestId, packetType);
					}
					break;
				case NAO.R:
				case NAO.M:
				case NAO.Z:
				case NAO.Q:
				case NAO.I:
					ProcessPathRequest(reader, requestId, packetType);
					break;
				default:
					SendStatus(requestId, OAO.R, "Request not supported.");
					break;
				}
				return true;
			}
			catch (MB parseError)
			{
				server.TN(LogLevel.Info, "SFTP packet parser error: {0}", parseError.Message);
				SendStatus(requestId, OAO.L, "Error while parsing request.");
				return true;
			}
			catch (SftpProtocolException protocolError)
			{
				server.TN(LogLevel.Info, "SFTP protocol error: {0}", protocolError.Message);
				SendStatus(requestId, OAO.J, protocolError.Message);
				return true;
			}
			catch (ZJ fileSystemError)
			{
				if (fileSystemError.NativeErrorCode != 0 && fileSystemError.Status == 0)
				{
					server.TN(LogLevel.Debug, "Filesystem access error: {0} (0x{1:X8}).", fileSystemError.Message, fileSystemError.NativeErrorCode);
				}
				else
				{
					server.TN(LogLevel.Debug, "Filesystem access error: {0}", fileSystemError.Message);
				}
				SendStatus(requestId, fileSystemError);
				return true;
			}
			catch (Exception error)
			{
				// Unexpected errors are reported through BX; false is returned only if the status
				// reply itself fails.
				BX(error);
				try
				{
					SendStatus(requestId, OAO.J, "Internal server error.");
					return true;
				}
				catch
				{
					return false;
				}
			}
		}

		private void ProcessInit(ZB reader)
		{
			int clientVersion = reader.PN();
			// The client's version is clamped to 1..4; a client asking for 6 gets 4, and one
			// asking for 0 gets 1.
			version = Math.Max(1, Math.Min(clientVersion, 4));
			SftpVersionPacket versionPacket;
			if (version <= 3)
			{
				versionPacket = new SftpVersionPacket(version, "newline@sftp.ws", BU.TN, "charset@sftp.ws", encoding.WebName);
			}
			else
			{
				// From version 4 strings are UTF-8; below that, the server encoding is kept and
				// advertised through the charset extension.
				encoding = Encoding.UTF8;
				versionPacket = new SftpVersionPacket(version, "newline", BU.TN);
			}
			// The encoding is set on both reader and writer so strings in requests and replies use
			// the same one.
			reader.A = encoding;
			responseWriter.A = encoding;
			// The version reply has no request id, hence null.
			SendPacket(null, versionPacket);
		}

		private void ProcessOpenDir(ZB reader, int requestId)
		{
			string path = ReadPath(reader);
			path = ResolvePath(path);
			RJ directory = fileSystem.AN(path, "*");
			// Directory handles get open flags 0, so IsAppend and IsText are false.
			SftpHandle handle = AllocateHandle(false, path, directory, 0);
			SendHandle(requestId, handle.Index);
		}

		private void ProcessOpen(ZB reader, int requestId)
		{
			string path = ReadPath(reader);
			WAO openFlags = (WAO)reader.EN();
			// Any open flag outside the seven handled ones is refused before anything is opened.
			WAO unsupportedFlags = openFlags & ~(WAO.D | WAO.N | WAO.T | WAO.O | WAO.L | WAO.J | WAO.A);
			if ((uint)unsupportedFlags != 0)
			{
				SendStatus(requestId, OAO.J, "Unsupported file open mode.");
				return;
			}
			new SftpAttributes(reader, version);
			UJ openMode = GetOpenMode(openFlags);
			if (openMode == UJ.O)
			{
				SendStatus(requestId, OAO.J, "Invalid file open mode.");
				return;
			}
			BJ access = GetAccess(openFlags);
			if ((BJ)0 == access)
			{
				SendStatus(requestId, OAO.J, "Invalid file access mode.");
				return;
			}
			string fullPath = ResolvePath(path);
			WJ file = fileSystem.VN(fullPath, openMode, access);
			SftpHandle handle = AllocateHandle(true, fullPath, file, openFlags);
			SendHandle(requestId, handle.Index);
		}

		private void ProcessClose(ZB reader, int requestId)
		{
			WJ item;
			SftpHandle handle = GetHandle(reader, requestId, out item);
			if (handle != null)
			{
				// The slot is cleared after TN(true) so AllocateHandle can reuse this index.
				item.TN(true);
				handles[handle.Index] = null;
				SendOk(requestId);
			}
		}

		private void ProcessRead(ZB reader, int requestId)
		{
			SftpHandle handle;
			JJ file = GetFile(reader, requestId, out handle);
			if (file == null)
			{
				return;
			}
			// Append handles can only be written here.
			if (handle.IsAppend)
			{
				SendStatus(requestId, OAO.J, "Cannot read in append mode.");
				return;
			}
			long offset = reader.BN();
			// Seeks only when the offset differs from the tracked position; text handles never
			// seek and read from wherever the file stands.
			if (!handle.IsText && offset != handle.Position)
			{
				handle.Position = file.JN(CJ.N, offset);
			}
			int requestedLength = reader.PN();
			// Requests above 65536 bytes are cut down, and short reads loop until the amount is
			// filled or a read returns 0.
			int remaining = Math.Min(requestedLength, MaxReadLength);
			int dataLength = 0;
			bool endOfFile = false;
			while (remaining > 0)
			{
				int bytesRead = file.ON(buffer, 13 + dataLength, remaining);
				if (bytesRead == 0)
				{
					endOfFile = true;
					break;
				}
				remaining -= bytesRead;
				dataLength += bytesRead;
				handle.Position += bytesRead;
			}
			// Only an end with no data gives the end-of-file status; a partial read is sent as
			// data.
			if (endOfFile && dataLength == 0)
			{
				SendStatus(requestId, OAO.N, "End of file.");
				return;
			}
			// The header is written in place in front of the data: length (data + 9), type byte,
			// request id, data length. Reading 100 bytes gives a length field of 109 and sends 113
			// bytes.
			ZB.LN(buffer, 0, (uint)(dataLength + 9));
			buffer[4] = 103;
			ZB.LN(buffer, 5, (uint)requestId);
			ZB.LN(buffer, 9, (uint)dataLength);
			AO(buffer, 0, 13 + dataLength);
		}

		private void ProcessWrite(ZB reader, int requestId)
		{
			SftpHandle handle;
			JJ file = GetFile(reader, requestId, out handle);
			if (file == null)
			{
				return;
			}
			// The offset is always read to keep parsing in step; append handles ignore it and seek
			// with CJ.J and 0 before every write.
			long offset = reader.BN();
			if (handle.IsAppend)
			{
				handle.Position = file.JN(CJ.J, 0L);
			}
			else if (!handle.IsText && offset != handle.Position)
			{
				handle.Position = file.JN(CJ.N, offset);
			}
			int dataLength = reader.PN();
			byte[] data = reader.Z();
			int dataOffset = reader.C;
			// Data is written straight from the request buffer; its declared length must fit in
			// the bytes left after reader.C.
			int available = reader.B - dataOffset;
			if (dataLength < 0 || dataLength > available)
			{
				SendStatus(requestId, OAO.L, "Badly formed packet received.");
				return;
			}
			file.WN(data, dataOffset, dataLength);
			handle.Position += dataLength;
			SendOk(requestId);
		}

		private void ProcessReadDir(ZB reader, int requestId)
		{
			RJ directory = GetDirectory(reader, requestId);
			if (directory == null)
			{
				return;
			}
			// One timestamp serves the whole batch and is passed to every long name.
			DateTime now = DateTime.Now;
			List<SftpNameEntry> entries = new List<SftpNameEntry>();
			SftpNamePacket namePacket = new SftpNamePacket(entries);
			int totalLength = 0;
			int count;
			do
			{
				FJ info = directory.LN();
				if (info == null)
				{
					break;
				}
				SftpNameEntry entry = ToNameEntry(info, now);
				entries.Add(entry);
				totalLength += entry.Length;
				count = entries.Count;
			}
			while (count <= 64 && totalLength < 16384);
			if (entries.Count > 0)
			{
				SendPacket(requestId, namePacket);
			}
			else
			{
				// An empty batch means the listing is exhausted.
				SendStatus(requestId, OAO.N, "End of directory.");
			}
		}

		private void ProcessPathRequest(ZB reader, int requestId, NAO packetType)
		{
			string path = ReadPath(reader);
			// Resolved before the switch, so every request type gets the same path checks.
			path = ResolvePath(path);
			switch (packetType)
			{
			case NAO.TN:
				SendStatus(requestId, OAO.J, "Not a symlink.");
				return;
			case NAO.XN:
				SendStatus(requestId, OAO.J, "Symlinks not supported.");
				return;
			case NAO.M:
				fileSystem.HN(path);
				break;
			case NAO.Z:
			{
				SftpAttributes attributes = new SftpAttributes(reader, version);
				FJ info = ToFileInfo(attributes);
				if (((uint)info.R & 8u) != 0)
				{
					SendStatus(requestId, OAO.J, "Cannot set specified flags.");
					return;
				}
				fileSystem.KN(path);
				break;
			}
			case NAO.Q:
				fileSystem.RN(path);
				break;
			case NAO.I:
				// Replies with the resolved path as both name and long name, with no attributes.
				SendPacket(requestId, new SftpNamePacket(new SftpNameEntry(version, path)));
				return;
			case NAO.NN:
			{
				// For a rename, the second path follows the first in the request and is checked
				// the same way.
				string newPath = ReadPath(reader);
				newPath = ResolvePath(newPath);
				fileSystem.PN(path, newPath);
				break;
			}
			case NAO.R:
			{
				SftpAttributes attributes = new SftpAttributes(reader, version);
				FJ info = ToFileInfo(attributes);
				fileSystem.BN(path, info);
				break;
			}
			default:
				SendStatus(requestId, OAO.J, "Bad packet type.");
				break;
			}
			SendOk(requestId);
		}

		private void ProcessStat(ZB reader, int requestId, NAO packetType)
		{
			string path;
			switch (packetType)
			{
			case NAO.A:
			case NAO.DN:
				path = ReadPath(reader);
				path = ResolvePath(path);
				break;
			case NAO.V:
			{
				WJ item;
				SftpHandle handle = GetHandle(reader, requestId, out item);
				if (handle == null)
				{
					return;
				}
				// Stat on a handle uses the path saved when it was opened, not the open item.
				path = handle.Path;
				break;
			}
			default:
				SendStatus(requestId, OAO.J, "Bad packet type.");
				return;
			}
			if (version >= 4)
			{
				// Version 4 stat requests carry one more field, which is read and not used.
				reader.EN();
			}
			FJ info = fileSystem.UN(path);
			if (info == null)
			{
				SendStatus(requestId, OAO.T, "File not found.");
				return;
			}
			SftpAttributes attributes = ToAttributes(info);
			SendPacket(requestId, new SftpAttrsPacket(attributes));
		}

		private void ProcessFSetStat(ZB reader, int requestId)
		{
			WJ item;
			SftpHandle handle = GetHandle(reader, requestId, out item);
			if (handle != null)
			{
				SftpAttributes attributes = new SftpAttributes(reader, version);
				FJ info = ToFileInfo(attributes);
				item.XN(info);
				SendOk(requestId);
			}
		}

		private string ReadPath(ZB reader)
		{
			string path = reader.IN();
			if (pathHelper.A(path))
			{
				// Thrown as ZJ with MJ.PN so that SendStatus(int, ZJ) maps it to OAO.T below
				// version 4 and to OAO.C from 4.
				throw new ZJ(MJ.PN, "Invalid path.");
			}
			return path;
		}

		private void SendStatus(int requestId, ZJ error)
		{
			OAO status;
			// Any status not listed falls back to OAO.J; only MJ.PN and MJ.NN depend on the
			// version.
			switch (error.Status)
			{
			default:
				status = OAO.J;
				break;
			case MJ.PN:
			case MJ.NN:
				status = ((version < 4) ? OAO.T : OAO.C);
				break;
			case MJ.N:
				status = OAO.T;
				break;
			case MJ.D:
				status = OAO.O;
				break;
			case MJ.O:
				status = OAO.U;
				break;
			case MJ.R:
				status = OAO.M;
				break;
			}
			SendStatus(requestId, status, error.Message);
		}

		private void SendStatus(int requestId, OAO status, string message)
		{
			// Clients below version 4 get OAO.J in place of any status numbered above 8.
			if (version < 4 && (uint)status > 8u)
			{
				status = OAO.J;
			}
			SftpStatusPacket statusPacket = new SftpStatusPacket(status, message);
			SendPacket(requestId, statusPacket);
		}

		private void SendHandle(int requestId, int handleIndex)
		{
			// A hand-built handle reply of 17 bytes: length 13, type byte, request id, then a
			// 4-byte string holding the handle index that GetHandle expects.
			ZB.LN(buffer, 0, 13u);
			buffer[4] = 102;
			ZB.LN(buffer, 5, (uint)requestId);
			ZB.LN(buffer, 9, 4u);
			ZB.LN(buffer, 13, (uint)handleIndex);
			AO(buffer, 0, 17);
		}

		private void SendOk(int requestId)
		{
			// A hand-built status reply in the layout of SftpStatusPacket.Write, with status 0, a
			// two-byte message and a trailing zero: 23 bytes with length field 19.
			ZB.LN(buffer, 0, 19u);
			buffer[4] = 101;
			ZB.LN(buffer, 5, (uint)requestId);
			ZB.LN(buffer, 9, 0u);
			ZB.LN(buffer, 13, 2u);
			buffer[17] = 79;
			buffer[18] = 75;
			ZB.LN(buffer, 19, 0u);
			AO(buffer, 0, 23);
		}

		private void SendPacket(int? requestId, SftpPacket packet)
		{
			// The writer is rewound to the start of the shared buffer, and a placeholder length is
			// written to be patched once the body size is known.
			responseWriter.B = 0;
			responseWriter.LN(0);
			responseWriter.LN((byte)packet.Type);
			if (requestId.HasValue)
			{
				responseWriter.LN(requestId.Value);
			}
			packet.Write(responseWriter);
			int length = responseWriter.B;
			// The length excludes the 4-byte prefix, and only bytes 1 to 3 are patched; a 30-byte
			// packet gets 26.
			length -= 4;
			buffer[1] = (byte)(length >> 16 & 0xFF);
			buffer[2] = (byte)(length >> 8 & 0xFF);
			buffer[3] = (byte)(length & 0xFF);
			length += 4;
			AO(buffer, 0, length);
		}
	}
}
