/*
 * Builds the SFTP requests a client sends and parses the replies it receives, all as subclasses of
 * vovlx. Each request keeps its arguments from the constructor and writes them out in pnroq,
 * starting with a one-byte message type passed to lfxph. Every request except INIT then writes its
 * request id through zkuvj. Each reply parses a byte range through an nhkdu reader, throws
 * InvalidOperationException unless the first byte is its own type code, and reads the fields in
 * wire order. Packets that encode attributes or version-dependent fields need the parsed
 * SftpVersionPacket, or its version number, when they are constructed. Every ToString gives the
 * SSH_FXP name and key fields for logging.
 */
using System;
using System.Text;
using Rebex;
using Rebex.Net;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.CodeDom;
namespace tyfsv
{
	/// <summary>
	/// Opening request: pnroq writes type byte 1 and then the protocol version as a uint, with no
	/// request id in between.
	/// </summary>
	internal class SftpInitPacket : vovlx
	{
		private readonly uint version;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)1);
			zkuvj(p0, version);
		}

		/// <summary>
		/// The int is cast to uint without a range check, so an argument of -1 would be stored as
		/// 4294967295.
		/// </summary>
		public SftpInitPacket(int version)
		{
			this.version = (uint)version;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_INIT ({0})", new object[]{version}); }
	}
	/// <summary>
	/// Parsed reply to the opening request: the version number the server sent, plus the name/data
	/// extension pairs that follow it.
	/// </summary>
	internal class SftpVersionPacket : vovlx
	{
		/// <summary>
		/// Keyed by extension name. If the server repeats a name, the first value is kept, because
		/// the constructor skips names already present.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<string, byte[]> extensions = new System.Collections.Generic.Dictionary<string, byte[]>();
		private readonly int version;
		/// <summary>
		/// The constructor never assigns this, so it stays null until a caller sets it.
		/// </summary>
		private oqyfo serverInfo;
		public oqyfo ServerInfo
		{
			get { return this.serverInfo; }
			set { this.serverInfo = value; }
		}
		public int Version
		{
			get { return this.version; }
		}
		/// <summary>
		/// Copies the keys into a new array, so callers can change the result without affecting the
		/// dictionary.
		/// </summary>
		public string[] GetExtensionNames()
		{
			string[] array = new string[this.extensions.Keys.Count];
			this.extensions.Keys.CopyTo(array, 0);
			return array;
		}
		/// <summary>
		/// Returns null rather than throwing when the name is absent; GetExtensionString depends on
		/// this.
		/// </summary>
		public byte[] GetExtensionData(string name)
		{
			byte[] result;
			if (!this.extensions.TryGetValue(name, out result))
			{
				return null;
			}
			return result;
		}
		/// <summary>
		/// Decodes the stored bytes with the caller's encoding. An absent extension yields null,
		/// not an empty string.
		/// </summary>
		public string GetExtensionString(string name, Encoding encoding)
		{
			byte[] array = this.GetExtensionData(name);
			return (array != null) ? encoding.GetString(array, 0, array.Length) : null;
		}

		/// <summary>
		/// Type byte must be 2, then mkgrs gives the version, then name/data pairs are read back to
		/// back while cuulc is above zero. Each data blob therefore belongs to the name read just
		/// before it.
		/// </summary>
		public SftpVersionPacket(byte[] buffer, int offset, int count, Encoding encoding)
		{
			nhkdu reader = new nhkdu(buffer, offset, count, encoding);
			if (reader.rhumy() != 2)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			this.version = (int)reader.mkgrs();
			// With nothing after the version this loop never runs, and the extension list is left
			// empty.
			while (reader.cuulc > 0)
			{
				string text = reader.wxnsz();
				byte[] value = reader.gzrux();
				if (!this.extensions.ContainsKey(text))
				{
					this.extensions.Add(text, value);
				}
			}
		}
		/// <summary>
		/// The plural suffix is empty only for a count of exactly 1: 1 extension gives "1
		/// extension", while 0 or 2 give "0 extensions" and "2 extensions".
		/// </summary>
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_VERSION ({0}, {1} extension{2})", new object[]{this.version, this.extensions.Count, (this.extensions.Count != 1) ? "s" : ""}); }
	}
	/// <summary>
	/// Reply type 101: a request id, then a status code, then an optional text message.
	/// </summary>
	internal class SftpStatusPacket : vovlx
	{
		private uint requestId;
		private uint statusCode;
		private string message;
		public uint RequestId
		{
			get { return this.requestId; }
		}
		public uint StatusCode
		{
			get { return this.statusCode; }
		}
		public string Message
		{
			get { return this.message; }
		}

		public SftpStatusPacket(byte[] buffer, int offset, int count, Encoding encoding)
		{
			nhkdu reader = new nhkdu(buffer, offset, count, encoding);
			if (reader.rhumy() != 101)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			this.requestId = reader.mkgrs();
			this.statusCode = reader.mkgrs();
			// When cuulc is zero after the status code, Message is set to an empty string rather
			// than left null. Otherwise one string is read, and nothing after it is examined.
			if (reader.cuulc > 0)
			{
				this.message = reader.wxnsz();
				return;
			}
			this.message = "";
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_STATUS ({0}, {1}, '{2}')", new object[]{requestId, statusCode, message}); }
	}
	/// <summary>
	/// Reply type 102: a request id, then the handle bytes from gzrux. The handle-based requests
	/// below take a handle in this same byte[] form.
	/// </summary>
	internal class SftpHandlePacket : vovlx
	{
		private uint requestId;
		private byte[] handle;
		public uint RequestId
		{
			get { return this.requestId; }
		}
		public byte[] Handle
		{
			get { return this.handle; }
		}

		public SftpHandlePacket(byte[] buffer, int offset, int count, Encoding encoding)
		{
			nhkdu reader = new nhkdu(buffer, offset, count, encoding);
			if (reader.rhumy() != 102)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			this.requestId = reader.mkgrs();
			this.handle = reader.gzrux();
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_HANDLE ({0}, 0x{1})", new object[]{requestId, ulsjq(handle)}); }
	}
	/// <summary>
	/// Reply type 103 carrying file content. Length is the payload size.
	/// </summary>
	internal class SftpDataPacket : vovlx
	{
		private uint requestId;
		private byte[] data;
		private int length;
		public uint RequestId
		{
			get { return this.requestId; }
		}
		public byte[] Data
		{
			get { return this.data; }
		}
		public int Length
		{
			get { return this.length; }
		}

		/// <summary>
		/// Builds an instance with only an id and a length. Data stays null here, so only Length
		/// and RequestId carry meaning.
		/// </summary>
		public SftpDataPacket(uint requestId, int length)
		{
			this.requestId = requestId;
			this.length = length;
		}
		public SftpDataPacket(byte[] buffer, int offset, int count, Encoding encoding)
		{
			nhkdu reader = new nhkdu(buffer, offset, count, encoding);
			if (reader.rhumy() != 103)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			this.requestId = reader.mkgrs();
			this.data = reader.gzrux();
			// Length always equals the received byte count. For example, a 32768-byte payload
			// gives Length 32768.
			this.length = this.data.Length;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_DATA ({0}, {1} byte{2})", new object[]{requestId, length, (length != 1) ? "s" : ""}); }
	}
	/// <summary>
	/// Request type 11: request id, then the directory path written as a string through dlses.
	/// </summary>
	internal class SftpOpenDirPacket : vovlx
	{
		private uint requestId;
		private string path;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)11);
			zkuvj(p0, requestId);
			dlses(p0, path);
		}

		public SftpOpenDirPacket(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_OPENDIR ({0}, '{1}')", new object[]{requestId, path}); }
	}
	/// <summary>
	/// Request type 13: request id, then the path of the file to delete.
	/// </summary>
	internal class SftpRemovePacket : vovlx
	{
		private uint requestId;
		private string path;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)13);
			zkuvj(p0, requestId);
			dlses(p0, path);
		}

		public SftpRemovePacket(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_REMOVE ({0}, '{1}')", new object[]{requestId, path}); }
	}
	/// <summary>
	/// Request type 18. The fields are declared new-then-old, but the wire order and the
	/// constructor order are both old path then new path.
	/// </summary>
	internal class SftpRenamePacket : vovlx
	{
		private uint requestId;
		private string newPath;
		private string oldPath;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)18);
			zkuvj(p0, requestId);
			dlses(p0, oldPath);
			dlses(p0, newPath);
		}

		public SftpRenamePacket(uint requestId, string oldPath, string newPath)
		{
			this.requestId = requestId;
			this.oldPath = oldPath;
			this.newPath = newPath;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_RENAME ({0}, '{1}', '{2}')", new object[]{requestId, oldPath, newPath}); }
	}
	/// <summary>
	/// Sent as an extended request: type byte 200, request id, the ExtensionName string, then the
	/// old and new paths. The layout matches plain rename apart from the extension name.
	/// </summary>
	internal class SftpPosixRenamePacket : vovlx
	{
		private uint requestId;
		public const string ExtensionName = "posix-rename@openssh.com";
		private string newPath;
		private string oldPath;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)200);
			zkuvj(p0, requestId);
			dlses(p0, ExtensionName);
			dlses(p0, oldPath);
			dlses(p0, newPath);
		}

		public SftpPosixRenamePacket(uint requestId, string oldPath, string newPath)
		{
			this.requestId = requestId;
			this.oldPath = oldPath;
			this.newPath = newPath;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_EXTENDED ({0}, '{1}', '{2}', '{3}')", new object[]{requestId, ExtensionName, oldPath, newPath}); }
	}
	/// <summary>
	/// Base class for extended requests whose reply is not a standard type. ResponseType names the
	/// reply class, and CreateResponse parses the reply bytes into it. Code that holds only the
	/// request can therefore decode the answer.
	/// </summary>
	internal abstract class SftpExtendedRequest : vovlx
	{
		public abstract Type ResponseType { get; }
		public abstract vovlx CreateResponse(byte[] buffer, int offset, int count, Encoding encoding);
		protected SftpExtendedRequest() { }
	}
	/// <summary>
	/// Extended request that asks for hashes over a byte range of a file. The file is addressed
	/// either through an open handle or by name, depending on fileHandle.fhekw.
	/// </summary>
	internal class SftpCheckFilePacket : SftpExtendedRequest
	{
		private const string CheckFileNameExtension = "check-file-name";
		private const string CheckFileHandleExtension = "check-file-handle";
		private uint requestId;
		private fadsi fileHandle;
		private string hashAlgorithms;
		private long offset;
		private long length;
		private uint blockSize;
		/// <summary>
		/// The extension name and the target that follows must agree. If fhekw is true,
		/// ExtensionName is "check-file-handle" and the bytes of gddul.frjgs go out through zjllx.
		/// Otherwise it is "check-file-name" and hhadl goes out as a string. The hash list, the
		/// offset and length (both long, via qxrra) and the block size follow.
		/// </summary>
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)200);
			zkuvj(p0, requestId);
			dlses(p0, ExtensionName);
			if (fileHandle.fhekw)
			{
				zjllx(p0, fileHandle.gddul.frjgs, false);
			}
			else
			{
				dlses(p0, fileHandle.hhadl);
			}
			dlses(p0, hashAlgorithms);
			qxrra(p0, offset);
			qxrra(p0, length);
			zkuvj(p0, blockSize);
		}

		public SftpCheckFilePacket(uint requestId, fadsi fh, string hashAlgList, long offset, long length, int blockSize)
		{
			this.requestId = requestId;
			this.fileHandle = fh;
			this.hashAlgorithms = hashAlgList;
			this.offset = offset;
			this.length = length;
			// The block size is cast to uint unchecked, so a negative int such as -1 becomes
			// 4294967295 on the wire.
			this.blockSize = (uint)blockSize;
		}
		/// <summary>
		/// Chosen from the same fhekw test that pnroq uses to pick the target, so the logged name
		/// matches what was sent.
		/// </summary>
		private string ExtensionName
		{
			get
			{
				if (!this.fileHandle.fhekw)
				{
					return CheckFileNameExtension;
				}
				return CheckFileHandleExtension;
			}
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_EXTENDED ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}')", new object[]{requestId, ExtensionName, fileHandle, hashAlgorithms, offset, length, blockSize}); }
		public override Type ResponseType
		{
			get
			{
				return typeof(SftpExtendedReplyPacket);
			}
		}
		/// <summary>
		/// Parses the reply as an SftpExtendedReplyPacket, the same type that ResponseType reports.
		/// </summary>
		public override vovlx CreateResponse(byte[] buffer, int offset, int count, Encoding encoding)
		{
			return new SftpExtendedReplyPacket(buffer, offset, count, encoding);
		}
	}
	/// <summary>
	/// Reply type 201: a request id, an algorithm name, and then a raw data block.
	/// </summary>
	internal class SftpExtendedReplyPacket : vovlx
	{
		private uint requestId;
		private string algorithm;
		private byte[] data;
		public uint RequestId
		{
			get
			{
				return this.requestId;
			}
			// The setters are private and only the constructor assigns through them, so a parsed
			// reply cannot be changed from outside.
			private set
			{
				this.requestId = value;
			}
		}
		public string Algorithm
		{
			get
			{
				return this.algorithm;
			}
			private set
			{
				this.algorithm = value;
			}
		}
		public byte[] Data
		{
			get
			{
				return this.data;
			}
			private set
			{
				this.data = value;
			}
		}

		/// <summary>
		/// Data takes whatever ecubr returns for the count cuulc reports after the name is read.
		/// The other parsers here use cuulc as their more-data test.
		/// </summary>
		public SftpExtendedReplyPacket(byte[] buffer, int offset, int count, Encoding encoding)
		{
			nhkdu reader = new nhkdu(buffer, offset, count, encoding);
			if (reader.rhumy() != 201)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			RequestId = reader.mkgrs();
			Algorithm = reader.wxnsz();
			Data = reader.ecubr(reader.cuulc);
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_EXTENDED_REPLY ({0}, '{1}')", new object[]{RequestId, Algorithm}); }
	}
	/// <summary>
	/// Request type 14. attributes is always a new, empty SftpAttributes, so no attributes are
	/// chosen by the caller.
	/// </summary>
	internal class SftpMkDirPacket : vovlx
	{
		/// <summary>
		/// Passed on to rgdrh when the attributes are written, so it must not be null when pnroq
		/// runs.
		/// </summary>
		private SftpVersionPacket version;
		private uint requestId;
		private string path;
		private SftpAttributes attributes;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)14);
			zkuvj(p0, requestId);
			dlses(p0, path);
			attributes.rgdrh(p0, version);
		}

		public SftpMkDirPacket(uint requestId, string path, SftpVersionPacket version)
		{
			this.version = version;
			this.requestId = requestId;
			this.path = path;
			this.attributes = new SftpAttributes();
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_MKDIR ({0}, '{1}')", new object[]{requestId, path}); }
	}
	internal class SftpRmDirPacket : vovlx
	{
		private uint requestId;
		private string path;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)15);
			zkuvj(p0, requestId);
			dlses(p0, path);
		}

		public SftpRmDirPacket(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_RMDIR ({0}, '{1}')", new object[]{requestId, path}); }
	}
	/// <summary>
	/// One class covers both stat requests. followLinks picks type 17 (STAT) when true and type 7
	/// (LSTAT) when false.
	/// </summary>
	internal class SftpStatPacket : vovlx
	{
		private int version;
		private bool followLinks;
		private uint requestId;
		private string path;
		private opdxn flags;
		public override void pnroq(mgdgl p0)
		{
			if (this.followLinks)
			{
				lfxph(p0, (byte)17);
			}
			else
			{
				lfxph(p0, (byte)7);
			}
			zkuvj(p0, requestId);
			dlses(p0, path);
			// A flags word is appended only when the version is above 3. With version 3 the packet
			// ends after the path; with version 4 the opdxn flags follow as a uint.
			if (this.version > 3)
			{
				zkuvj(p0, (uint)flags);
			}
		}

		public SftpStatPacket(uint requestId, string path, bool followLinks, opdxn flags, int version)
		{
			this.version = version;
			this.requestId = requestId;
			this.path = path;
			this.followLinks = followLinks;
			this.flags = flags;
		}
		/// <summary>
		/// Chooses the name by the same followLinks test as pnroq, so the log shows the type code
		/// that was actually sent.
		/// </summary>
		public override string ToString() { return (!this.followLinks) ? rcaoz.wdbzo("SSH_FXP_LSTAT ({0}, '{1}')", new object[]{requestId, path}) : rcaoz.wdbzo("SSH_FXP_STAT ({0}, '{1}')", new object[]{requestId, path}); }
	}
	/// <summary>
	/// Request type 8: stat by open handle instead of by path. It uses the same rule as
	/// SftpStatPacket of adding flags only above version 3.
	/// </summary>
	internal class SftpFStatPacket : vovlx
	{
		private int version;
		private uint requestId;
		private byte[] handle;
		private opdxn flags;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)8);
			zkuvj(p0, requestId);
			zjllx(p0, handle, false);
			if (this.version > 3)
			{
				zkuvj(p0, (uint)flags);
			}
		}

		public SftpFStatPacket(uint requestId, byte[] handle, opdxn flags, int version)
		{
			this.version = version;
			this.requestId = requestId;
			this.handle = handle;
			this.flags = flags;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_FSTAT ({0}, 0x{1})", new object[]{requestId, ulsjq(handle)}); }
	}
	/// <summary>
	/// Request type 12: request id and directory handle. Each call asks for the next batch of
	/// entries for that handle.
	/// </summary>
	internal class SftpReadDirPacket : vovlx
	{
		private uint requestId;
		private byte[] handle;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)12);
			zkuvj(p0, requestId);
			zjllx(p0, handle, false);
		}

		public SftpReadDirPacket(uint requestId, byte[] handle)
		{
			this.requestId = requestId;
			this.handle = handle;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_READDIR ({0}, 0x{1})", new object[]{requestId, ulsjq(handle)}); }
	}
	/// <summary>
	/// Reply type 104: a request id, a uint item count, then that many SftpItem entries.
	/// </summary>
	internal class SftpNamePacket : vovlx
	{
		private uint requestId;
		private SftpItem[] items;
		private bool isListing;
		public uint RequestId
		{
			get { return this.requestId; }
		}
		public SftpItem[] Items
		{
			get { return this.items; }
		}

		/// <summary>
		/// Each SftpItem is built from the same reader, so every item starts where the previous one
		/// ended. version and workaroundWsFtp are passed to every item unchanged. A count of zero
		/// produces an empty array, not null.
		/// </summary>
		public SftpNamePacket(byte[] buffer, int offset, int count, Encoding encoding, int version, bool workaroundWsFtp)
		{
			nhkdu reader = new nhkdu(buffer, offset, count, encoding);
			if (reader.rhumy() != 104)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			this.requestId = reader.mkgrs();
			uint num = reader.mkgrs();
			System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
			for (uint num2 = 0u; num2 < num; num2 += 1u)
			{
				SftpItem value = new SftpItem(reader, version, workaroundWsFtp);
				arrayList.Add(value);
			}
			this.items = (SftpItem[])arrayList.ToArray(typeof(SftpItem));
		}

		/// <summary>
		/// The constructor does not set this, so it is false until a caller sets it. It only
		/// changes how ToString renders the packet.
		/// </summary>
		internal bool IsListing
		{
			get
			{
				return this.isListing;
			}
			set
			{
				this.isListing = value;
			}
		}
		/// <summary>
		/// The single path is shown only when IsListing is true and there is exactly one item.
		/// Otherwise the count is shown: for example, 3 items gives "3 items" and an empty reply
		/// gives "0 items".
		/// </summary>
		public override string ToString() { return ((!this.IsListing || this.items.Length != 1))?(rcaoz.wdbzo("SSH_FXP_NAME ({0}, {1} item{2})", new object[]{requestId, items.Length, (items.Length != 1) ? "s" : ""})):(rcaoz.wdbzo("SSH_FXP_NAME ({0}, '{1}')", new object[]{requestId, items[0].Path})); }
	}
	/// <summary>
	/// Request type 19: request id and the path of the symbolic link to resolve.
	/// </summary>
	internal class SftpReadLinkPacket : vovlx
	{
		private uint requestId;
		private string path;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)19);
			zkuvj(p0, requestId);
			dlses(p0, path);
		}

		public SftpReadLinkPacket(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_READLINK ({0}, '{1}')", new object[]{requestId, path}); }
	}
	/// <summary>
	/// Request type 16: request id and the path to canonicalize.
	/// </summary>
	internal class SftpRealPathPacket : vovlx
	{
		private uint requestId;
		private string path;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)16);
			zkuvj(p0, requestId);
			dlses(p0, path);
		}

		public SftpRealPathPacket(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_REALPATH ({0}, '{1}')", new object[]{requestId, path}); }
	}
	/// <summary>
	/// Request type 20. The fields are named by their position on the wire, because their meaning
	/// depends on the constructor flag.
	/// </summary>
	internal class SftpSymlinkPacket : vovlx
	{
		private uint requestId;
		private string firstPath;
		private string secondPath;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)20);
			zkuvj(p0, requestId);
			dlses(p0, firstPath);
			dlses(p0, secondPath);
		}

		/// <summary>
		/// With reverseSymlinkArgs false, the link path is written first and the target second;
		/// with true the two are swapped. Either way, ToString logs them in wire order.
		/// </summary>
		public SftpSymlinkPacket(uint requestId, string linkPath, string targetPath, bool reverseSymlinkArgs)
		{
			this.requestId = requestId;
			if (reverseSymlinkArgs)
			{
				this.firstPath = targetPath;
				this.secondPath = linkPath;
				return;
			}
			this.firstPath = linkPath;
			this.secondPath = targetPath;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_SYMLINK ({0}, '{1}', '{2}')", new object[]{requestId, firstPath, secondPath}); }
	}
	/// <summary>
	/// Request type 9: request id, path, then the caller's attributes encoded by rgdrh using the
	/// version packet.
	/// </summary>
	internal class SftpSetStatPacket : vovlx
	{
		private SftpVersionPacket version;
		private uint requestId;
		private string path;
		private SftpAttributes attributes;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)9);
			zkuvj(p0, requestId);
			dlses(p0, path);
			attributes.rgdrh(p0, version);
		}

		public SftpSetStatPacket(uint requestId, string path, SftpAttributes attributes, SftpVersionPacket version)
		{
			this.version = version;
			this.requestId = requestId;
			this.path = path;
			this.attributes = attributes;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_SETSTAT ({0}, '{1}')", new object[]{requestId, path}); }
	}
	/// <summary>
	/// Request type 10: the same as SftpSetStatPacket, but it addresses the file by handle through
	/// zjllx instead of by path.
	/// </summary>
	internal class SftpFSetStatPacket : vovlx
	{
		private SftpVersionPacket version;
		private uint requestId;
		private byte[] handle;
		private SftpAttributes attributes;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)10);
			zkuvj(p0, requestId);
			zjllx(p0, handle, false);
			attributes.rgdrh(p0, version);
		}

		public SftpFSetStatPacket(uint requestId, byte[] handle, SftpAttributes attributes, SftpVersionPacket version)
		{
			this.version = version;
			this.requestId = requestId;
			this.handle = handle;
			this.attributes = attributes;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_FSETSTAT ({0}, 0x{1})", new object[]{requestId, ulsjq(handle)}); }
	}
	/// <summary>
	/// Request type 3: request id, file name, open flags, then attributes.
	/// </summary>
	internal class SftpOpenPacket : vovlx
	{
		private SftpVersionPacket version;
		private uint requestId;
		private string fileName;
		private uint flags;
		private SftpAttributes attributes;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)3);
			zkuvj(p0, requestId);
			dlses(p0, fileName);
			zkuvj(p0, flags);
			attributes.rgdrh(p0, version);
		}

		/// <summary>
		/// The kudau flags are stored as a uint for writing. attributes is always new and empty, so
		/// no initial attributes are sent with the open.
		/// </summary>
		public SftpOpenPacket(uint requestId, string filename, kudau pflags, SftpVersionPacket version)
		{
			this.version = version;
			this.requestId = requestId;
			this.fileName = filename;
			this.flags = (uint)pflags;
			this.attributes = new SftpAttributes();
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_OPEN ({0}, '{1}', {2})", new object[]{requestId, fileName, flags}); }
	}
	/// <summary>
	/// Request type 5: handle, a long offset written through qxrra, and the number of bytes
	/// requested.
	/// </summary>
	internal class SftpReadPacket : vovlx
	{
		private uint requestId;
		private byte[] handle;
		private long offset;
		private uint length;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)5);
			zkuvj(p0, requestId);
			zjllx(p0, handle, false);
			qxrra(p0, offset);
			zkuvj(p0, length);
		}

		public SftpReadPacket(uint requestId, byte[] handle, long offset, int len)
		{
			this.requestId = requestId;
			this.handle = handle;
			this.offset = offset;
			// The int length is cast to uint, so a negative len would become a very large request
			// size.
			this.length = (uint)len;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_READ ({0}, 0x{1}, {2}, {3})", new object[]{requestId, ulsjq(handle), offset, length}); }
	}
	/// <summary>
	/// Request type 6: handle, a long offset, then a slice of the caller's buffer.
	/// </summary>
	internal class SftpWritePacket : vovlx
	{
		private uint requestId;
		private byte[] handle;
		private long offset;
		private byte[] buffer;
		private int bufferOffset;
		private int bufferCount;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)6);
			zkuvj(p0, requestId);
			zjllx(p0, handle, false);
			qxrra(p0, offset);
			uufam(p0, buffer, bufferOffset, bufferCount, false);
		}

		/// <summary>
		/// Keeps a reference to the caller's buffer, not a copy. pnroq writes only bufferCount
		/// bytes starting at bufferOffset, so the buffer must keep that content until pnroq has
		/// run.
		/// </summary>
		public SftpWritePacket(uint requestId, byte[] handle, long offset, byte[] buffer, int bufferOffset, int bufferCount)
		{
			this.requestId = requestId;
			this.handle = handle;
			this.offset = offset;
			this.buffer = buffer;
			this.bufferOffset = bufferOffset;
			this.bufferCount = bufferCount;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_WRITE ({0}, 0x{1}, {2}, {3} byte{4})", new object[]{requestId, ulsjq(handle), offset, bufferCount, (bufferCount != 1) ? "s" : ""}); }
	}
	/// <summary>
	/// Request type 4: request id and the handle to release.
	/// </summary>
	internal class SftpClosePacket : vovlx
	{
		private uint requestId;
		private byte[] handle;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)4);
			zkuvj(p0, requestId);
			zjllx(p0, handle, false);
		}

		public SftpClosePacket(uint requestId, byte[] handle)
		{
			this.requestId = requestId;
			this.handle = handle;
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_CLOSE ({0}, 0x{1})", new object[]{requestId, ulsjq(handle)}); }
	}
	/// <summary>
	/// Reply type 105: a request id, then attributes parsed by SftpAttributes from the same reader
	/// according to the version given.
	/// </summary>
	internal class SftpAttrsPacket : vovlx
	{
		private uint requestId;
		private SftpAttributes attributes;
		public uint RequestId
		{
			get { return this.requestId; }
		}
		public SftpAttributes Attributes
		{
			get { return this.attributes; }
		}

		public SftpAttrsPacket(byte[] buffer, int offset, int count, Encoding encoding, int version)
		{
			nhkdu reader = new nhkdu(buffer, offset, count, encoding);
			if (reader.rhumy() != 105)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			this.requestId = reader.mkgrs();
			this.attributes = new SftpAttributes(reader, version);
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_ATTRS ({0})", new object[]{requestId}); }
	}
	/// <summary>
	/// Extended request: type 200, request id, the ExtensionName string, then the path. Its reply
	/// is parsed by vzmtz, as both ResponseType and CreateResponse state.
	/// </summary>
	internal class SftpStatVfsPacket : SftpExtendedRequest
	{
		private uint requestId;
		public const string ExtensionName = "statvfs@openssh.com";
		private string path;
		public override void pnroq(mgdgl p0)
		{
			lfxph(p0, (byte)200);
			zkuvj(p0, requestId);
			dlses(p0, ExtensionName);
			dlses(p0, path);
		}

		public SftpStatVfsPacket(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}
		public override vovlx CreateResponse(byte[] buffer, int offset, int count, Encoding encoding)
		{
			return new vzmtz(buffer, offset, count, encoding);
		}
		public override Type ResponseType
		{
			get
			{
				return typeof(vzmtz);
			}
		}
		public override string ToString() { return rcaoz.wdbzo("SSH_FXP_EXTENDED ({0}, '{1}', '{2}')", new object[]{requestId, ExtensionName, path}); }
	}
	/// <summary>
	/// Abstract reply base whose subclasses expose their parsed contents as an SftpFileSystemInfo
	/// through GetFileSystemInfo.
	/// </summary>
	internal abstract class SftpFileSystemInfoPacket : vovlx
	{
		public abstract SftpFileSystemInfo GetFileSystemInfo();
		protected SftpFileSystemInfoPacket() { }
	}
}
