/*
 * Serves SFTP requests for one client from a host filesystem rooted at the server's directory.
 * ProcessPacket ignores everything except the init packet until a version is agreed. After that it
 * reads a call id and hands the packet to a handler, which reads its arguments, calls
 * m_hostFilesystem and replies with an OK, handle, data, attributes, name or status packet.
 * Exceptions from handlers are turned into status replies. Open files and directories live in
 * m_handles, and the slot index is the 4-byte handle sent to the client. Every reply is built in
 * the one shared m_buffer, so each reply must be sent before the next is built.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Rebex.IO;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// SFTP subsystem serving files from a host filesystem.
	/// </summary>
	internal class LFM : SFM
	{
		private class RequestException : Exception
		{
			public RequestException(string message) : base(message)
			{
			}
		}

		/// <summary>
		/// Per-handle state. Position tracks where the stream is believed to be, so a read or write
		/// at the expected offset can skip a seek.
		/// </summary>
		private class OpenHandle
		{
			public readonly int Index;
			public readonly bool Write;
			public readonly string Path;
			public readonly BPA Stream;

			public OpenHandle(int index, bool write, string path, BPA stream, HFM accessMode)
			{
				Index = index;
				Write = write;
				Path = path;
				Stream = stream;
				// Directory handles are created with access mode 0, so both Append and NoSeek stay
				// false for them.
				Append = (accessMode & HFM.A) != 0;
				NoSeek = (accessMode & HFM.U) != 0;
			}

			public readonly bool Append;
			public readonly bool NoSeek;
			public long Position;
		}

		/// <summary>
		/// Caps the data in one read reply; m_buffer adds 13 bytes for that reply's header (length,
		/// type, call id, data length).
		/// </summary>
		private const int MaxReadSize = 1024 * 64;

		/// <summary>
		/// Any open flag outside the low seven bits makes HandleOpen reply with an OFM.V status
		/// before the attributes are read.
		/// </summary>
		private const uint SupportedOpenFlags = 0x7F;

		/// <summary>
		/// Shared by m_writer, HandleRead, SendOk and SendHandle; each reply overwrites whatever
		/// the previous one left here.
		/// </summary>
		private readonly byte[] m_buffer;
		private readonly PX m_writer;
		private readonly string m_rootDir;
		private readonly SPA m_hostFilesystem;
		private readonly HZA m_server;
		private Ssh.UEA m_sshProxy;
		/// <summary>
		/// Fetched once in the constructor and checked by ReadPath against every path a request
		/// carries.
		/// </summary>
		private readonly char[] m_invalidFileNameChars;
		/// <summary>
		/// Set in OnStarted from the client's id prefix and passed on to the long-name formatting
		/// for v3 and below.
		/// </summary>
		private bool m_isWinScp;

		/// <summary>
		/// Protocol as negotiated with the client during the <c>SSH_FXP_INIT</c> handshake.
		/// 0 means connection has not been initialized yet.
		/// </summary>
		private int m_actualProtocol;

		/// <summary>
		/// Starts as the server's encoding; HandleInit replaces it with UTF-8 when v4 is negotiated
		/// and then applies it to both reader and writer.
		/// </summary>
		private Encoding m_encoding;
		/// <summary>
		/// Indexed by handle value; closed entries become null holes so the indices of other open
		/// handles stay valid.
		/// </summary>
		private readonly List<OpenHandle> m_handles;

		public LFM(HZA server, SPA hostFilesystem) : base("sftp")
		{
			// 65536 + 13 = 65549 bytes, enough for the largest read reply that HandleRead builds
			// in place.
			m_buffer = new byte[MaxReadSize + 13];
			m_writer = new PX(m_buffer);

			m_handles = new List<OpenHandle>();

			m_server = server;
			m_encoding = server.Z();
			m_rootDir = server.T();
			m_hostFilesystem = hostFilesystem;

			m_invalidFileNameChars = m_hostFilesystem.RD().R();
		}

		protected override void OnStarted(Ssh.UEA client)
		{
			m_sshProxy = client;
			m_isWinScp = client.KD.StartsWith("WinSCP");
		}

		protected override void OnError(Exception ex)
		{
			m_server.DD(m_sshProxy, ex);
		}

		protected override void OnClosed()
		{
			// close all pending handles
			foreach (OpenHandle handle in m_handles)
			{
				// handles collection has holes
				if (handle == null)
					continue;
				if (handle.Stream == null)
					continue;
				m_hostFilesystem.T(handle.Stream, false);
			}

			m_handles.Clear();
		}

		/// <summary>
		/// Converts string to identifier for file, starting with '\' or '/'. Handles empty path as root dir.
		/// </summary>
		private string GetPath(string id)
		{
			// An empty id maps straight to m_rootDir without calling XD.
			if (id.Length == 0)
			{
				// special case: use root dir if no resource id
				return m_rootDir;
			}
			try
			{
				return m_hostFilesystem.XD(m_rootDir, id);
			}
			catch (ArgumentException)
			{
				// ProcessPacket catches RequestException and answers with an OFM.V status that
				// carries this message.
				throw new RequestException("Invalid path.");
			}
		}

		private OpenHandle CreateHandle(bool write, string path, BPA stream, HFM accessMode)
		{
			// find first free spot
			int index = -1;
			// Reuses the lowest null slot so handle values stay small; e.g. with slots [h0, null,
			// h2] the new handle gets index 1, and with no hole it goes at the end.
			for (int i = 0; i < m_handles.Count; i++)
			{
				if (m_handles[i] == null)
				{
					index = i;
					break;
				}
			}
			if (index < 0)
			{
				// if not found, make last one
				index = m_handles.Count;
				m_handles.Add(null);
			}

			OpenHandle handle = new OpenHandle(index, write, path, stream, accessMode);
			m_handles[index] = handle;

			return handle;
		}

		private OpenHandle TakeHandle(PX reader, int callId)
		{
			int handleLength = reader.CD();
			// Only a 4-byte handle matches what SendHandle writes. Any other length, an
			// out-of-range index or a closed slot gets an OFM.V status and a null return, so every
			// caller must stop on null without replying again.
			if (handleLength == 4)
			{
				int index = reader.CD();
				if (index >= 0 && index < m_handles.Count)
				{
					OpenHandle handle = m_handles[index];
					if (handle != null)
						return handle;
				}
			}

			ProtocolError(callId, OFM.V, "Invalid handle.");
			return null;
		}

		private PFM ReadAttributes(JPA info)
		{
			// Below v4 a single KFM.M flag covers the times; from v4 KFM.R and KFM.U add
			// separately flagged times.
			KFM flags = KFM.I | KFM.A;
			if (m_actualProtocol < 4)
				flags |= KFM.M;
			else
				flags |= KFM.M | KFM.R | KFM.U;

			// Owner read is always granted, and owner write is added only when info.C lacks TPA.I.
			uint permissions = 256; // 0400
			if ((info.C & TPA.I) == 0)
				permissions |= 128; // 0200

			YFM fileType;
			switch (info.O)
			{
				case CPA.Directory:
					permissions |= 0x4000 | 0x0040; // directory, owner search
					fileType = YFM.D;
					break;
				case CPA.File:
					permissions |= 0x8000;
					fileType = YFM.I;
					break;
				case CPA.Device:
					// Device and unknown types assign instead of OR, dropping the owner bits set
					// above.
					permissions = 0x6000;
					fileType = YFM.M;
					break;
				default:
					permissions = 0;
					fileType = YFM.V;
					break;
			}

			DateTime date = info.Z;
			DateTime creationTime = info.N;
			DateTime accessTime = info.Q;

			// PFM keeps the access time (v3's first time) in its "date" slot, the creation time in
			// its "accessTime" slot and the modification time in its "creationTime" slot.
			return new PFM(m_actualProtocol, flags, info.J, 0, 0, null, null,
				permissions, fileType,
				creationTime, accessTime, date);
		}

		private NFM ReadNameAndAttributes(JPA info, DateTime now)
		{
			string longName;
			if (m_actualProtocol < 4)
				longName = AZA.I(info, now, m_isWinScp, m_server.Q, 1);
			else
				longName = null;
			return new NFM(info.T, longName, ReadAttributes(info));
		}

		private static JPA AttributesFromPacket(PFM attributes)
		{
			KFM flags = attributes.Flags;

			// normalize variants to what's needed here
			DateTime? creationTime = null;
			DateTime? accessTime = null;
			DateTime? date = null;

			long? length = default(long?);
			// Below v4, KFM.M covers both times PFM reads, so BD and LD are both taken; from v4
			// each time has its own flag and unflagged times stay null.
			if (attributes.Version < 4)
			{
				if ((flags & KFM.M) != 0)
				{
					accessTime = attributes.BD;
					date = attributes.LD;
				}
			}
			else
			{
				if ((flags & KFM.M) != 0)
				{
					accessTime = attributes.BD;
				}
				if ((flags & KFM.R) != 0)
				{
					creationTime = attributes.XD;
				}
				if ((flags & KFM.U) != 0)
				{
					date = attributes.LD;
				}
			}

			if ((flags & KFM.I) != 0)
			{
				length = attributes.Size;
			}

			return new JPA(null, null, null, length, accessTime, date, creationTime);
		}

		private static StorageMode ParseAccessMode(HFM accessMode)
		{
			// Decision table: with HFM.M, HFM.R gives CreateNew, otherwise HFM.V gives Create,
			// otherwise OpenOrCreate. Without HFM.M, either HFM.R or HFM.V gives 0, which
			// HandleOpen rejects.
			if ((accessMode & HFM.M) != 0)
			{
				if ((accessMode & HFM.R) != 0)
				{
					return StorageMode.CreateNew;
				}
				if ((accessMode & HFM.V) != 0)
				{
					return StorageMode.Create;
				}
				return StorageMode.OpenOrCreate;
			}

			if ((accessMode & HFM.R) != 0)
			{
				return 0;
			}
			if ((accessMode & HFM.V) != 0)
			{
				return 0;
			}
			return StorageMode.Open;
		}

		private static HPA ParseFileAccess(HFM accessMode)
		{
			// Returns 0 when neither HFM.I nor HFM.D is set, and HandleOpen rejects that as an
			// invalid access mode.
			HPA fileAccess = 0;
			if ((accessMode & HFM.I) != 0)
				fileAccess |= HPA.I;
			if ((accessMode & HFM.D) != 0)
				fileAccess |= HPA.D;
			return fileAccess;
		}

		protected override bool ProcessPacket(PX reader)
		{
			GFM packetType = (GFM)reader.FD();

			// Before negotiation only the init packet is handled; any other type returns false
			// without a reply.
			if (m_actualProtocol == 0)
			{
				if (packetType != GFM.I)
				{
					return false;
				}
				HandleInit(reader);
			}
			else
			{
				// Packets not in this list have response only.
				// According to https://tools.ietf.org/html/draft-ietf-secsh-filexfer-02?mh=+protocol+version+list#section-3
				// response packets must not come from the client.

				int callId = reader.CD();

				// The call id is read before the try, so every catch below can answer the same
				// request.
				try
				{
					switch (packetType)
					{
						case GFM.A:
							HandleOpen(reader, callId);
							break;
						case GFM.M:
							HandleClose(reader, callId);
							break;
						case GFM.V:
							HandleRead(reader, callId);
							break;
						case GFM.R:
							HandleWrite(reader, callId);
							break;
						case GFM.U:
						case GFM.B:
						case GFM.DD:
							HandleStat(reader, callId, packetType);
							break;
						case GFM.O:
							HandleFSetStat(reader, callId);
							break;
						case GFM.C:
							HandleOpenDirectory(reader, callId);
							break;
						case GFM.T:
							HandleReadDirectory(reader, callId);
							break;
						case GFM.FD:
							// GFM.FD needs v2 or later, and GFM.AD and GFM.MD need v3; older
							// sessions get an OFM.L status instead.
							if (m_actualProtocol >= 2)
								HandleSetStat(reader, callId, packetType);
							else
								ProtocolError(callId, OFM.L, "Request not supported.");
							break;
						case GFM.AD:
						case GFM.MD:
							if (m_actualProtocol >= 3)
								HandleSetStat(reader, callId, packetType);
							else
								ProtocolError(callId, OFM.L, "Request not supported.");
							break;
						case GFM.L:
						case GFM.J:
						case GFM.Q:
						case GFM.N:
						case GFM.Z:
							HandleSetStat(reader, callId, packetType);
							break;
						case GFM.RD:
						default:
							ProtocolError(callId, OFM.L, "Request not supported.");
							break;
					}
				}
				catch (NX ex)
				{
					// Parser failures become OFM.R, so a malformed request still gets a status
					// reply.
					m_server.FD(LogLevel.Info, "SFTP packet parser error: {0}", new object[] { ex.Message });
					ProtocolError(callId, OFM.R, "Error while parsing request.");
				}
				catch (RequestException ex)
				{
					m_server.FD(LogLevel.Info, "SFTP protocol error: {0}", new object[] { ex.Message });
					ProtocolError(callId, OFM.V, ex.Message);
				}
				catch (NPA ex)
				{
					// The hex native code is logged only when the NPA carries one but no status;
					// in both cases the reply code is derived from ex.Status.
					if (ex.NativeErrorCode != 0 && ex.Status == 0)
						m_server.FD(LogLevel.Debug, "Filesystem access error: {0} (0x{1:X8}).", new object[] { ex.Message, ex.NativeErrorCode });
					else
						m_server.FD(LogLevel.Debug, "Filesystem access error: {0}", new object[] { ex.Message });
					ProtocolError(callId, ex);
				}
				catch (Exception ex)
				{
					// Unexpected exceptions are passed to the server first. If even the fallback
					// status reply throws, false is returned.
					OnError(ex);

					// try to respond to the client at least
					try
					{
						ProtocolError(callId, OFM.V, "Internal server error.");
					}
					catch
					{
						return false;
					}
				}
			}

			return true;
		}

		private void HandleInit(PX reader)
		{
			// get client protocol
			// protocol v4: invalid version is accepted, only supported versions are negotiated
			int proposedVersion = reader.CD();
			// Clamps the client's proposal to 1..4, e.g. 6 gives 4, 3 stays 3, and 0 or a negative
			// value gives 1.
			m_actualProtocol = Math.Max(1, Math.Min(proposedVersion, 4));

			TFM response;

			// Versions 1–3 advertise the newline and charset extensions with the current
			// encoding's name; v4 sends only newline.
			if (m_actualProtocol <= 3)
			{
				response = new TFM(m_actualProtocol,
					"newline@sftp.ws", CU.AD,
					"charset@sftp.ws", m_encoding.WebName);
			}
			else
			{
				// encoding negotiation in v4 was removed, assume UTF8
				m_encoding = Encoding.UTF8;

				response = new TFM(m_actualProtocol,
					"newline", CU.AD);
			}

			// Set on both sides after negotiation, so every string read or written later uses the
			// agreed encoding.
			reader.U = m_encoding;
			m_writer.U = m_encoding;

			// The version reply carries no call id, so null makes SendPacket skip that field.
			SendPacket(null, response);
		}

		private void HandleOpenDirectory(PX reader, int callId)
		{
			string relative = ReadPath(reader);
			string fullPath = GetPath(relative);
			// Directories are opened with the "*" pattern and stored as non-write handles with
			// access mode 0.
			BPA dir = m_hostFilesystem.O(fullPath, "*");

			OpenHandle handle = CreateHandle(false, fullPath, dir, 0);

			SendHandle(callId, handle.Index);
		}

		private void HandleOpen(PX reader, int callId)
		{
			string relative = ReadPath(reader);

			HFM accessMode = (HFM)reader.TD();
			// Masks off the supported low seven bits; e.g. a request with bit 0x80 set leaves a
			// nonzero value and is refused.
			uint unsupportedAccess = (uint)accessMode & ~SupportedOpenFlags;
			if (unsupportedAccess != 0)
			{
				ProtocolError(callId, OFM.V, "Unsupported file open mode.");
				return;
			}

			PFM attributes = new PFM(reader, m_actualProtocol);

			// The mode and access checks run before GetPath, so an invalid combination never
			// reaches the filesystem.
			StorageMode mode = ParseAccessMode(accessMode);
			if (mode == 0)
			{
				ProtocolError(callId, OFM.V, "Invalid file open mode.");
				return;
			}

			HPA fileAccess = ParseFileAccess(accessMode);
			if (fileAccess == 0)
			{
				ProtocolError(callId, OFM.V, "Invalid file access mode.");
				return;
			}

			string fullPath = GetPath(relative);

			BPA file = m_hostFilesystem.C(fullPath, mode, fileAccess);
			OpenHandle handle = CreateHandle(true, fullPath, file, accessMode);

			SendHandle(callId, handle.Index);
		}

		private void HandleClose(PX reader, int callId)
		{
			OpenHandle handle = TakeHandle(reader, callId);
			if (handle == null)
			{
				return;
			}

			// The stream is closed before the slot is cleared, so if the close throws the handle
			// stays in the list.
			m_hostFilesystem.T(handle.Stream, true);
			// keep list index stable
			m_handles[handle.Index] = null;

			SendOk(callId);
		}

		private void HandleRead(PX reader, int callId)
		{
			OpenHandle handle = TakeHandle(reader, callId);
			if (handle == null)
			{
				return;
			}

			if (handle.Append)
			{
				ProtocolError(callId, OFM.V, "Cannot read in append mode.");
				return;
			}

			// add requested offset
			long seek = reader.OD();
			// With NoSeek the requested offset is ignored. Otherwise a seek happens only when the
			// offset differs from the tracked Position, so sequential reads skip it.
			if (!handle.NoSeek && seek != handle.Position)
			{
				handle.Position = m_hostFilesystem.Z(handle.Stream, StorageSeekOrigin.Begin, seek);
			}
			int length = reader.CD();

			// A request for 100000 bytes reads at most 65536.
			int actualLength = Math.Min(length, MaxReadSize);
			int filled = 0;

			bool eof = false;
			while (actualLength > 0)
			{
				// Data lands just after the 13-byte header. The loop runs until the requested
				// count is met or a call returns 0.
				int read = m_hostFilesystem.Q(handle.Stream, m_buffer, 13 + filled, actualLength);

				if (read == 0)
				{
					eof = true;
					break;
				}

				actualLength -= read;
				filled += read;
				handle.Position += read;
			}

			// The EOF status is sent only when nothing was read; a short read still returns the
			// bytes it got.
			if (eof && filled == 0)
			{
				ProtocolError(callId, OFM.D, "End of file.");
				return;
			}

			// The length field is filled + 9 (type byte, call id, data length). E.g. filled = 100
			// gives 109, and 113 bytes are sent.
			PX.UD(m_buffer, 0, (uint)(filled + 9));
			m_buffer[4] = 103; // SSH_FXP_DATA
			PX.UD(m_buffer, 5, (uint)callId);
			PX.UD(m_buffer, 9, (uint)filled);

			Send(m_buffer, 0, 13 + filled);
		}

		private void HandleWrite(PX reader, int callId)
		{
			OpenHandle handle = TakeHandle(reader, callId);
			if (handle == null)
			{
				return;
			}

			// add requested offset
			long seek = reader.OD();
			// Append handles seek to the end before every write, whatever offset the client sent.
			if (handle.Append)
				handle.Position = m_hostFilesystem.Z(handle.Stream, StorageSeekOrigin.End, 0);
			else if (!handle.NoSeek && seek != handle.Position)
			{
				handle.Position = m_hostFilesystem.Z(handle.Stream, StorageSeekOrigin.Begin, seek);
			}

			int length = reader.CD();
			byte[] data = reader.Q();
			int offset = reader.T;
			// The declared length must equal the bytes left after reader.T. A mismatch answers
			// OFM.R before anything is written.
			int reallyReceived = reader.C - offset;
			if (length != reallyReceived)
			{
				ProtocolError(callId, OFM.R, "Badly formed packet received.");
				return;
			}

			m_hostFilesystem.N(handle.Stream, data, offset, length);
			// Position advances so the next write at the following offset skips the seek.
			handle.Position += length;

			SendOk(callId);
		}

		private void HandleReadDirectory(PX reader, int callId)
		{
			OpenHandle handle = TakeHandle(reader, callId);
			if (handle == null)
			{
				return;
			}

			// One timestamp serves every entry in this batch when long names are formatted.
			DateTime now = DateTime.Now;

			// read next record
			List<NFM> names = new List<NFM>();
			// The reply holds the names list itself, so entries added below are included when it
			// is sent.
			JFM responsePacket = new JFM(names);
			int currentSize = 0;
			while (true)
			{
				JPA entry = m_hostFilesystem.J(handle.Stream);
				if (entry == null)
				{
					break;
				}

				NFM entryResponse = ReadNameAndAttributes(entry, now);
				names.Add(entryResponse);

				currentSize += entryResponse.PacketSize;
				// A batch ends after 65 entries or when the estimate reaches 16384. Each entry
				// counts its name lengths plus 48 from PFM.PacketSize, and the next request calls
				// J on the same stream again.
				if (names.Count > 64 || currentSize >= 0x4000)
				{
					// break before sending bigger response than client likely expects
					break;
				}
			}

			// A batch with no entries answers with the EOF status instead of an empty name reply.
			if (names.Count > 0)
			{
				SendPacket(callId, responsePacket);
				return;
			}

			ProtocolError(callId, OFM.D, "End of directory.");
		}

		private void HandleSetStat(PX reader, int callId, GFM packetType)
		{
			// Every request handled here starts with a path; GFM.FD reads a second path as its
			// target.
			string relative = ReadPath(reader);
			string fullPath = GetPath(relative);

			switch (packetType)
			{
				// GFM.AD and GFM.MD are always refused and return, so no OK follows the status.
				case GFM.AD:
					ProtocolError(callId, OFM.V, "Not a symlink.");
					return;
				case GFM.MD:
					ProtocolError(callId, OFM.V, "Symlinks not supported.");
					return;
				case GFM.J:
					m_hostFilesystem.AD(fullPath);
					break;
				case GFM.Q:
					PFM attributes = new PFM(reader, m_actualProtocol);
					JPA info = AttributesFromPacket(attributes);
					if ((info.L & WPA.M) != 0)
					{
						ProtocolError(callId, OFM.V, "Cannot set specified flags.");
						return;
					}
					m_hostFilesystem.DD(fullPath);
					break;
				case GFM.N:
					m_hostFilesystem.FD(fullPath);
					break;
				case GFM.Z:
					// Replies with a name packet holding the full path and no attributes, then
					// returns so no OK follows.
					SendPacket(callId, new JFM(new NFM(m_actualProtocol, fullPath)));
					return;
				case GFM.FD:
					string relativeTarget = ReadPath(reader);
					string fullTarget = GetPath(relativeTarget);
					m_hostFilesystem.VD(fullPath, fullTarget);
					break;
				case GFM.L:
					attributes = new PFM(reader, m_actualProtocol);
					info = AttributesFromPacket(attributes);

					((MPA)m_hostFilesystem).SD(fullPath, info);
					break;
				default:
					ProtocolError(callId, OFM.V, "Bad packet type.");
					break;
			}

			// Cases that break reach this OK only when their filesystem call returned; an
			// exception is answered by ProcessPacket instead.
			SendOk(callId);
		}

		private void HandleStat(PX reader, int callId, GFM type)
		{
			string fullPath;

			switch (type)
			{
				case GFM.U:
				case GFM.DD:
					string relative = ReadPath(reader);
					fullPath = GetPath(relative);
					break;
				case GFM.B:
					OpenHandle handle = TakeHandle(reader, callId);
					if (handle == null)
					{
						return;
					}
					// A stat by handle uses the path stored when the handle was opened.
					fullPath = handle.Path;
					break;
				default:
					ProtocolError(callId, OFM.V, "Bad packet type.");
					return;
			}

			// v4 lstat/stat difference
			if (m_actualProtocol >= 4)
			{
				// From v4 the request carries one more field after the path or handle; it is read
				// and not used.
				reader.TD();
			}

			JPA info = m_hostFilesystem.MD(fullPath);
			// A null result answers OFM.A "File not found." and sends no attributes.
			if (info == null)
			{
				ProtocolError(callId, OFM.A, "File not found.");
				return;
			}

			PFM attrs = ReadAttributes(info);
			SendPacket(callId, new QFM(attrs));
		}

		private void HandleFSetStat(PX reader, int callId)
		{
			OpenHandle handle = TakeHandle(reader, callId);
			if (handle == null)
			{
				return;
			}

			PFM attributes = new PFM(reader, m_actualProtocol);
			JPA info = AttributesFromPacket(attributes);
			((MPA)m_hostFilesystem).SD(handle.Stream, info);

			SendOk(callId);
		}

		private string ReadPath(PX reader)
		{
			string filename = reader.ZD();
			// A name holding any invalid character throws NPA with QPA.J. ProcessPacket maps that
			// to a status through ProtocolError(callId, NPA).
			if (filename.IndexOfAny(m_invalidFileNameChars) >= 0)
			{
				throw new NPA(QPA.J, "Invalid path.");
			}
			return filename;
		}

		private void ProtocolError(int callId, NPA ex)
		{
			OFM code;
			switch (ex.Status)
			{
				case QPA.J:
				case QPA.A:
					// QPA.J and QPA.A become OFM.T from v4 on and OFM.A below; unlisted statuses
					// fall to OFM.V.
					if (m_actualProtocol >= 4)
						code = OFM.T;
					else
						code = OFM.A;
					break;
				case QPA.D:
					code = OFM.A;
					break;
				case QPA.M:
					code = OFM.M;
					break;
				case QPA.V:
					code = OFM.O;
					break;
				case QPA.C:
					code = OFM.J;
					break;
				case QPA.Q:
				default:
					code = OFM.V;
					break;
			}

			ProtocolError(callId, code, ex.Message);
		}

		private void ProtocolError(int callId, OFM code, string message)
		{
			// Below v4 any code of 9 or more goes out as OFM.V, e.g. a code of 10 is sent as
			// OFM.V.
			if (m_actualProtocol < 4)
			{
				// remap error codes outside of v3
				if ((uint)code >= 9)
				{
					code = OFM.V;
				}
			}

			SendPacket(callId, new WFM(code, message));
		}

		private void SendOk(int callId)
		{
			PX.UD(m_buffer, 0, 19);   // total length of packet
			m_buffer[4] = (byte)GFM.UD;    // message type
			PX.UD(m_buffer, 5, (uint)callId);  // callId
			PX.UD(m_buffer, 9, 0);     // status code
			PX.UD(m_buffer, 13, 2);    // message length
			m_buffer[17] = (byte)'O';    // message
			m_buffer[18] = (byte)'K';
			PX.UD(m_buffer, 19, 0);     // language tag length

			// 23 bytes: the 4-byte length plus the 19 it declares.
			Send(m_buffer, 0, 23);
		}

		private void SendHandle(int callId, int index)
		{
			// 13 = type byte + call id + handle length + the 4-byte handle; 17 bytes are sent.
			PX.UD(m_buffer, 0, 5 + 4 + 4);   // total length of packet
			m_buffer[4] = 102;    // message type
			PX.UD(m_buffer, 5, (uint)callId);  // callId
			PX.UD(m_buffer, 9, 4);     // index length
			PX.UD(m_buffer, 13, (uint)index);  // index

			Send(m_buffer, 0, 17);
		}

		private void SendPacket(int? callId, CFM packet)
		{
			// Rewinds the writer to the start of the shared buffer.
			m_writer.C = 0;

			// Placeholder for the length, patched below once the body size is known.
			m_writer.UD(0);
			m_writer.UD((byte)packet.Type);
			if (callId != null)
				m_writer.UD(callId.Value);
			packet.WritePacket(m_writer);
			int size = m_writer.C;

			size -= 4;
			// Size excludes the 4-byte length field, and its low 24 bits go into bytes 1–3; e.g.
			// 30 bytes written gives 26, stored as 0x00 0x00 0x1A.
			m_buffer[1] = (byte)((size >> 16) & 0xff);
			m_buffer[2] = (byte)((size >> 8) & 0xff);
			m_buffer[3] = (byte)(size & 0xff);
			size += 4;

			Send(m_buffer, 0, size);
		}
	}
}
