/*
 * Implements the server side of an SFTP subsystem. Incoming packets arrive in bojta, which accepts
 * only INIT until a protocol version is negotiated. After that it dispatches each request by type
 * to a handler that parses paths and attributes, calls the server file system, and answers with a
 * status, handle, data or reply packet. Open files and directories live in a shared, locked list
 * whose slot index is sent to the client as a 4-byte handle; stopping the subsystem empties that
 * list and closes the handles. Failures are turned into SFTP status codes suited to the negotiated
 * version.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

using Rebex;
using Rebex.IO;
using Rebex.Security.Cryptography;

namespace jikdl
{
	internal partial class dismg : budcq
	{
		// SFTP v3,   https://tools.ietf.org/html/draft-ietf-secsh-filexfer-02
		// SFTP v4-5, https://tools.ietf.org/html/draft-ietf-secsh-filexfer-05
		// SFTP v6,   https://tools.ietf.org/html/draft-ietf-secsh-filexfer-13

		private class ProtocolException : Exception
		{
			/// <summary>
			/// Thrown for requests that cannot be served; bojta catches it, logs it and sends its
			/// message back as a failure status.
			/// </summary>
			public ProtocolException(string message) : base(message)
			{ }
		}

		/// <summary>
		/// Caps the data returned by one READ. It also sizes requestPool buffers (plus the 13-byte
		/// data header) and is advertised as the maximum read size in the version 5 INIT reply.
		/// </summary>
		private const int MaxDataRequestSize = 64 * 1024;

		// default receive buffer size
		public const int iyaoo = 128 * 1024;

		/// <summary>
		/// Advertised in INIT only when the file system reports nnilu, and dispatched to mkyaf by
		/// HandleExtended.
		/// </summary>
		private const string SSH_FXP_FSYNC = "fsync@openssh.com";
		/// <summary>
		/// Listed only in the version 5 supported-extensions block; requests arrive under the two
		/// names below.
		/// </summary>
		private const string SSH_FXP_CHECK_FILE = "check-file";
		private const string SSH_FXP_CHECK_FILE_NAME = "check-file-name";
		private const string SSH_FXP_CHECK_FILE_HANDLE = "check-file-handle";

		// SSH RENAME constants v5+
		private const uint SSH_FXP_RENAME_OVERWRITE = 0x00000001;
		/// <summary>
		/// The mask clears bits 0 and 2 (OVERWRITE and NATIVE), so a rename carrying any other flag
		/// bit is refused.
		/// </summary>
		private const uint SSH_FXP_RENAME_NATIVE = 0x00000004;
		private const uint SSH_FXP_RENAME_FLAGS_MASK = 0xfffffffa;

		// access mask v5+
		private const int SupportedAccessMask = 3;
		/// <summary>
		/// After the append and attribute bits are stripped, only these two bits may remain
		/// (SupportedAccessMask is 3), and the value is cast straight to mghjk.
		/// </summary>
		private const int ACE4_READ_DATA = 0x0001;
		private const int ACE4_WRITE_DATA = 0x0002;
		private const int ACE4_APPEND_DATA = 0x0004;
		private const int ACE4_READ_ATTRIBUTES = 0x0080;
		private const int ACE4_WRITE_ATTRIBUTES = 0x0100;

		// open flags v5+
		private const int SSH_FXF_ACCESS_DISPOSITION = 0x0007;
		private const int SSH_FXF_APPEND_DATA = 0x0008;
		private const int SSH_FXF_APPEND_DATA_ATOMIC = 0x0010;
		private const int SSH_FXF_TEXT_MODE = 0x0020;
		private const int SSH_FXF_BLOCK_READ = 0x0040;
		private const int SSH_FXF_BLOCK_WRITE = 0x0080;
		private const int SSH_FXF_BLOCK_DELETE = 0x0100;
		/// <summary>
		/// 47 is 0x2F, the sum of the disposition bits 0x07, APPEND_DATA 0x08 and TEXT_MODE 0x20;
		/// it is sent as the supported open flags in the version 5 INIT reply.
		/// </summary>
		private const int SupportedOpenFlags = 47;

		/// <summary>
		/// Buffers hold a full 64 KiB READ reply plus its 13-byte header; SendReply also uses them
		/// for variable-length replies.
		/// </summary>
		private readonly lhabo requestPool;
		/// <summary>
		/// Small buffers for the fixed-size OK status and HANDLE replies.
		/// </summary>
		private readonly lhabo responsePool;
		private readonly string fsBaseDir;
		private readonly bool allowSymlinks;
		/// <summary>
		/// Configured upper bound for the negotiated version, 5 unless set otherwise.
		/// </summary>
		private readonly int serverVersion;

		private readonly entur serverFs;
		private readonly stobb fileSystem;
		private readonly wzrpy context;

		// params		
		private qwxej controlSession;
		/// <summary>
		/// Passed to the long-name formatter for protocol versions below 4.
		/// </summary>
		private bool isWinScp;

		// variables
		private int version;
		/// <summary>
		/// Starts as the context encoding and is replaced by UTF-8 when version 4 or later is
		/// negotiated.
		/// </summary>
		private Encoding encoding;

		/// <summary>
		/// The slot index is the handle number given to the client; closed entries become null and
		/// are reused by AddOpenFile.
		/// </summary>
		private readonly List<OpenFile> openFiles;
		/// <summary>
		/// Set under the openFiles lock when the subsystem stops; afterwards AddOpenFile refuses
		/// new entries and HandleClose leaves the list alone.
		/// </summary>
		private bool stopped;

		private static Func<HashingAlgorithmId, bool> algIsEnabled = IsAlgorithmEnabled;


		/// <summary>
		/// Reads the subsystem options from the context and derives the file system view from fs;
		/// the negotiated version stays 0 until INIT arrives.
		/// </summary>
		public dismg(wzrpy context, entur fs)
			: base("sftp", GetReceiveBufferSize(context))
		{
			requestPool = new lhabo(MaxDataRequestSize + 13, 16);
			responsePool = new lhabo(256, 16);
			openFiles = new List<OpenFile>();

			this.context = context;
			encoding = context.ntwav();

			fsBaseDir = context.xmepf();

			allowSymlinks = context.hspyc<bool>(vzxph.bsimq, false);
			serverVersion = context.hspyc<int>(vzxph.ajkht, 5);

			serverFs = fs;
			fileSystem = serverFs.eksiv();
		}

		/// <summary>
		/// Static because it runs inside the base constructor call. It logs only a size that
		/// differs from the 128 KiB default.
		/// </summary>
		private static int GetReceiveBufferSize(wzrpy context)
		{
			var sz = context.hspyc<int>(vzxph.mwhsg, iyaoo);
			if (sz != iyaoo)
				context.qcsmp(LogLevel.Debug, "Receive buffer size: {0}", sz);
			return sz;
		}

		/// <summary>
		/// Keeps the session for error reporting and marks clients whose aaffx string begins with
		/// WinSCP.
		/// </summary>
		protected override void kieus(qwxej session)
		{
			controlSession = session;
			isWinScp = session.aaffx.StartsWith("WinSCP");
		}

		protected override void htfel(Exception error)
		{
			context.rnrkt(controlSession, error);
		}

		/// <summary>
		/// Marks the subsystem stopped and takes a snapshot of the list under the lock, then closes
		/// the handles outside the lock. Null slots and entries without a handle are skipped.
		/// </summary>
		protected override void lbbuq()
		{
			OpenFile[] files;
			lock (openFiles)
			{
				stopped = true;
				files = openFiles.ToArray();
				openFiles.Clear();
			}

			foreach (var f in files)
			{
				if (f == null)
					continue;
				var handle = f.Handle;
				if (handle == null)
					continue;

				CloseHandle(handle);
			}
		}

		/// <summary>
		/// Errors are reported and logged instead of thrown, so one failing handle does not stop
		/// the remaining ones from closing.
		/// </summary>
		private void CloseHandle(doplg handle)
		{
			try
			{
				handle.wcuht(false);
			}
			catch (Exception ex)
			{
				htfel(ex);
				context.qcsmp(LogLevel.Error, "Error while closing file system handle: {0}", ex);
			}
		}

		/// <summary>
		/// Anchors the client path to the base directory. An ArgumentException becomes a
		/// ProtocolException, so the client receives a failure status instead of an internal error.
		/// </summary>
		private string ResolvePath(string path)
		{
			if (path.Length == 0) // empty path refers to the base directory
				return fsBaseDir;

			try
			{
				return fileSystem.qmidw(fsBaseDir, path);
			}
			catch (ArgumentException)
			{
				throw new ProtocolException("Invalid path.");
			}
		}

		/// <summary>
		/// Reuses the first null slot, otherwise appends one. For example, with slots [A, null, C]
		/// the new entry gets index 1, and with [A, B] it gets index 2. If the subsystem has
		/// stopped, the handle is closed and the request fails.
		/// </summary>
		private OpenFile AddOpenFile(bool isFile, string path, doplg handle, bool append, bool text)
		{
			lock (openFiles)
			{
				if (!stopped)
				{
					int empty = -1;
					for (int i = 0; i < openFiles.Count; i++)
					{
						if (openFiles[i] == null)
						{
							empty = i;
							break;
						}
					}

					if (empty < 0)
					{
						empty = openFiles.Count;
						openFiles.Add(null);
					}

					var info = new OpenFile(empty, isFile, path, handle, append, text);
					openFiles[empty] = info;
					return info;
				}
			}

			// session already closed: the newly opened handle would never be closed otherwise
			CloseHandle(handle);

			throw new ProtocolException("SFTP subsystem already closed.");
		}

		/// <summary>
		/// A valid handle is a 4-byte string holding a slot index. Any other length, an
		/// out-of-range index or an empty slot sends a failure status and returns null, so callers
		/// only need to return.
		/// </summary>
		private OpenFile GetOpenFile(klvla packet, int requestId, out doplg handle)
		{
			int length = packet.nufhy();
			if (length == 4)
			{
				int index = packet.nufhy();
				lock (openFiles)
				{
					if (index >= 0 && index < openFiles.Count)
					{
						var info = openFiles[index];
						if (info != null)
						{
							handle = info.Handle;
							return info;
						}
					}
				}
			}

			SendStatusFail(requestId, ngdli.xvknl, "Invalid handle.");
			handle = null;
			return null;
		}

		private ohlca GetDirHandle(klvla packet, int requestId)
		{
			var info = GetOpenFile(packet, requestId, out var handle);
			if (info == null)
				return null;

			if (!(handle is ohlca dir))
			{
				SendStatusFail(requestId, ngdli.xvknl, "Not a directory handle.");
				return null;
			}

			return dir;
		}

		private myinh GetFileHandle(klvla packet, int requestId, out OpenFile open)
		{
			open = GetOpenFile(packet, requestId, out var handle);
			if (open == null)
				return null;

			if (!(handle is myinh file))
			{
				SendStatusFail(requestId, ngdli.xvknl, "Not a file handle.");
				return null;
			}

			return file;
		}

		/// <summary>
		/// Builds POSIX-style mode bits. Each item starts with owner read (0x0100) and gains owner
		/// write (0x0080) when bit 0 of updii is clear; files add 0x8000, and directories add
		/// 0x4040 (directory type plus owner execute). For example, a writable file gives 0x8180.
		/// Symbolic links are reduced to 0xA000 alone, and other types to 0. Owner fields are sent
		/// as zero.
		/// </summary>
		private tetnw GetFileAttributes(ixjsh item)
		{
			xrecy flags = xrecy.kwqdo | xrecy.Permissions;
			if (version < 4)
				flags |= xrecy.swkwg;
			else
				flags |= xrecy.swkwg | xrecy.xgvlu | xrecy.bwmjq;

			// Version 3 has one flag covering both access and modify times, while later versions
			// flag the create and modify times separately.
			uint permissions = 0x0100;
			if (((int)item.updii & 1) == 0)
				permissions |= 0x0080;

			ugymt fileType;
			switch (item.mgphz)
			{
				case ItemType.File:
					permissions |= 0x8000;
					fileType = ugymt.hzzvs;
					break;
				case ItemType.Directory:
					permissions |= 0x4040;
					fileType = ugymt.wqkgq;
					break;
				case ItemType.SymbolicLink:
					permissions = 0xA000;
					fileType = ugymt.fpgud;
					break;
				default:
					permissions = 0;
					fileType = ugymt.pmqsx;
					break;
			}

			DateTime accessTime = item.qvlhs;
			DateTime modifyTime = item.uyvft;
			DateTime createTime = item.agrdn;

			return new tetnw(version, flags, item.pfhjy, 0, 0, null, null, permissions, fileType, createTime, accessTime, modifyTime);
		}

		/// <summary>
		/// Long names exist only before version 4; the shared 'now' lets a whole listing be
		/// formatted against one instant.
		/// </summary>
		private ejfoi GetMetadata(ixjsh item, DateTime now)
		{
			var longName = (version >= 4)
				? null
				: aoxry.otplm(item, now, isWinScp, context.aslmu, 1);
			return new ejfoi(item.zukiv, longName, GetFileAttributes(item));
		}

		/// <summary>
		/// Converts client-sent attributes into an item description carrying only size and times;
		/// the item type is never set.
		/// </summary>
		private static ixjsh ToFileInfo(tetnw attributes)
		{
			xrecy flags = attributes.hdrci;

			DateTime? access = null;
			DateTime? create = null;
			DateTime? modify = null;
			long? size = null;

			// In version 3 one flag covers both times, while later versions flag each time
			// separately.
			if (attributes.swxdd < 4)
			{
				// in protocol v3, access and modification times come together
				if ((flags & xrecy.swkwg) != 0)
				{
					access = attributes.jwtau;
					modify = attributes.pstqq;
				}
			}
			else
			{
				if ((flags & xrecy.swkwg) != 0)
					access = attributes.jwtau;
				if ((flags & xrecy.xgvlu) != 0)
					create = attributes.frqmv;
				if ((flags & xrecy.bwmjq) != 0)
					modify = attributes.pstqq;
			}

			if ((flags & xrecy.kwqdo) != 0)
				size = attributes.kgnyr;

			ItemType? type = null;

			return new ixjsh(type, null, null, size, create, modify, access);
		}

		/// <summary>
		/// With CREAT, the exclusive bit is checked before truncate, so CREAT|EXCL|TRUNC gives
		/// CreateNew and CREAT|TRUNC gives CreateTruncate. Without CREAT, exclusive or truncate
		/// returns 0, which HandleOpen rejects.
		/// </summary>
		private static kamqa GetFileOpenMode(bvwym flags)
		{
			// SSH_FXF_CREAT
			if (((int)flags & 8) != 0)
			{
				if ((flags & bvwym.tmind) != 0)
					return kamqa.CreateNew;
				if ((flags & bvwym.dnsit) != 0)
					return kamqa.CreateTruncate;

				return kamqa.OpenOrCreate;
			}

			if ((flags & bvwym.tmind) != 0)
				return 0;
			if ((flags & bvwym.dnsit) != 0)
				return 0;

			return kamqa.OpenExisting;
		}
		
		/// <summary>
		/// Returns 0 when neither the read nor the write flag is present; HandleOpen rejects that
		/// case.
		/// </summary>
		private static mghjk GetFileAccess(bvwym flags)
		{
			mghjk access = 0;
			if ((flags & bvwym.ljcxx) != 0)
				access |= mghjk.Read;
			if ((flags & bvwym.hogtx) != 0)
				access |= mghjk.Write;

			return access;
		}

		/// <summary>
		/// Returns false to refuse a packet: any packet other than INIT before negotiation, or a
		/// failure reply that could not be sent. Every other outcome, including failures reported
		/// to the client, returns true.
		/// </summary>
		protected override bool bojta(klvla packet)
		{
			byte type = packet.iqnkt();

			if (version == 0)
			{
				// version not negotiated

				if (type != (byte)erbqc.wkwlr)
				{
					// only INIT packet can go through when version is unknown
					return false;
				}

				// handle INIT
				HandleInit(packet);
				return true;
			}

			// Read before the try so that every catch block can address its failure status to this
			// request.
			int requestId = packet.nufhy();

			try
			{
				erbqc packetType = (erbqc)type;

				switch (packetType)
				{
					case erbqc.rdond:
						HandleOpen(packet, requestId);
						break;
					case erbqc.yxhfp:
						HandleClose(packet, requestId);
						break;
					case erbqc.qxsms:
						HandleRead(packet, requestId);
						break;
					case erbqc.uacdk:
						HandleWrite(packet, requestId);
						break;
					case erbqc.dnyyg:
					case erbqc.zdgbs:
					case erbqc.wwguc:
						HandleStat(packet, requestId, packetType);
						break;
					case erbqc.wxwfb:
						HandleSetStat(packet, requestId);
						break;
					case erbqc.qjuyr:
						HandleOpenDir(packet, requestId);
						break;
					case erbqc.qmipo:
						HandleReadDir(packet, requestId);
						break;
					case erbqc.myopw:
						// Rename needs version 2 and the two link requests need version 3; older
						// sessions get 'not supported'.
						if (version >= 2)
							HandlePathFunc(packet, requestId, packetType);
						else
							SendStatusFail(requestId, ngdli.azvjc, "Request not supported.");
						break;
					case erbqc.qdttj:
					case erbqc.pexlu:
						if (version >= 3)
							HandlePathFunc(packet, requestId, packetType);
						else
							SendStatusFail(requestId, ngdli.azvjc, "Request not supported.");
						break;
					case erbqc.eeiez:
					case erbqc.ktrhe:
					case erbqc.hjixs:
					case erbqc.jqlni:
					case erbqc.xeotp:
						HandlePathFunc(packet, requestId, packetType);
						break;
					case erbqc.aqbwi:
						HandleExtended(packet, requestId, packetType);
						break;
					default:
						// unsupported packet code
						SendStatusFail(requestId, ngdli.azvjc, "Request not supported.");
						break;
				}
			}
			catch (rxpll pd)
			{
				context.qcsmp(LogLevel.Info, "SFTP packet parser error: {0}", pd.Message);
				SendStatusFail(requestId, ngdli.dtcfw, "Error while parsing request.");
			}
			catch (ProtocolException ex)
			{
				context.qcsmp(LogLevel.Info, "SFTP protocol error: {0}", ex.Message);
				SendStatusFail(requestId, ngdli.xvknl, ex.Message);
			}
			catch (knpnf fsError)
			{
				// The hex code is logged only when the error carries a native code but no mapped
				// error kind.
				if (fsError.htpqh != 0 && fsError.ykdwb == 0)
					context.qcsmp(LogLevel.Debug, "Filesystem access error: {0} (0x{1:X8}).", fsError.Message, fsError.htpqh);
				else
					context.qcsmp(LogLevel.Debug, "Filesystem access error: {0}", fsError.Message);
				HandleIoError(requestId, fsError);
			}
			catch (Exception error)
			{
				// Unexpected errors are reported through htfel and answered generically. If even
				// that reply fails, the packet is refused.
				htfel(error);

				try
				{
					SendStatusFail(requestId, ngdli.xvknl, "Internal server error.");
				}
				catch
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Dispatches on the extension name string; any name other than the three handled here
		/// fails as unsupported.
		/// </summary>
		private void HandleExtended(klvla packet, int requestId, erbqc packetType)
		{
			string type = packet.ilxft();
			switch (type)
			{
				case SSH_FXP_FSYNC:
					mkyaf(packet, requestId);
					return;
				case SSH_FXP_CHECK_FILE_NAME:
					HandleCheckFileName(packet, requestId);
					return;
				case SSH_FXP_CHECK_FILE_HANDLE:
					HandleCheckFileHandle(packet, requestId);
					return;
			}

			SendStatusFail(requestId, ngdli.azvjc, "Extended request not supported.");
		}

		/// <summary>
		/// Rejects directory handles, because the hash computation in eommc needs a file.
		/// </summary>
		private void HandleCheckFileHandle(klvla packet, int requestId)
		{
			var info = GetOpenFile(packet, requestId, out var handle);
			if (info == null)
				return;

			if (!(handle is myinh file))
			{
				SendStatusFail(requestId, ngdli.xvknl, "Handle does not belong to a file");
				return;
			}

			eommc(packet, requestId, file);
		}

		/// <summary>
		/// Opens the named file read-only for the duration of the hash request and closes it in
		/// finally even when eommc throws.
		/// </summary>
		private void HandleCheckFileName(klvla packet, int requestId)
		{
			var path = ResolveRequestPath(packet);
			path = ResolvePath(path);
			myinh open = serverFs.sruqn(path, kamqa.OpenExisting, mghjk.Read);
			try
			{
				eommc(packet, requestId, open);
			}
			finally
			{
				((doplg)open).wcuht(true);
			}
		}

		/// <summary>
		/// Clamps the client version between 1 and serverVersion. For example, client 6 with server
		/// 5 gives 5, client 3 gives 3, and client 0 gives 1.
		/// </summary>
		private void HandleInit(klvla packet)
		{
			int clientVersion = packet.nufhy();

			version = Math.Max(1, Math.Min(clientVersion, serverVersion));

			var extensions = new List<string>();
			// The extension list is a flat sequence of name and value pairs; only versions up to 3
			// advertise the charset, since later versions switch to UTF-8.
			if (version <= 3)
			{
				extensions.Add("newline@sftp.ws");
				extensions.Add(sfpho.idebl);

				extensions.Add("charset@sftp.ws");
				extensions.Add(encoding.WebName);
			}
			else
			{
				encoding = Encoding.UTF8;
				extensions.Add("newline");
				extensions.Add(sfpho.idebl);
			}

			if (fileSystem.nnilu)
			{
				extensions.Add(SSH_FXP_FSYNC);
				extensions.Add("1");
			}

			byte[] data = null;
			if (version == 5)
			{
				var sb = new klvla();

				// 'supported' structure
				sb.msyld(445u); // supported attribute mask
				sb.msyld(0u); // supported attribute bits
				sb.msyld((uint)SupportedOpenFlags);
				sb.msyld((uint)SupportedAccessMask);
				sb.msyld((uint)MaxDataRequestSize); // max read size

				// supported extension names
				sb.kxamn(SSH_FXP_CHECK_FILE);

				data = sb.uvabi();
			}

			var reply = new ciyal(version, extensions.ToArray(), data);

			packet.tampo = encoding;
			// The VERSION reply carries no request id, so none is passed.
			SendReply(null, reply);
		}

		/// <summary>
		/// Version 4 and below use the bit-flag open format; version 5 and later send an access
		/// mask followed by flags with a disposition field. Every rejection replies and returns
		/// before the file is touched.
		/// </summary>
		private void HandleOpen(klvla packet, int requestId)
		{
			string path = ResolveRequestPath(packet);

			kamqa mode;
			mghjk access;
			bool append;
			bool text;

			if (version <= 4)
			{
				bvwym flags = (bvwym)packet.gyogj();
				// Only the low seven flag bits are understood; any higher bit rejects the request.
				if (((uint)flags & 0xFFFFFF80u) != 0)
				{
					SendStatusFail(requestId, ngdli.xvknl, "Unsupported file open mode.");
					return;
				}

				mode = GetFileOpenMode(flags);
				if (mode == 0)
				{
					SendStatusFail(requestId, ngdli.xvknl, "Invalid file open mode.");
					return;
				}

				access = GetFileAccess(flags);
				if (access == 0)
				{
					SendStatusFail(requestId, ngdli.xvknl, "Invalid file access mode.");
					return;
				}

				append = (flags & bvwym.vywjp) != 0;
				text = (flags & bvwym.wpmnf) != 0;
			}
			else
			{
				int accessMask = packet.nufhy();
				int flags = packet.nufhy();
				append = (flags & SSH_FXF_APPEND_DATA) != 0;
				text = (flags & SSH_FXF_TEXT_MODE) != 0;

				// Append is taken from the open flags, and attribute access is dropped because it
				// is not enforced on the handle.
				accessMask &= ~ACE4_APPEND_DATA;
				accessMask &= ~(ACE4_READ_ATTRIBUTES | ACE4_WRITE_ATTRIBUTES);
				if ((accessMask & ~SupportedAccessMask) != 0)
				{
					SendStatusFail(requestId, ngdli.xvknl, "Unsupported file access mode.");
					return;
				}
				access = (mghjk)accessMask;

				// The disposition occupies the low 3 bits, and 1 is added to map it onto kamqa.
				// For example, disposition 2 gives mode 3. Dispositions 5 to 7 give 6 to 8 and are
				// rejected.
				mode = (kamqa)(1 + (flags & SSH_FXF_ACCESS_DISPOSITION));
				if ((int)mode < 1 || (int)mode > 5)
				{
					SendStatusFail(requestId, ngdli.xvknl, "Invalid file open mode.");
					return;
				}

				if ((flags & SSH_FXF_APPEND_DATA_ATOMIC) != 0 && (flags & SSH_FXF_APPEND_DATA) == 0)
				{
					SendStatusFail(requestId, ngdli.xvknl, "Atomic append not supported.");
					return;
				}

				if ((flags & (SSH_FXF_BLOCK_READ | SSH_FXF_BLOCK_WRITE | SSH_FXF_BLOCK_DELETE)) != 0)
				{
					SendStatusFail(requestId, ngdli.xvknl, "File locks not supported.");
					return;
				}
			}

			// attributes are parsed but not used
			new tetnw(packet, version);

			// The path is anchored only after all fields are parsed. If the subsystem stops during
			// the open, AddOpenFile closes the new handle.
			path = ResolvePath(path);
			myinh file = serverFs.sruqn(path, mode, access);
			var open = AddOpenFile(true, path, file, append, text);
			SendHandle(requestId, open.OpenIndex);
		}

		/// <summary>
		/// Lists the directory with the pattern "*"; entries are fetched lazily by HandleReadDir.
		/// </summary>
		private void HandleOpenDir(klvla packet, int requestId)
		{
			string path = ResolveRequestPath(packet);
			path = ResolvePath(path);
			ohlca dir = serverFs.hrxtk(path, "*");
			var open = AddOpenFile(false, path, dir, false, false);
			SendHandle(requestId, open.OpenIndex);
		}

		/// <summary>
		/// The slot is freed in finally even if closing throws, and the error then reaches bojta's
		/// catch instead of an OK status. After a stop the list is already cleared, so it is left
		/// alone.
		/// </summary>
		private void HandleClose(klvla packet, int requestId)
		{
			var info = GetOpenFile(packet, requestId, out var handle);
			if (info == null)
				return;

			try
			{
				handle.wcuht(true);
			}
			finally
			{
				lock (openFiles)
				{
					if (!stopped)
						openFiles[info.OpenIndex] = null;
				}
			}

			SendStatusOk(requestId);
		}

		/// <summary>
		/// Reads straight into the reply buffer after its 13-byte header. The file is sought only
		/// when the client offset differs from the tracked position, so sequential reads avoid a
		/// seek.
		/// </summary>
		private void HandleRead(klvla packet, int requestId)
		{
			OpenFile open;
			var file = GetFileHandle(packet, requestId, out open);
			if (file == null)
				return;

			if (open.Append)
			{
				SendStatusFail(requestId, ngdli.xvknl, "Cannot read in append mode.");
				return;
			}

			// In Text mode, the requested offset is ignored and reading continues sequentially.
			long offset = packet.mlbif();
			if (!open.Text && offset != open.Position)
				open.Position = file.vnjmp(rooys.Begin, offset);

			int count = packet.nufhy();
			// For example, a request for 100000 bytes is cut to 65536. A count of zero skips the
			// loop and sends an empty data packet.
			int remaining = Math.Min(count, MaxDataRequestSize);

			var response = requestPool.iskqp();

			// expand message length to hold the response data
			response.hebku(13 + remaining);
			var bytes = response.nrocc();

			int read = 0;
			bool eof = false;
			// Keeps reading until the request is filled or a read returns 0; a short read with
			// some data is still sent as data.
			while (remaining > 0)
			{
				var n = file.uohjg(bytes, 13 + read, remaining);
				if (n == 0)
				{
					eof = true;
					break;
				}

				remaining -= n;
				read += n;
				open.Position += n;
			}

			if (eof && read == 0)
			{
				SendStatusFail(requestId, ngdli.ofqmi, "End of file.");
				return;
			}

			// The length field excludes its own 4 bytes. For example, 1000 bytes read gives a
			// length of 1009 and a 1013-byte packet.
			pibut.tiepi(bytes, 0, read + 9); // length
			bytes[4] = 103; // SSH_FXP_DATA
			pibut.tiepi(bytes, 5, requestId);
			pibut.tiepi(bytes, 9, read);
			response.hjdlb = 13 + read;

			SendPacket(response);
		}

		/// <summary>
		/// Positions the file before validating the payload, then writes directly from the request
		/// buffer.
		/// </summary>
		private void HandleWrite(klvla packet, int requestId)
		{
			OpenFile open;
			var file = GetFileHandle(packet, requestId, out open);
			if (file == null)
				return;

			long seekPosition = packet.mlbif();

			if (open.Append)
			{
				// in Append mode, the client cannot seek - the 'seekPosition' is ignored
				// and the file is always positioned to its end before each write.
				open.Position = file.vnjmp(rooys.End, 0);
			}
			else if (!open.Text && seekPosition != open.Position)
			{
				// In Text mode, the requested offset is ignored and writing continues sequentially.
				open.Position = file.vnjmp(rooys.Begin, seekPosition);
			}
			
			int count = packet.nufhy();
			byte[] data = packet.nrocc();
			int offset = packet.tsnzx;
			// The declared count must equal exactly the bytes left after the current read offset
			// in the packet.
			int available = packet.hjdlb - offset;
			if (count != available)
			{
				SendStatusFail(requestId, ngdli.dtcfw, "Badly formed packet received.");
				return;
			}

			file.qanuz(data, offset, count);
			open.Position += count;

			SendStatusOk(requestId);
		}

		/// <summary>
		/// Returns one batch per request. The loop stops at the end of the listing, or after an
		/// entry takes the count above 64 or the total size to 16384 or more, so a batch holds at
		/// most 65 entries.
		/// </summary>
		private void HandleReadDir(klvla packet, int requestId)
		{
			var dir = GetDirHandle(packet, requestId);
			if (dir == null)
				return;

			var dtNow = DateTime.Now;

			var entries = new List<ejfoi>();
			var reply = new kkozf(entries);

			int totalSize = 0;
			do
			{
				var item = dir.dicvi();
				if (item == null)
					break;

				var entry = GetMetadata(item, dtNow);
				entries.Add(entry);
				totalSize += entry.htvaw;
			} while ((entries.Count <= 64) && (totalSize < 16384));

			// An empty batch means the listing is exhausted, reported as end of file.
			if (entries.Count <= 0)
			{
				SendStatusFail(requestId, ngdli.ofqmi, "End of directory.");
				return;
			}

			SendReply(requestId, reply);
		}

		/// <summary>
		/// Handles the requests that take a path: the first path is read and anchored before the
		/// switch. Rename reads a second path, and setstat and mkdir read attributes after the
		/// path.
		/// </summary>
		private void HandlePathFunc(klvla packet, int requestId, erbqc packetType)
		{
			string path = ResolveRequestPath(packet);
			path = ResolvePath(path);

			tetnw attrs;
			ixjsh info;

			switch (packetType)
			{
				case erbqc.qdttj:
					SendStatusFail(requestId, ngdli.xvknl, "Not a symlink.");
					return;
				case erbqc.pexlu:
					SendStatusFail(requestId, ngdli.xvknl, "Symlinks not supported.");
					return;
				case erbqc.ktrhe:
					serverFs.ushvj(path);
					break;
				case erbqc.hjixs:
					attrs = new tetnw(packet, version);
					info = ToFileInfo(attrs);
					// Mkdir is refused when the parsed attributes set bit 3 of ikskb.
					if (((int)info.ikskb & 8) != 0)
					{
						SendStatusFail(requestId, ngdli.xvknl, "Cannot set specified flags.");
						return;
					}
					serverFs.jbdfc(path);
					break;
				case erbqc.jqlni:
					serverFs.vpwux(path);
					break;
				case erbqc.xeotp:
					// Replies with a single name entry built from the anchored path.
					SendReply(requestId, new kkozf(new ejfoi(version, path)));
					return;
				case erbqc.myopw:
					string target = ResolveRequestPath(packet);
					target = ResolvePath(target);
					// From version 5 a flags word follows the target path; with the NATIVE bit
					// set, flag and existence checks are skipped.
					if (version >= 5)
					{
						uint flags = packet.gyogj();
						if ((flags & SSH_FXP_RENAME_NATIVE) == 0)
						{
							if ((flags & SSH_FXP_RENAME_FLAGS_MASK) != 0)
							{
								SendStatusFail(requestId, ngdli.azvjc, "Unsupported rename flag.");
								return;
							}

							// This rejects a rename when the OVERWRITE flag is not set and the target
							// already exists. A rename with the flag reaches vltkv unchecked.
							if ((flags & SSH_FXP_RENAME_OVERWRITE) == 0 && serverFs.wwjrj(target) != null)
							{
								SendStatusFail(requestId, ngdli.jlpam, "Already exists.");
								return;
							}
						}
					}
					serverFs.vltkv(path, target);
					break;
				case erbqc.eeiez:
					attrs = new tetnw(packet, version);
					info = ToFileInfo(attrs);
					serverFs.lgilq(path, info);
					break;
				default:
					SendStatusFail(requestId, ngdli.xvknl, "Bad packet type.");
					return;
			}

			SendStatusOk(requestId);
		}

		/// <summary>
		/// Path forms stat the anchored path. The handle form looks up the path stored at open
		/// time, so it reflects the current state of that path.
		/// </summary>
		private void HandleStat(klvla packet, int requestId, erbqc packetType)
		{
			string path;

			switch (packetType)
			{
				case erbqc.dnyyg:
				case erbqc.wwguc:
					path = ResolveRequestPath(packet);
					path = ResolvePath(path);
					break;
				case erbqc.zdgbs:
					var open = GetOpenFile(packet, requestId, out _);
					if (open == null)
						return;
					path = open.Path;
					break;
				default:
					SendStatusFail(requestId, ngdli.xvknl, "Bad packet type.");
					return;
			}

			// Version 4 and later append requested attribute flags, which are consumed and
			// ignored; full attributes are always returned.
			if (version >= 4)
				packet.gyogj(); // requested attribute flags

			var item = serverFs.wwjrj(path);
			if (item == null)
			{
				SendStatusFail(requestId, ngdli.mvlyn, "File not found.");
				return;
			}

			var attrs = GetFileAttributes(item);
			SendReply(requestId, new susfn(attrs));
		}

		/// <summary>
		/// Applies size and times from the attributes through the open handle; both file and
		/// directory handles are accepted.
		/// </summary>
		private void HandleSetStat(klvla packet, int requestId)
		{
			var info = GetOpenFile(packet, requestId, out var handle);
			if (info == null)
				return;
			var attrs = new tetnw(packet, version);
			var item = ToFileInfo(attrs);
			handle.izxii(item);
			SendStatusOk(requestId);
		}

		/// <summary>
		/// Serves the fsync extension. A NotSupportedException from the file system becomes an
		/// 'unsupported' status, and other errors reach bojta.
		/// </summary>
		public void mkyaf(klvla packet, int requestId)
		{
			var file = GetFileHandle(packet, requestId, out _);
			if (file == null)
				return;

			try
			{
				file.aqxon();
			}
			catch (NotSupportedException)
			{
				SendStatusFail(requestId, ngdli.azvjc, "Extended request not supported on this file system.");
				return;
			}

			SendStatusOk(requestId);
		}

		/// <summary>
		/// Normalizes the raw client string with aoxry.tskrc, honoring allowSymlinks; callers still
		/// pass the result to ResolvePath to anchor it to the base directory.
		/// </summary>
		private string ResolveRequestPath(klvla packet)
		{
			string path = packet.notpn();
			context.qcsmp(LogLevel.Debug, "Resolving path: {0}", path);
			path = aoxry.tskrc(path, fileSystem, allowSymlinks);
			return path;
		}

		/// <summary>
		/// Maps file system error kinds to SFTP status codes. 'No such path' is used from version 4
		/// and 'disk full' from version 5; older sessions get the generic failure or 'no such
		/// file'.
		/// </summary>
		private void HandleIoError(int requestId, knpnf error)
		{
			ngdli code;
			switch (error.ykdwb)
			{
				case xqwts.FileNotFound:
					code = ngdli.mvlyn;
					break;
				case xqwts.DirectoryNotFound:
				case xqwts.PathNotFound:
					// 'no such path' status is only defined in v4 and later
					code = (version >= 4) ? ngdli.vhktr : ngdli.mvlyn;
					break;
				case xqwts.AccessDenied:
				case xqwts.Unauthorized:
					code = ngdli.wxgiq;
					break;
				case xqwts.ReadOnly:
					code = ngdli.xidab;
					break;
				case xqwts.AlreadyExists:
					code = ngdli.jlpam;
					break;
				case xqwts.DiskFull:
					code = (version >= 5) ? ngdli.kwseo : ngdli.xvknl;
					break;
				default:
					code = ngdli.xvknl;
					break;
			}

			SendStatusFail(requestId, code, error.Message);
		}

		/// <summary>
		/// Every failure reply passes through here, so handlers can use later status codes without
		/// checking the negotiated version.
		/// </summary>
		private void SendStatusFail(int requestId, ngdli code, string message)
		{
			// status codes above 8 are not defined before SFTPv4
			if (version < 4 && (uint)code >= 9u)
				code = ngdli.xvknl;

			SendReply(requestId, new parue(code, message));
		}

		/// <summary>
		/// Fixed layout: a length of 19 covers the type (1), id (4), code (4), message length (4),
		/// "OK" (2) and an empty language tag (4), giving 23 bytes in total.
		/// </summary>
		private void SendStatusOk(int requestId)
		{
			var write = responsePool.iskqp();
			var bytes = write.nrocc();
			pibut.tiepi(bytes, 0, 19); // length
			bytes[4] = 101; // SSH_FXP_STATUS
			pibut.tiepi(bytes, 5, requestId);
			pibut.tiepi(bytes, 9, 0); // status code: SSH_FX_OK
			pibut.tiepi(bytes, 13, 2); // message length
			bytes[17] = 0x4F; // O
			bytes[18] = 0x4B; // K
			pibut.tiepi(bytes, 19, 0); // language string - empty
			write.hjdlb = 19 + 4;

			SendPacket(write);
		}

		/// <summary>
		/// A length of 13 covers the type (1), id (4), string length (4) and slot index (4); the
		/// handle string is always 4 bytes.
		/// </summary>
		private void SendHandle(int requestId, int index)
		{
			var write = responsePool.iskqp();
			var bytes = write.nrocc();
			pibut.tiepi(bytes, 0, 13); // length
			bytes[4] = 102; // SSH_FXP_HANDLE
			pibut.tiepi(bytes, 5, requestId);
			pibut.tiepi(bytes, 9, 4);
			pibut.tiepi(bytes, 13, index);
			write.hjdlb = 13 + 4;

			SendPacket(write);
		}

		/// <summary>
		/// Writes a zero placeholder length, the type byte, the optional id and the reply body,
		/// then patches bytes 1 to 3 with the length minus its own 4 bytes; byte 0 keeps the
		/// placeholder zero. For example, a 30-byte packet gets a length of 26.
		/// </summary>
		private void SendReply(int? requestId, fsxxc reply)
		{
			var write = requestPool.iskqp();
			write.tampo = encoding;
			var bytes = write.nrocc();
			write.hjdlb = 0;

			write.xrpmw(0);
			write.jrtwg((byte)reply.qnesl);
			if (requestId.HasValue)
				write.xrpmw(requestId.Value);

			reply.lvpsd(write);

			int length = write.hjdlb;
			length -= 4;
			bytes[1] = (byte)((length >> 16) & 0xff);
			bytes[2] = (byte)((length >> 8) & 0xff);
			bytes[3] = (byte)(length & 0xff);
			length += 4;
			write.hjdlb = length;

			SendPacket(write);
		}

		/// <summary>
		/// Sends the buffer up to hjdlb and disposes it in the completion callback; send errors are
		/// reported through htfel via llsfb.ndkga, and exceptions inside the callback are
		/// swallowed.
		/// </summary>
		private void SendPacket(klvla packet)
		{
			byte[] data = packet.nrocc();
			hzzam(new ArraySegment<byte>(data, 0, packet.hjdlb), error =>
			{
				try
				{
					packet.Dispose();
					if (error != null)
						llsfb.ndkga(new WaitCallback(state => htfel(error)));
				}
				catch
				{
				}
			});
		}

		private static bool IsAlgorithmEnabled(HashingAlgorithmId algorithm)
		{
			return HashingAlgorithm.leddy(algorithm, true);
		}

		/// <summary>
		/// OpenIndex equals the slot in openFiles and the number sent as the handle. Position
		/// tracks the file offset reached by reads and writes, so sequential requests need no seek.
		/// </summary>
		private class OpenFile
		{
			public readonly int OpenIndex;
			public readonly bool IsFile;
			public readonly string Path;
			public readonly doplg Handle;

			public readonly bool Append;
			public readonly bool Text;

			public long Position;

			public OpenFile(int id, bool isFile, string path, doplg handle, bool append, bool text)
			{
				OpenIndex = id;
				IsFile = isFile;
				Path = path;
				Handle = handle;
				Append = append;
				Text = text;
			}
		}
	}
}
