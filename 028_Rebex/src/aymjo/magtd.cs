/*
 * Serves an SFTP session over a channel. Each incoming packet reaches fqcxu, which accepts only
 * the init request until a version is set. After that it dispatches by packet type to handlers
 * that read the request, resolve paths under rootPath, call the file-system object and reply with
 * a status, handle, data, name or attribute message. Open files and directories live in the
 * handles list, whose slot index is the four-byte handle sent to the client; AddHandle, GetHandle,
 * ProcessClose and rbqbk share it under its lock, and the closed flag blocks new handles once
 * teardown starts. Replies are built in pooled buffers, either with hand-written headers or
 * through SendMessage, and passed to SendBuffer. The negotiated version selects packet layouts,
 * attribute flags and status codes throughout.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.IO;

namespace aymjo
{
	internal partial class magtd : kppke
	{
		/// <summary>
		/// Thrown by request handlers for errors the client caused; fqcxu catches it and sends its
		/// message in a status reply.
		/// </summary>
		private class SftpProtocolException : Exception
		{
			public SftpProtocolException (string message) : base(message)
			{
			}
		}

		/// <summary>
		/// One open file or directory; Id is its slot in handles and is also the value the client
		/// receives as the handle.
		/// </summary>
		private class HandleEntry
		{
			public readonly int Id;
			public readonly bool IsFile;
			public readonly string FullPath;
			public readonly trddv Handle;
			public readonly bool Append;
			public readonly bool TextMode;
			/// <summary>
			/// Offset reached after the last read or write, so a request whose offset equals it
			/// needs no seek.
			/// </summary>
			public long Position;

			public HandleEntry (int id, bool isFile, string fullPath, trddv handle, bool append, bool textMode)
			{
				Id = id;
				IsFile = isFile;
				FullPath = fullPath;
				Handle = handle;
				Append = append;
				TextMode = textMode;
			}
		}

		/// <summary>
		/// Limit on the bytes returned by one read; largeBuffers are sized to this plus the 13-byte
		/// data reply header.
		/// </summary>
		private const int MaxReadLength = 65536;
		public const int iespk = 524288;
		private const string FsyncExtension = "fsync@openssh.com";
		private const string CheckFileExtension = "check-file";
		private const string CheckFileNameExtension = "check-file-name";
		private const string CheckFileHandleExtension = "check-file-handle";
		private const uint RenameOverwrite = 0x00000001;
		private const uint RenameNative = 0x00000004;
		/// <summary>
		/// Every bit except RenameOverwrite and RenameNative, so any other rename flag is refused.
		/// </summary>
		private const uint UnsupportedRenameFlags = 0xfffffffa;
		private const int AccessReadWriteMask = 3;
		private const int AccessReadData = 1;
		private const int AccessWriteData = 2;
		private const int AccessAppendData = 4;
		private const int AccessReadAttributes = 128;
		private const int AccessWriteAttributes = 256;
		private const int OpenDispositionMask = 7;
		private const int OpenAppendData = 8;
		private const int OpenAppendDataAtomic = 16;
		private const int OpenTextMode = 32;
		private const int OpenBlockRead = 64;
		private const int OpenBlockWrite = 128;
		private const int OpenBlockDelete = 256;
		/// <summary>
		/// 47 is 1+2+4+8+32: the three disposition bits, OpenAppendData and OpenTextMode; the
		/// atomic append and lock bits are left out, matching what ProcessOpen refuses.
		/// </summary>
		private const int SupportedOpenFlags = 47;
		private readonly ljwfh largeBuffers;
		private readonly ljwfh smallBuffers;
		private readonly string rootPath;
		private readonly bool pathResolveFlag;
		private readonly int maxVersion;
		private readonly uint filePermissions;
		private readonly uint writePermissions;
		private readonly uint directoryPermissions;
		private readonly jpgys fileSystem;
		private readonly dwxmd pathHandler;
		private readonly aqixt server;
		private uomqb clientInfo;
		private bool isWinScp;
		private int version;
		private Encoding encoding;
		private readonly List<HandleEntry> handles;
		private bool closed;
		/// <summary>
		/// Copies the session settings from server once; ProcessInit may later replace encoding for
		/// version 4 and above.
		/// </summary>
		public magtd (aqixt server, jpgys fileSystem) : base ("sftp", GetReceiveBufferSize (server))
		{
			// 65536 + 13 bytes, enough for a full-size read reply that ProcessRead builds in
			// place.
			largeBuffers = new ljwfh (65536 + 4 + 1 + 4 + 4, 16);
			smallBuffers = new ljwfh (256, 16);
			handles = new List<HandleEntry> ();
			this.server = server;
			encoding = server.swzdk ();
			rootPath = server.ujjtd ();
			pathResolveFlag = server.ptoqo;
			maxVersion = server.sgntq;
			filePermissions = (uint) server.kjbpz;
			writePermissions = (uint) server.brvet;
			directoryPermissions = (uint) server.gnagh;
			this.fileSystem = fileSystem;
			pathHandler = this.fileSystem.tmiuu ();
		}

		/// <summary>
		/// Logs the size only when it differs from iespk, so the default size is never logged.
		/// </summary>
		private static int GetReceiveBufferSize (aqixt server)
		{
			int bufsize = server.pdkff;
			if (bufsize != iespk)
				server.qvbxn (Rebex.LogLevel.Debug, "Receive buffer size: {0}", bufsize);
			return bufsize;
		}

		
		/// <summary>
		/// Keeps the client info for error reports and notes whether the client name starts with
		/// the checked prefix; CreateEntry passes that flag to the long-name formatter.
		/// </summary>
		protected override void dkmbf (uomqb p0)
		{
			clientInfo = p0;
			isWinScp = p0.fopac.StartsWith ("WinSCP");
		}

		/// <summary>
		/// Forwards errors to the server together with the client info stored by dkmbf.
		/// </summary>
		protected override void sbnbb (Exception p0)
		{
			server.lgxxy (clientInfo, p0);
		}		

		/// <summary>
		/// Marks the session closed and empties the table under the lock, then closes the handles
		/// outside it so slow closes don't hold the lock. After this, AddHandle refuses new
		/// entries.
		/// </summary>
		protected override void rbqbk ()
		{
			HandleEntry[] entries;
			lock (handles) {
				closed = true;
				entries = handles.ToArray ();
				handles.Clear ();
			}

			foreach (HandleEntry h in entries) {
				if (h != null) {
					trddv fsHandle = h.Handle;
					if (fsHandle != null) {
						CloseHandleSafe (fsHandle);
					}
				}
			}
		}

		/// <summary>
		/// Close errors are reported and logged but never rethrown, so one failing handle doesn't
		/// stop the others from closing.
		/// </summary>
		private void CloseHandleSafe (trddv handle)
		{
			try {
				handle.agcap (false);
			} catch (Exception error) {
				sbnbb (error);
				server.qvbxn (Rebex.LogLevel.Error, "Error while closing file system handle: {0}", error);
			}
		}

		/// <summary>
		/// An empty path maps to rootPath. Other paths are combined with rootPath by the path
		/// handler, and an ArgumentException from it becomes a protocol error, so the client gets a
		/// status reply instead of an internal error.
		/// </summary>
		private string GetFullPath (string path)
		{
			if (path.Length == 0)
				return rootPath;
			try {
				return pathHandler.papzq (rootPath, path);
			} catch (ArgumentException) {
				throw new SftpProtocolException ("Invalid path.");
			}
		}

		/// <summary>
		/// Reuses the lowest empty slot: with slots [A, null, C] the new entry gets Id 1, and a
		/// closed handle 0 is given out again. If the session is already closed, the new
		/// file-system handle is closed here and an exception is thrown, so the caller never owns
		/// it.
		/// </summary>
		private HandleEntry AddHandle (bool isFile, string fullPath, trddv handle, bool append, bool textMode)
		{
			lock (handles) {
				if (!closed) {
					int freeslot = -1;
					for (int i = 0; i < handles.Count; i++) {
						if (handles [i] == null) {
							freeslot = i;
							break;
						}
					}
					if (freeslot < 0) {
						freeslot = handles.Count;
						handles.Add (null);
					}
					
					HandleEntry item = new HandleEntry (freeslot, isFile, fullPath, handle, append, textMode);
					handles [freeslot] = item;
					return item;
				}
			}

			CloseHandleSafe (handle);
			throw new SftpProtocolException ("SFTP subsystem already closed.");
		}

		/// <summary>
		/// Reads the handle string, whose length must be 4 and whose content is the slot index. For
		/// any invalid handle a status is sent and null returned, so callers simply return on null.
		/// </summary>
		private HandleEntry GetHandle (ngmaz packet, int id, out trddv handle)
		{
			int length = packet.adsdw ();

			if (length != 4) {
				SendStatus (id, gpfzd.rrswt, "Invalid handle.");
				handle = null;
				return null;
			}

			int index = packet.adsdw ();

			lock (handles) {
				if (index >= 0 && index < handles.Count) {
					HandleEntry item = handles [index];
					if (item != null) {
						handle = item.Handle;
						return item;
					}
				}
			}

			SendStatus (id, gpfzd.rrswt, "Invalid handle.");
			handle = null;
			return null;
		}

		/// <summary>
		/// Returns null, after sending a status, when the handle is unknown or belongs to a file.
		/// </summary>
		private zmfow GetDirectory (ngmaz packet, int id)
		{
			trddv bf;
			HandleEntry item = GetHandle (packet, id, out bf);
			if (item == null)
				return null;

			zmfow directory = bf as zmfow;
			if (directory == null)
				SendStatus (id, gpfzd.rrswt, "Not a directory handle.");
			return directory;
		}

		private ssnce GetFile (ngmaz packet, int id, out HandleEntry entry)
		{
			trddv bf;
			HandleEntry item = GetHandle (packet, id, out bf);
			entry = item;
			if (entry == null)
				return null;

			ssnce sftpfile = bf as ssnce;
			if (sftpfile == null)
				SendStatus (id, gpfzd.rrswt, "Not a file handle.");
			return sftpfile;
		}
		
		/// <summary>
		/// Builds the attribute block for listings and stat replies. Write bits come from
		/// writePermissions unless the item is read-only, and type bits plus file or directory
		/// permissions are added on top. For symlinks and other types the value is assigned rather
		/// than combined, so writePermissions are dropped there. Versions 4 and above report two
		/// extra time flags.
		/// </summary>
		private fwpnf CreateAttributes (godus item)
		{
			oroww attributeFlags = oroww.cztss | oroww.Permissions;
			if (version < 4) {
				attributeFlags |= oroww.luqyk;
			} else {
				attributeFlags |= oroww.luqyk | oroww.atbzc | oroww.byjzn;
			}
			
			uint permissions = (item.aolzs & ItemFlags.ReadOnly) == 0 ? writePermissions : 0;
			ksspt itemType;
			switch (item.bqeol) {
			case ItemType.File:
				permissions |= 0x00008000;
				permissions |= filePermissions;
				itemType = ksspt.zxdlv;
				break;
			case ItemType.Directory:
				permissions |= 0x00004000;
				permissions |= directoryPermissions;
				itemType = ksspt.elrzx;
				break;
			case ItemType.Symlink:
				permissions = 0x0000A000;
				permissions |= filePermissions;
				itemType = ksspt.csiwh;
				break;
			default:
				permissions = 0;
				permissions |= filePermissions;
				itemType = ksspt.egile;
				break;
			}
			
			DateTime mod = item.oukyq;
			DateTime acc = item.zmsdf;
			DateTime create = item.cwrux;
			return new fwpnf (version, attributeFlags, item.cklqy, 0, 0, null, null, permissions, itemType, create, mod, acc);
		}
		
		private lpsey CreateEntry (godus item, DateTime currentTime)
		{
			// Versions below 4 carry a separately formatted long name; later versions send none.
			string extra = version >= 4 ? null : uoref.vldlv (item, currentTime, isWinScp, server, 1);
			return new lpsey (item.nleld, extra, CreateAttributes (item));
		}
		
		/// <summary>
		/// Converts attributes sent by the client into an item holding only times and size. Below
		/// version 4 a single flag covers the times, so mod and create are taken together.
		/// </summary>
		private static godus CreateItem (fwpnf attributes)
		{
			DateTime? mod = null, acc = null, create = null;
			long? size = null;
			
			oroww fl = attributes.guksv;
			if (attributes.gfkwq >= 4) {
				if ((fl & oroww.luqyk) != 0) mod = attributes.oxwla;
				if ((fl & oroww.atbzc) != 0) acc = attributes.sxdgx;
				if ((fl & oroww.byjzn) != 0) create = attributes.zhjvi;
			} else {
				if ((fl & oroww.luqyk) != 0) {
					mod = attributes.oxwla;
					create = attributes.zhjvi;
				}
			}
			
			if ((fl & oroww.cztss) != 0) size = attributes.mnoug;
			return new godus (null, null, null, size, acc, create, mod);
		}
		
		/// <summary>
		/// With Create set, the exclusive flag wins over the truncate flag. Without Create, either
		/// flag is contradictory and 0 is returned, which ProcessOpen refuses; otherwise the mode
		/// is Open.
		/// </summary>
		private static ktcge GetOpenMode (qkjfs flags)
		{
			if ((flags & qkjfs.Create) != 0) {
				if ((flags & qkjfs.mvddj) != 0)
					return ktcge.CreateNew;
				if ((flags & qkjfs.lfhpq) != 0)
					return ktcge.Create;
				return ktcge.OpenOrCreate;
			}

			if ((flags & qkjfs.mvddj) != 0 || (flags & qkjfs.lfhpq) != 0)
				return 0;
			return ktcge.Open;
		}

		/// <summary>
		/// Returns 0 when neither read nor write is requested; ProcessOpen refuses that.
		/// </summary>
		private static somoe GetAccess (qkjfs flags)
		{
			somoe output = 0;
			if ((flags & qkjfs.pnxsg) != 0) output |= somoe.Read;
			if ((flags & qkjfs.kowoh) != 0) output |= somoe.Write;
			return output;
		}

		
		/// <summary>
		/// Until init sets version, only the init packet is accepted and anything else returns
		/// false. Every later packet starts with a request id, which every reply echoes.
		/// </summary>
		protected override bool fqcxu (ngmaz p0)
		{
			aqfcb pkt = (aqfcb) p0.ptnuq ();
			
			if (version == 0) {
				if (pkt != aqfcb.ekchv)
					return false;
				
				ProcessInit (p0);
				return true;
			}

			int id = p0.adsdw ();
			try {
				switch (pkt) {
					case aqfcb.zdqfr:
						ProcessOpen (p0, id);
						break;
					case aqfcb.kjqgj:
						ProcessClose (p0, id);
						break;
					case aqfcb.tvamm:
						ProcessRead (p0, id);
						break;
					case aqfcb.zqvfn:
						ProcessWrite (p0, id);
						break;
					case aqfcb.iwooi:
					case aqfcb.atwat:
					case aqfcb.rpckq:
						ProcessStat (p0, id, pkt);
						break;
					case aqfcb.frjzc:
						ProcessSetStat (p0, id);
						break;
					case aqfcb.pazdh:
						ProcessOpenDirectory (p0, id);
						break;
					case aqfcb.cftuf:
						ProcessReadDirectory (p0, id);
						break;
					case aqfcb.curns:
						// Rename needs version 2 and the two symlink commands need version 3;
						// older sessions get the unsupported reply.
						if (version < 2)
							goto default;
						ProcessPathCommand (p0, id, pkt);
						break;
					case aqfcb.zzsgl:
					case aqfcb.midkv:
						if (version < 3)
							goto default;
						ProcessPathCommand (p0, id, pkt);
						break;
					case aqfcb.oqcfv:
					case aqfcb.baxrx:
					case aqfcb.occis:
					case aqfcb.wagga:
					case aqfcb.eaoak:
						ProcessPathCommand (p0, id, pkt);
						break;
					case aqfcb.idyqd:
						ProcessExtended (p0, id, pkt);
						break;
					case aqfcb.eigmz:
					default:
						SendStatus (id, gpfzd.ydlni, "Request not supported.");
						break;
				}
			} catch (rnmxy parserError) {
				server.qvbxn (Rebex.LogLevel.Info, "SFTP packet parser error: {0}", parserError.Message);
				SendStatus (id, gpfzd.xuzhn, "Error while parsing request.");
			} catch (SftpProtocolException protocolError) {
				server.qvbxn (Rebex.LogLevel.Info, "SFTP protocol error: {0}", protocolError.Message);
				SendStatus (id, gpfzd.rrswt, protocolError.Message);
			} catch (vkudl fileSystemError) {
				string message = fileSystemError.Message;
				string detail;
				if (fileSystemError.InnerException != null) {
					message = fileSystemError.Message.TrimEnd ('.');
					detail = ": " + fileSystemError.InnerException.Message.TrimEnd ('\r', '\n', '.') + ".";
				} else {
					detail = string.Empty;
				}

				// The numeric code is logged in hex only when the error carries no mapped kind.
				if (fileSystemError.kbbrp != 0 && fileSystemError.mvxne == 0) {
					server.qvbxn (Rebex.LogLevel.Debug, "Filesystem access error: {0} (0x{1:X8}){2}", message, fileSystemError.kbbrp, detail);
				} else {
					server.qvbxn (Rebex.LogLevel.Debug, "Filesystem access error: {0}{1}", message, detail);
				}

				SendFileSystemError (id, fileSystemError);
			} catch (Exception error) {
				sbnbb (error);
				try {
					SendStatus (id, gpfzd.rrswt, "Internal server error.");
				} catch {
					return false;
				}
			}
			
			return true;
		}

		/// <summary>
		/// Dispatches on the extension name; the type argument is not used.
		/// </summary>
		private void ProcessExtended (ngmaz packet, int id, aqfcb type)
		{
			switch (packet.fkknb ()) {
			case FsyncExtension:
				ugize (packet, id);
				break;
			case CheckFileNameExtension:
				ProcessCheckFileName (packet, id);
				break;
			case CheckFileHandleExtension:
				ProcessCheckFileHandle (packet, id);
				break;
			default:
				SendStatus (id, gpfzd.ydlni, "Extended request not supported.");
				break;
			}
		}

		
		/// <summary>
		/// Same handle checks as GetFile, with its own message for directory handles.
		/// </summary>
		private void ProcessCheckFileHandle (ngmaz packet, int id)
		{
			trddv bf;
			HandleEntry item = GetHandle (packet, id, out bf);
			if (item == null)
				return;

			ssnce sftpfile = bf as ssnce;
			if (sftpfile == null) {
				SendStatus (id, gpfzd.rrswt, "Handle does not belong to a file");
				return;
			}
			walhg (packet, id, sftpfile);
		}

		/// <summary>
		/// The file is opened for reading only for this request and is closed in finally, even if
		/// walhg throws.
		/// </summary>
		private void ProcessCheckFileName (ngmaz packet, int id)
		{
			string path = ReadPath (packet);
			path = GetFullPath (path);
			
			var file = fileSystem.ruyvs (path, ktcge.Open, somoe.Read);
			try {
				walhg (packet, id, file);
			} finally {
				file.agcap (true);
			}
		}

		/// <summary>
		/// Negotiates the version as the client's request clamped to 1..maxVersion: a request for 6
		/// against maxVersion 4 gives 4, and a request for 0 gives 1. Versions up to 3 advertise
		/// the configured charset, while from 4 on the encoding is forced to UTF-8. The fsync
		/// extension is advertised unless the path handler's flag is set, and this reply carries no
		/// request id.
		/// </summary>
		private void ProcessInit (ngmaz packet)
		{
			int requestedVersion = packet.adsdw ();
			version = Math.Max (1, Math.Min (requestedVersion, maxVersion));

			List<string> extensions = new List<string> ();
			if (version <= 3) {
				extensions.Add ("newline@sftp.ws");
				extensions.Add (mcfml.pwuuh);
				extensions.Add ("charset@sftp.ws");
				extensions.Add (encoding.WebName);
			} else {
				encoding = Encoding.UTF8;
				extensions.Add ("newline");
				extensions.Add (mcfml.pwuuh);
			}

			if (!pathHandler.zjxan) {
				extensions.Add (FsyncExtension);
				extensions.Add ("1");
			}

			byte[] supportedData = null;
			// Only version 5 gets the capability block, which lists SupportedOpenFlags, the 65536
			// read limit and the check-file extension name.
			if (version == 5) {
				ngmaz supported = new ngmaz ();
				supported.dyshc (445);
				supported.dyshc (0);
				supported.dyshc ((uint) SupportedOpenFlags);
				supported.dyshc (3);
				supported.dyshc (65536);
				supported.lisem (CheckFileExtension);
				supportedData = supported.lgzig ();
			}
			
			tqqxj Message = new tqqxj (version, extensions.ToArray (), supportedData);

			packet.xixqb = encoding;
			SendMessage (null, Message);
		}

		private void ProcessOpenDirectory (ngmaz packet, int id)
		{
			string path = ReadPath (packet);
			path = GetFullPath (path);
			zmfow handle = fileSystem.hmade (path, "*");
			HandleEntry item = AddHandle (false, path, handle, false, false);
			
			SendHandle (id, item.Id);
		}
		
		/// <summary>
		/// Below version 5, only the low seven flag bits are accepted, and mode and access come
		/// from GetOpenMode and GetAccess. From version 5, the access mask loses its append and
		/// attribute bits and must then be read, write or both. The mode is the low three flag bits
		/// plus one, so disposition 0 gives ktcge value 1, and it must lie between CreateNew and
		/// Truncate.
		/// </summary>
		private void ProcessOpen (ngmaz packet, int id)
		{
			string path = ReadPath (packet);

			ktcge mode;
			somoe access;
			bool append, textMode;

			if (version < 5) {
				qkjfs flags = (qkjfs) packet.jsjnp ();
				if (((uint) flags & ~0x7Fu) != 0) {
					SendStatus (id, gpfzd.rrswt, "Unsupported file open mode.");
					return;
				}
				
				mode = GetOpenMode (flags);
				if (mode == 0) {
					SendStatus (id, gpfzd.rrswt, "Invalid file open mode.");
					return;
				}

				access = GetAccess (flags);
				if (access == 0) {
					SendStatus (id, gpfzd.rrswt, "Invalid file access mode.");
					return;
				}
				
				append = (flags & qkjfs.tyyqe) != 0;
				textMode = (flags & qkjfs.mlrpz) != 0;
			} else {
				int desiredAccess = packet.adsdw ();
				int flags = packet.adsdw ();
				append = (flags & OpenAppendData) != 0;
				textMode = (flags & OpenTextMode) != 0;
				desiredAccess &= ~AccessAppendData;
				desiredAccess &= ~(AccessReadAttributes | AccessWriteAttributes);
				if ((desiredAccess & ~AccessReadWriteMask) != 0) {
					SendStatus (id, gpfzd.rrswt, "Unsupported file access mode.");
					return;
				}
				access = (somoe) desiredAccess;
				
				mode = (ktcge) (1 + (flags & OpenDispositionMask));
				if (mode < ktcge.CreateNew || mode > ktcge.Truncate) {
					SendStatus (id, gpfzd.rrswt, "Invalid file open mode.");
					return;
				}

				if ((flags & OpenAppendDataAtomic) != 0 && (flags & OpenAppendData) == 0) {
					SendStatus (id, gpfzd.rrswt, "Atomic append not supported.");
					return;
				}

				if ((flags & (OpenBlockRead | OpenBlockWrite | OpenBlockDelete)) != 0) {
					SendStatus (id, gpfzd.rrswt, "File locks not supported.");
					return;
				}
			}

			new fwpnf (packet, version);

			string cpath = GetFullPath (path);
			var file = fileSystem.ruyvs (cpath, mode, access);
			HandleEntry item = AddHandle (true, cpath, file, append, textMode);
			SendHandle (id, item.Id);
		}
		
		/// <summary>
		/// The slot is freed in finally, so a failed close still releases the handle id. Freeing is
		/// skipped after teardown because rbqbk emptied the list and the index no longer exists.
		/// </summary>
		private void ProcessClose (ngmaz packet, int id)
		{
			trddv bf;
			HandleEntry entry = GetHandle (packet, id, out bf);
			if (entry == null)
				return;
			
			try {
				bf.agcap (true);
			} finally {
				lock (handles) {
					if (!closed) {
						handles [entry.Id] = null;
					}
				}
			}
			SendOk (id);
		}
		
		/// <summary>
		/// Builds the data reply directly in a pooled buffer: bytes 0-12 are kept for the header,
		/// and file data is read from offset 13 until count bytes arrive or the file ends.
		/// Text-mode handles ignore the client offset; other handles seek only when the offset
		/// differs from Position.
		/// </summary>
		private void ProcessRead (ngmaz packet, int id)
		{
			HandleEntry entry;
			ssnce file = GetFile (packet, id, out entry);
			if (file == null)
				return;
			
			if (entry.Append) {
				SendStatus (id, gpfzd.rrswt, "Cannot read in append mode.");
				return;
			}
			
			long offset = packet.egfno ();
			if (!entry.TextMode && offset != entry.Position)
				entry.Position = file.oibyu (smllf.Begin, offset);

			// The requested length is capped at MaxReadLength so the reply fits the pooled buffer.
			int count = Math.Min (packet.adsdw (), MaxReadLength);
			ngmaz buf = largeBuffers.wgxgb ();
			buf.rdinz (13 + count);

			byte[] db = buf.vzeys ();
			int totalRead = 0;
			bool endOfFile = false;
			while (count > 0) {
				int bytesRead = file.fejqu (db, 13 + totalRead, count);
				if (bytesRead == 0) {
					endOfFile = true;
					break;
				}
				count -= bytesRead;
				totalRead += bytesRead;
				entry.Position += bytesRead;
			}
			
			// A short read still returns what was read; only zero bytes at end of file gives the
			// end-of-file status.
			if (endOfFile && totalRead == 0) {
				SendStatus (id, gpfzd.sezna, "End of file.");
				return;
			}

			// Header layout: a length prefix (data plus 9 bytes for type, id and data length),
			// then reply type, request id and data length. For example, 100 bytes read gives
			// prefix 109 and etvto 113.
			zkque.oszcq (db, 0, totalRead + 9);
			db [4] = 103;
			zkque.oszcq (db, 5, id);
			zkque.oszcq (db, 9, totalRead);
			buf.etvto = 13 + totalRead;
			SendBuffer (buf);
		}
		
		/// <summary>
		/// Append handles always seek to the end and ignore the offset. The declared length must
		/// fit in the bytes left in the packet, or a bad-message status is sent and nothing is
		/// written.
		/// </summary>
		private void ProcessWrite (ngmaz packet, int id)
		{
			HandleEntry entry;
			ssnce file = GetFile (packet, id, out entry);
			if (file == null)
				return;

			long offset = packet.egfno ();
			if (entry.Append) {
				entry.Position = file.oibyu (smllf.End, 0);
			} else if (!entry.TextMode && offset != entry.Position) {
				entry.Position = file.oibyu (smllf.Begin, offset);
			}

			int length = packet.adsdw ();
			byte[] buf = packet.vzeys ();
			int dataOffset = packet.xtysi, count = packet.etvto - dataOffset;
			if (length <= count) {
				file.ulsmg (buf, dataOffset, length);
				entry.Position += length;
			} else {
				SendStatus (id, gpfzd.xuzhn, "Badly formed packet received.");
				return;
			}

			SendOk (id);
		}
		
		/// <summary>
		/// Sends entries in batches: reading continues while the list holds at most 64 entries and
		/// under 16384 bytes, so a batch has at most 65 entries. An empty batch means the listing
		/// is finished and gets the end-of-directory status. currentTime is taken once so every
		/// long name in a batch uses the same time.
		/// </summary>
		private void ProcessReadDirectory (ngmaz packet, int id)
		{
			zmfow directory = GetDirectory (packet, id);
			if (directory == null)
				return;

			DateTime currentTime = DateTime.Now;
			List<lpsey> list = new List<lpsey> ();
			xahxj Answer = new xahxj (list);

			int size = 0;
			do {
				godus item = directory.kspuc ();
				if (item == null)
					break;
				
				lpsey entry = CreateEntry (item, currentTime);
				list.Add (entry);
				size += entry.pwmdn;
			} while (list.Count <= 64 && size < 16384);

			if (list.Count > 0) {
				SendMessage (id, Answer);
				return;
			}
			
			SendStatus (id, gpfzd.sezna, "End of directory.");
		}
		
		/// <summary>
		/// Resolves the first path, then acts by type. Branches that succeed fall through to
		/// SendOk; branches that send their own reply return.
		/// </summary>
		private void ProcessPathCommand (ngmaz packet, int id, aqfcb type)
		{
			string path = ReadPath (packet);
			path = GetFullPath (path);
			switch (type) {
			case aqfcb.midkv:
				SendStatus (id, gpfzd.rrswt, "Not a symlink.");
				return;
			case aqfcb.zzsgl:
				SendStatus (id, gpfzd.rrswt, "Symlinks not supported.");
				return;
			case aqfcb.baxrx:
				fileSystem.rwwpk (path);
				break;
			case aqfcb.occis: {
				godus item = CreateItem (new fwpnf (packet, version));
				// Creating a directory whose attributes carry the directory flag is refused.
				if ((item.wgann & ItemFlags.Directory) != 0) {
					SendStatus (id, gpfzd.rrswt, "Cannot set specified flags.");
					return;
				}

				fileSystem.luwwd (path);
				break;
			}
			case aqfcb.wagga:
				fileSystem.ixaiq (path);
				break;
			case aqfcb.eaoak:
				SendMessage (id, new xahxj (new lpsey (version, path)));
				return;
			case aqfcb.curns: {
				// The second path is the rename target.
				string header = ReadPath (packet);
				header = GetFullPath (header);
				
				// From version 5, unless the native flag is set, unknown flags are refused, and
				// without overwrite an existing target gets an already-exists status.
				if (version >= 5) {
					uint flags = packet.jsjnp ();
					if ((flags & RenameNative) == 0) {
						if ((flags & UnsupportedRenameFlags) != 0) {
							SendStatus (id, gpfzd.ydlni, "Unsupported rename flag.");
							return;
						}
						
						if ((flags & RenameOverwrite) == 0) {
							if (fileSystem.nzndc (header) != null) {
								SendStatus (id, gpfzd.keltw, "Already exists.");
								return;
							}
						}
					}
				}

				fileSystem.vysca (path, header);
				break;
			}
			case aqfcb.oqcfv: {
				godus item = CreateItem (new fwpnf (packet, version));
				fileSystem.tiyiu (path, item);
				break;
			}
			default:
				SendStatus (id, gpfzd.rrswt, "Bad packet type.");
				return;
			}

			SendOk (id);
		}
		
		/// <summary>
		/// The handle variant uses the path saved when the handle was opened; the path variants
		/// resolve the path afresh. Below version 4 no flags field is read.
		/// </summary>
		private void ProcessStat (ngmaz packet, int id, aqfcb type)
		{
			string path;
			switch (type) {
			case aqfcb.atwat:
				trddv handle;
				HandleEntry entry = GetHandle (packet, id, out handle);
				if (entry == null)
					return;
				path = entry.FullPath;
				break;
			case aqfcb.iwooi:
			case aqfcb.rpckq:
				path = ReadPath (packet);
				path = GetFullPath (path);
				break;
			default:
				SendStatus (id, gpfzd.rrswt, "Bad packet type.");
				return;
			}

			uint requestedFlags = version >= 4 ? packet.jsjnp () : 0;
			godus item = fileSystem.nzndc (path);
			if (item == null) {
				SendStatus (id, gpfzd.xdkja, "File not found.");
				return;
			}

			fwpnf Attributes = CreateAttributes (item);
			SendMessage (id, new xssbt (Attributes));
		}
		
		private void ProcessSetStat (ngmaz packet, int id)
		{
			trddv handle;
			HandleEntry entry = GetHandle (packet, id, out handle);
			if (entry == null)
				return;
			
			// The attributes are applied through the open handle, whether it is a file or a
			// directory.
			godus Attributes = CreateItem (new fwpnf (packet, version));
			handle.scslf (Attributes);

			SendOk (id);
		}
		
		/// <summary>
		/// Flushes through the file; a file system that throws NotSupportedException gets an
		/// unsupported status instead of an internal error.
		/// </summary>
		public void ugize (ngmaz packet, int id)
		{
			HandleEntry entry;
			ssnce file = GetFile (packet, id, out entry);
			if (file == null)
				return;

			try {
				file.dbjfl ();
			} catch (NotSupportedException) {
				SendStatus (id, gpfzd.ydlni, "Extended request not supported on this file system.");
				return;
			}
			SendOk (id);
		}

		/// <summary>
		/// The path is logged before resolution, then normalized by uoref.gnspw with the path
		/// handler and pathResolveFlag.
		/// </summary>
		private string ReadPath (ngmaz packet)
		{
			string path = packet.ucped ();
			server.qvbxn (Rebex.LogLevel.Debug, "Resolving path: {0}", path);
			path = uoref.gnspw (path, pathHandler, pathResolveFlag);
			return path;
		}
		
		/// <summary>
		/// Maps file-system error kinds to status codes; a code that newer versions define is used
		/// only from that version, and older sessions get the nearest older code.
		/// </summary>
		private void SendFileSystemError (int id, vkudl error)
		{
			gpfzd gm;
			switch (error.mvxne) {
			case zuewr.FileNotFound:
				gm = gpfzd.xdkja;
				break;
			case zuewr.PathNotFound:
			case zuewr.DirectoryNotFound:
				gm = version >= 4 ? gpfzd.lrgey : gpfzd.xdkja;
				break;
			case zuewr.AccessDenied:
			case zuewr.Unauthorized:
				gm = gpfzd.nktrc;
				break;
			case zuewr.DiskFull:
				gm = gpfzd.miavs;
				break;
			case zuewr.DirectoryNotEmpty:
				gm = version >= 5 ? gpfzd.suzaq : gpfzd.rrswt;
				break;
			case zuewr.AlreadyExists:
				gm = gpfzd.keltw;
				break;
			default:
				gm = gpfzd.rrswt;
				break;
			}

			SendStatus (id, gm, error.Message);
		}
		
		/// <summary>
		/// Versions below 4 know only codes 0 to 8, so any higher code is replaced by the generic
		/// failure code.
		/// </summary>
		private void SendStatus (int id, gpfzd code, string message)
		{
			if (version < 4 && (uint) code >= 9)
				code = gpfzd.rrswt;

			SendMessage (id, new odjow (code, message));
		}

		/// <summary>
		/// Writes the handle reply by hand: length prefix 13, reply type, request id, then a string
		/// of length 4 holding the slot index, 17 bytes in all.
		/// </summary>
		private void SendHandle (int id, int handle)
		{
			ngmaz buf = smallBuffers.wgxgb ();

			byte[] gv = buf.vzeys ();
			zkque.oszcq (gv, 0, 1 + 4 + 4 + 4);
			gv [4] = 0x66;
			zkque.oszcq (gv, 5, id);
			zkque.oszcq (gv, 9, 4);
			zkque.oszcq (gv, 13, handle);
			buf.etvto = 4 + 1 + 4 + 4 + 4;
			SendBuffer (buf);
		}
		
		/// <summary>
		/// Writes a success status by hand: length prefix 19, reply type, request id, status 0, a
		/// two-byte message and an empty language string, 23 bytes in all.
		/// </summary>
		private void SendOk (int id)
		{
			ngmaz buf = smallBuffers.wgxgb ();

			byte[] gv = buf.vzeys ();
			zkque.oszcq (gv, 0, 1 + 4 + 4 + 4 + 2 + 4);
			gv [4] = 0x65;
			zkque.oszcq (gv, 5, id);
			zkque.oszcq (gv, 9, 0);
			zkque.oszcq (gv, 13, 2);
			gv [17] = 0x4f;
			gv [18] = 0x4b;
			zkque.oszcq (gv, 19, 0);
			buf.etvto = 4 + 1 + 4 + 4 + 2 + 2 + 2 + 4;
			SendBuffer (buf);
		}
		
		/// <summary>
		/// Writes a zero length placeholder, the type byte, the id when given and the payload. It
		/// then patches bytes 1 to 3 with the length minus the prefix; byte 0 stays zero, so a
		/// message must stay under 16 MiB.
		/// </summary>
		private void SendMessage (int? id, rhnig sMessage)
		{
			ngmaz buf = largeBuffers.wgxgb ();

			buf.xixqb = encoding;
			byte[] bytes = buf.vzeys ();
			buf.etvto = 0;
			buf.dgejf (0);
			buf.csrcd ((byte) sMessage.pntar);
			
			if (id != null) {
				buf.dgejf (id.Value);
			}
			
			sMessage.jyitn (buf);

			int length = buf.etvto;
			length -= 4;
			bytes [1] = (byte) ((length >> 16) & 0xFF);
			bytes [2] = (byte) ((length >> 8) & 0xFF);
			bytes [3] = (byte) ((length >> 0) & 0xFF);

			length += 4;
			buf.etvto = length;
			SendBuffer (buf);
		}

		/// <summary>
		/// Sends the used part of the buffer. The completion callback disposes the buffer and hands
		/// any send error to goxdj.soqqt for reporting; exceptions inside the callback are
		/// swallowed.
		/// </summary>
		private void SendBuffer (ngmaz buffer)
		{
			bjela (new ArraySegment<byte> (buffer.vzeys (), 0, buffer.etvto), (error) => {
				try {
					buffer.Dispose ();
					if (error != null) {
						goxdj.soqqt (delegate (object state) {
							sbnbb (error);
						});
					}
				} catch {
				}
			});
		}
	}
}
