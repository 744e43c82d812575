/*
 * Defines the SFTP error exceptions, and the file-attribute and directory-entry types that the
 * SFTP client reads from packets and writes back to them. SftpException turns SSH failures, socket
 * failures and server status replies into one status, error code and transferred count.
 * SftpBatchTransferException adds the paths involved, and both exceptions carry their state
 * through serialization. SftpAttributes parses an attribute block from a packet reader, keeps
 * times as unsigned Unix seconds alongside a combined mode word, and writes them back with flags
 * translated for the negotiated protocol version. SftpItem reads a name, an optional listing line
 * and an attribute block, and derives its type, listing text and convenience properties from those
 * attributes.
 */
namespace Rebex.Net
{
	using System.Security.Permissions;
	using System;
	using System.Text;
	using System.Net.Sockets;
	using System.Runtime.Serialization;
	using System.Globalization;
	[Serializable()]
	public class SftpException : Exception
	{
		/// <summary>
		/// Broad failure category, which every constructor sets either directly or through a
		/// chained or copying constructor.
		/// </summary>
		private SftpExceptionStatus _status;
		/// <summary>
		/// Stays at its default value unless the exception was built from a server status reply or
		/// copied from another SftpException.
		/// </summary>
		private SftpErrorCode _code;
		/// <summary>
		/// Only the constructor taking an explicit count and the copying constructors set this, so
		/// otherwise it stays 0.
		/// </summary>
		private long _transferred;
		public SftpExceptionStatus Status
		{
			get	{return _status;}
		}
		public SftpErrorCode Code
		{
			get	{return _code;}
		}
		public long Transferred
		{
			get	{return _transferred;}
		}
		/// <summary>
		/// Reads back the three values under the same keys that GetObjectData writes, so the key
		/// names in both methods must stay in step.
		/// </summary>
		protected SftpException (SerializationInfo info, StreamingContext context) : base (info, context)
		{
if (info == null)
{throw new ArgumentNullException("info");}
_status = (SftpExceptionStatus)info.GetValue("status", typeof(SftpExceptionStatus));
_code = (SftpErrorCode)info.GetValue("code", typeof(SftpErrorCode));
_transferred = info.GetInt64("transferred");
		}
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData (SerializationInfo info, StreamingContext context)
		{
if (info == null)
{throw new ArgumentNullException("info");}
base.GetObjectData(info, context);
info.AddValue("status", _status);
info.AddValue("code", _code);
info.AddValue("transferred", _transferred);
		}
		public SftpException () : this ("Unclassifiable SFTP error.", null, SftpExceptionStatus.UnclassifiableError)
		{
		}
		public SftpException (string message) : this (message, null, SftpExceptionStatus.UnclassifiableError)
		{
		}
		public SftpException (string message, SftpExceptionStatus status) : this (message, null, status)
		{
		}
		/// <summary>
		/// Rewraps another SftpException with the same message and copies its status, code and
		/// count, so the outer exception reports the same classification.
		/// </summary>
		internal SftpException (SftpException innerException) : base (innerException.Message, innerException)
		{
_status = innerException._status;
_code = innerException._code;
_transferred = innerException._transferred;
		}
		/// <summary>
		/// Same copying as the constructor above, but the caller supplies a new message.
		/// </summary>
		internal SftpException (SftpException innerException, string message) : base (message, innerException)
		{
_status = innerException._status;
_code = innerException._code;
_transferred = innerException._transferred;
		}
		/// <summary>
		/// Only a connect failure or a timeout keeps its meaning, and any other SSH status is
		/// reported as ConnectionClosed. The code and the count stay at their defaults.
		/// </summary>
		internal SftpException (SshException sshException) : base (sshException.Message, sshException)
		{
switch (sshException.Status)
{
case SshExceptionStatus.ConnectFailure:
{_status = SftpExceptionStatus.ConnectFailure; break;}
case SshExceptionStatus.Timeout:
{_status = SftpExceptionStatus.Timeout; break;}
default:
{_status = SftpExceptionStatus.ConnectionClosed; break;}
}
		}
		/// <summary>
		/// The chained constructor sets the status first, then this body adds the byte count.
		/// </summary>
		internal SftpException (string message, SftpException innerException, SftpExceptionStatus status, long transferred) : this (message, innerException, status)
		{
_transferred = transferred;
		}
		public SftpException (string message, Exception innerException) : this (message, innerException, SftpExceptionStatus.UnclassifiableError)
		{
		}
		public SftpException (string message, Exception innerException, SftpExceptionStatus status) : base(message, innerException)
		{
_status = status;
		}
		internal SftpException (SocketException socketException, SftpExceptionStatus status) : this (socketException.Message, socketException, status)
		{
		}
		/// <summary>
		/// Combines a fixed text for the status code with the server's message, trimming the server
		/// message's trailing periods so only one period ends the result. For example, code 2 with
		/// "File not found." gives "No such file; File not found.", and code 42 with a null message
		/// gives "Error 42.".
		/// </summary>
		private static string FormatStatusMessage (uint code, string message)
		{
string text;
switch (code)
{
case 1: {text = "End of file"; break;}
case 2: {text = "No such file"; break;}
case 3: {text = "Permission denied"; break;}
case 4: {text = "Failure"; break;}
case 5: {text = "Bad message"; break;}
case 6: {text = "No connection"; break;}
case 7: {text = "Connection lost"; break;}
case 8: {text = "Unsupported operation"; break;}
default: {text = "Error " + code.ToString(); break;}
}
if ((message == null) || (message.Length == 0))
{return text + ".";}
return string.Format(CultureInfo.InvariantCulture, "{0}; {1}.", text, message.TrimEnd('.'));
		}
		/// <summary>
		/// Codes 10 fold into 2, and codes 9 and 11 to 13 fold into 4, before the enum lookup. The
		/// range check runs before the int cast, so a value above int.MaxValue cannot wrap negative
		/// and match a defined member; it yields UnknownError, as does any undefined value.
		/// </summary>
		private static SftpErrorCode GetErrorCode (uint code)
		{
switch (code)
{
case 10: {code = 2; break;}
case 9:
case 11:
case 12:
case 13:
{code = 4; break;}
}
if ((code > int.MaxValue) || (!Enum.IsDefined(typeof(SftpErrorCode), (int)code)))
{return SftpErrorCode.UnknownError;}
return (SftpErrorCode)(int)code;
		}
		internal SftpException (wWGvS.StatusMessage response) : this (response.Code, response.Message)
		{
		}
		/// <summary>
		/// Every server status reply is classed as ProtocolError, with the numeric code kept
		/// separately in Code.
		/// </summary>
		internal SftpException (uint code, string message) : base (FormatStatusMessage (code, message))
		{
_status = SftpExceptionStatus.ProtocolError;
_code = GetErrorCode (code);
		}
	}
	[Serializable()]
	public class SftpBatchTransferException : SftpException
	{
		private SftpBatchTransferProblemType _problemType;
		private string _remotePath;
		private string _localPath;

		public string RemotePath
		{
			get{return _remotePath;}
		}
		public string LocalPath
		{
			get{return _localPath;}
		}
		public SftpBatchTransferProblemType ProblemType
		{
			get{return _problemType;}
		}
		/// <summary>
		/// Goes through the copying base constructor, so status, code and transferred count come
		/// from the inner SftpException while the message is the new one.
		/// </summary>
		internal SftpBatchTransferException (string message, SftpException innerException, SftpBatchTransferProblemType problemType, string remotePath, string localPath) : base(innerException, message)
		{
this._problemType = problemType;
this._remotePath = remotePath;
this._localPath = localPath;
		}
		/// <summary>
		/// A non-SFTP inner exception gives status UnclassifiableError.
		/// </summary>
		internal SftpBatchTransferException (string message, Exception innerException, SftpBatchTransferProblemType problemType, string remotePath, string localPath) : base(message, innerException)
		{
this._problemType = problemType;
this._remotePath = remotePath;
this._localPath = localPath;
		}
		/// <summary>
		/// Key names must match those written by this class's GetObjectData.
		/// </summary>
		protected SftpBatchTransferException (SerializationInfo info, StreamingContext context) : base (info, context)
		{
if (info == null)
{throw new ArgumentNullException("info");}
_problemType = (SftpBatchTransferProblemType)info.GetValue("problemType", typeof(SftpBatchTransferProblemType));
_remotePath = info.GetString("remotePath");
_localPath = info.GetString("localPath");
		}
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData (SerializationInfo info, StreamingContext context)
		{
if (info == null)
{throw new ArgumentNullException("info");}
base.GetObjectData(info, context);
info.AddValue("problemType", _problemType, typeof(SftpBatchTransferProblemType));
info.AddValue("remotePath", _remotePath, typeof(string));
info.AddValue("localPath", _localPath, typeof(string));
		}
	}
	[Serializable()]
	public class SftpAttributes
	{
		/// <summary>
		/// Marks which attribute groups are present. Setters OR in their flag so Write knows which
		/// fields to emit, and the reading constructor takes the flags from the packet.
		/// </summary>
		private FxpAttributeFlags _flags;
		private long _size;
		private uint _uid;
		private uint _gid;
		private string _user;
		private string _group;
		private uint _permissions;
		/// <summary>
		/// The three times are held as seconds since 1970-01-01 UTC, clamped into the uint range.
		/// </summary>
		private uint _atime;
		private uint _mtime;
		private uint _ctime;
		/// <summary>
		/// Sets the values but no flags, so Write emits none of these fields unless a setter is
		/// called afterwards.
		/// </summary>
		internal SftpAttributes (long size, uint permissions, DateTime accessed, DateTime modified, DateTime created)
		{
_size = size;
_permissions = permissions;
_atime = ToUnixTime (accessed);
_mtime = ToUnixTime (modified);
_ctime = ToUnixTime (created);
		}
		internal long Size
		{
			get
{return _size;}
			set
			{
_size = value;
_flags |= FxpAttributeFlags.SSH_FILEXFER_ATTR_SIZE;
			}
		}
		/// <summary>
		/// The stored values are unsigned, so an id above int.MaxValue reads back as negative.
		/// </summary>
		public int UserId
		{
			get	{return (int)_uid;}
		}
		public int GroupId
		{
			get	{return (int)_gid;}
		}
		public string Group
		{
			get	{return _group;}
		}
		public string User
		{
			get	{return _user;}
		}
		/// <summary>
		/// Negative ids are rejected because they are stored as uint.
		/// </summary>
		public void SetUserAndGroup (int userId, int groupId)
		{
if (userId < 0)
{throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException ("userId", userId, "Argument is out of range of valid values.");}
if (groupId < 0)
{throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException ("groupId", groupId, "Argument is out of range of valid values.");}
_uid = (uint)userId;
_gid = (uint)groupId;
_flags |= FxpAttributeFlags.SSH_FILEXFER_ATTR_UIDGID;
		}
		public void SetUserAndGroup (string user, string group)
		{
if (user == null)
{throw new ArgumentNullException("user");}
if (group == null)
{throw new ArgumentNullException("group");}
_user = user;
_group = group;
_flags |= FxpAttributeFlags.SSH_FILEXFER_ATTR_OWNERGROUP;
		}
		/// <summary>
		/// The getter keeps only the low 12 bits, dropping the file-type bits that share this word;
		/// for example, 0x81A4 reads as 0x1A4. The setter replaces the whole word, type bits
		/// included.
		/// </summary>
		public SftpPermissions Permissions
		{
			get	{return (SftpPermissions)(_permissions & 0xFFFu);}
			set
			{
_permissions = (uint)value;
_flags |= FxpAttributeFlags.SSH_FILEXFER_ATTR_PERMISSIONS;
			}
		}
		/// <summary>
		/// Raw word including the type bits, and setting it changes no flag.
		/// </summary>
		internal uint Mode
		{
			get	{return _permissions;}
			set	{_permissions = value;}
		}
		internal DateTime Accessed
		{
			get	{return FromUnixTime (_atime);}
		}
		/// <summary>
		/// Converts to UTC and requires a year from 1970 to 2099. It sets both the modify and
		/// access times to the same value under one flag.
		/// </summary>
		public DateTime Modified
		{
			get	{return FromUnixTime (_mtime);}
			set
			{
value = value.ToUniversalTime();
if (((value.Year < 1970)) || ((value.Year > 2099)))
{throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException ("value", value, "Index is out of the bounds of an array.");}
_mtime = ToUnixTime (value);
_atime = ToUnixTime (value);
_flags |= FxpAttributeFlags.SSH_FILEXFER_ATTR_ACMODTIME;
			}
		}
		public DateTime Created
		{
			get	{return FromUnixTime (_ctime);}
			set
			{
value = value.ToUniversalTime();
if (((value.Year < 1970)) || ((value.Year > 2099)))
{throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException ("value", value, "Index is out of the bounds of an array.");}
_ctime = ToUnixTime (value);
_flags |= FxpAttributeFlags.SSH_FILEXFER_ATTR_CREATETIME;
			}
		}
		/// <summary>
		/// Adds whole days, then the remaining seconds, to the epoch, and converts the result to
		/// local time; the epoch value has unspecified kind, so ToLocalTime treats it as UTC. For
		/// example, 86461 gives the epoch plus 1 day and 61 seconds.
		/// </summary>
		private static DateTime FromUnixTime (uint seconds)
		{
return new DateTime (1970, 1, 1).AddDays (seconds / 86400).AddSeconds (seconds % 86400).ToLocalTime();
		}
		/// <summary>
		/// Years before 1970 are tested on the value as given and return 0. Otherwise the elapsed
		/// seconds are clamped to 0..uint.MaxValue, and the cast drops any fraction.
		/// </summary>
		private static uint ToUnixTime (DateTime time)
		{
if (time.Year < 1970)
{return 0;}
return (uint)Math.Max (0, Math.Min ((time.ToUniversalTime() - new DateTime (1970, 1, 1)).TotalSeconds, (double)uint.MaxValue));
		}
		/// <summary>
		/// With no type bits, the mode is marked as a regular file; without this, Write would send
		/// an unknown file type on version 4 and later.
		/// </summary>
		internal void AdjustForServer (SftpServerBrand serverType)
		{
if ((_permissions & 0xF000u) == 0)
{_permissions |= 0x8000u;}
// For these two brands, each time is shifted by the current local UTC offset minus the offset in
// effect at that time. For example, +2h now and +1h at the timestamp adds 3600 seconds.
if ((serverType == (SftpServerBrand.WeOnlyDo1)) || (serverType == (SftpServerBrand.WeOnlyDo2)))
{
DateTime time = Modified;
DateTime now = DateTime.Now;
TimeSpan offset = now - now.ToUniversalTime() - (time - time.ToUniversalTime());
// The arithmetic is done in long so a negative offset can be added before narrowing back to uint.
_mtime = (uint)((long)_mtime + (long)offset.TotalSeconds);
time = Accessed;
now = DateTime.Now;
offset = now - now.ToUniversalTime() - (time - time.ToUniversalTime());
_atime = (uint)((long)_atime + (long)offset.TotalSeconds);
}
		}
		/// <summary>
		/// Translates a local copy of the flags for the protocol version, so the stored flags are
		/// left unchanged. Fields are written in the order flags, type byte on version 4 and later,
		/// size, owner, permissions, then times, and each is written only if its flag survived
		/// translation.
		/// </summary>
		internal void Write (wWGvS.PacketStream writer, wWGvS.VersionMessage session)
		{
int version = session.Version;
FxpAttributeFlags flags = _flags;
if (version >= 4)
{
if ((flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_ACMODTIME) != 0)
{
flags &= ~FxpAttributeFlags.SSH_FILEXFER_ATTR_ACMODTIME;
flags |= FxpAttributeFlags.SSH_FILEXFER_ATTR_MODIFYTIME;

// Some WS_FTPdoes not accept atime (called acmodtime in v4/v5), resolve this
// by just turning atime off.
if (session.Brand != SftpServerBrand.WsFtp)
{flags |= FxpAttributeFlags.SSH_FILEXFER_ATTR_ACMODTIME;}
}
if ((flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_UIDGID) != 0)
{
// Rewrite UIDGID as OWNERGROUP
flags &= ~FxpAttributeFlags.SSH_FILEXFER_ATTR_UIDGID;
flags |= FxpAttributeFlags.SSH_FILEXFER_ATTR_OWNERGROUP;
}
}
else // v3 or older
{
// Turn off attributes that are not supported in this version
flags &= ~FxpAttributeFlags.SSH_FILEXFER_ATTR_CREATETIME;
}
wWGvS.SftpMessage.Write (writer, (uint)flags & 0xBFu);
if (version >= 4)
{
FileSystemModel.SftpFileType fileType;
// The type byte comes from the mode's type bits, and any type other than file, directory or
// symlink is sent as unknown.
switch ((SftpItemType)(_permissions & 0xF000u))
{
case SftpItemType.RegularFile: {fileType = FileSystemModel.SftpFileType.SSH_FILEXFER_TYPE_REGULAR; break;}
case SftpItemType.Directory: {fileType = FileSystemModel.SftpFileType.SSH_FILEXFER_TYPE_DIRECTORY; break;}
case SftpItemType.Symlink: {fileType = FileSystemModel.SftpFileType.SSH_FILEXFER_TYPE_SYMLINK; break;}
default: {fileType = FileSystemModel.SftpFileType.SSH_FILEXFER_TYPE_UNKNOWN; break;}
}
wWGvS.SftpMessage.Write (writer, (byte)fileType);
}
if ((flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_SIZE) != 0)
{wWGvS.SftpMessage.Write (writer, _size);}
if (version >= 4)
{
if ((flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_OWNERGROUP) != 0)
{
// When only numeric ids were set, UIDGID has been rewritten to OWNERGROUP above, so the ids go out
// as decimal strings; for example, uid 1000 is sent as "1000".
if (_user != null)
{wWGvS.SftpMessage.Write (writer, _user);}
else
{wWGvS.SftpMessage.Write (writer, _uid.ToString());}
if (_group != null)
{wWGvS.SftpMessage.Write (writer, _group);}
else
{wWGvS.SftpMessage.Write (writer, _gid.ToString());}
}
}
else
{
if ((flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_UIDGID) != 0)
{
wWGvS.SftpMessage.Write (writer, _uid);
wWGvS.SftpMessage.Write (writer, _gid);
}
}
if ((flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_PERMISSIONS) != 0)
{wWGvS.SftpMessage.Write (writer, _permissions);}
if (version >= 4)
{
// Version 4 and later writes 64-bit times in the order access, create, modify. Version 3 writes
// 32-bit access then modify times, and its creation flag was cleared earlier.
if ((flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_ACMODTIME) != 0)
{wWGvS.SftpMessage.Write (writer, (long)_atime);}
if ((flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_CREATETIME) != 0)
{wWGvS.SftpMessage.Write (writer, (long)_ctime);}
if ((flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_MODIFYTIME) != 0)
{wWGvS.SftpMessage.Write (writer, (long)_mtime);}
}
else
{
if ((flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_ACMODTIME) != 0)
{
wWGvS.SftpMessage.Write (writer, _atime);
wWGvS.SftpMessage.Write (writer, _mtime);
}
}
		}
		public SftpAttributes ()
		{
		}
		/// <summary>
		/// Fields must be read in the same order Write emits them, because each read advances the
		/// reader.
		/// </summary>
		internal SftpAttributes (wWGvS.PacketReader reader, int version)
		{
// Get flags
uint rawFlags = reader.ReadUInt32();
_flags = (FxpAttributeFlags)(rawFlags & 0x800001FFu);
if (version >= 4)
{
// The type byte sets the type bits plus owner read/write (0x180), and a directory also gets owner
// execute (0x40). An unlisted type adds only the read/write bits.
FileSystemModel.SftpFileType fileType = (FileSystemModel.SftpFileType)reader.ReadByte();
switch (fileType)
{
case FileSystemModel.SftpFileType.SSH_FILEXFER_TYPE_REGULAR: {_permissions = 0x8000u; break;}
case FileSystemModel.SftpFileType.SSH_FILEXFER_TYPE_DIRECTORY: {_permissions = 0x4040u; break;}
case FileSystemModel.SftpFileType.SSH_FILEXFER_TYPE_SYMLINK: {_permissions = 0xA000u; break;}
}
_permissions |= 0x180u;
}
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_SIZE) != 0)
{_size = reader.ReadInt64();}
if (version >= 4)
{
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_OWNERGROUP) != 0)
{
_user = reader.ReadString();
_group = reader.ReadString();
}
}
else
{
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_UIDGID) != 0)
{
_uid = reader.ReadUInt32();
_gid = reader.ReadUInt32();
}
}
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_PERMISSIONS) != 0)
{
uint mode = reader.ReadUInt32();
// A permissions word with no type bits is ORed onto the type bits taken from the type byte, while
// one with type bits replaces the whole word.
if ((mode & 0xF000u) == 0)
{_permissions |= mode;}
else
{_permissions = mode;}
}
if (version >= 4)
{
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_ACMODTIME) != 0)
{
long accessed = reader.ReadInt64();
// The 64-bit time is clamped into the uint range before narrowing. The subsecond value that may
// follow is read only to skip it.
_atime = (uint)Math.Max (0L, Math.Min (0xffffffff, accessed));
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_SUBSECOND_TIMES) != 0)
{reader.ReadUInt32();}
}
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_CREATETIME) != 0)
{
long created = reader.ReadInt64();
_ctime = (uint)Math.Max (0L, Math.Min (0xffffffff, created));
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_SUBSECOND_TIMES) != 0)
{reader.ReadUInt32();}
}
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_MODIFYTIME) != 0)
{
long modified = reader.ReadInt64();
_mtime = (uint)Math.Max (0L, Math.Min (0xffffffff, modified));
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_SUBSECOND_TIMES) != 0)
{reader.ReadUInt32();}
}
}
else
{
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_ACMODTIME) != 0)
{
_atime = reader.ReadUInt32();
_mtime = reader.ReadUInt32();
}
}
// ACL data and extended name/value pairs are read and discarded only to move the reader past them.
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_ACL) != 0)
{
reader.ReadBlock();
}
if ((_flags & FxpAttributeFlags.SSH_FILEXFER_ATTR_EXTENDED) != 0)
{
uint count = reader.ReadUInt32();
for (int i = 0; i < count; i++)
{
reader.ReadBlock();
reader.ReadBlock();
}
}
		}
	}
	[Serializable()]
	public class SftpItem
	{
		private string _filename;
		private string _longname;
		private SftpAttributes _attrs;
		/// <summary>
		/// Returns the server-supplied listing line if one was read; otherwise it builds one
		/// against the current time.
		/// </summary>
		internal string LongName
		{
			get
			{
if (_longname != null)
{return _longname;}
return FormatLongName (DateTime.Now);
			}
		}
		/// <summary>
		/// Builds an ls -l style line from a fixed permission string for the type, the user and
		/// group padded to 8 characters (or placeholders when null), the size right-aligned to 9
		/// characters (1234 becomes "     1234"), then the date and the name. The date shows the
		/// year when it falls in a different year from now or more than a day in the future, and
		/// shows the time otherwise.
		/// </summary>
		internal string FormatLongName (DateTime now)
		{
if (_longname != null)
{return _longname;}
StringBuilder builder = new StringBuilder();
switch (Type)
{
case SftpItemType.Directory: {builder.Append ("drwx------   2 "); break;}
case SftpItemType.Symlink: {builder.Append ("lrwx------   1 "); break;}
case SftpItemType.RegularFile: {builder.Append ("-rw-------   1 "); break;}
case SftpItemType.BlockDevice: {builder.Append ("b---------   1 "); break;}
default: {builder.Append ("----------   1 "); break;}
}
if (User != null)
{builder.Append (User.PadRight (8));}
else
{builder.Append ("no-user ");}
builder.Append (' ');
if (Group != null)
{builder.Append (Group.PadRight (8));}
else
{builder.Append ("no-group");}
builder.Append (' ');
builder.Append (Size.ToString (CultureInfo.InvariantCulture).PadLeft (9));
builder.Append (' ');
DateTime modified = Modified;
if ((now.Year != modified.Year) || (modified > now.AddDays (1)))
{builder.AppendFormat (CultureInfo.InvariantCulture, "{0:MMM dd  yyyy} ", modified);}
else
{builder.AppendFormat (CultureInfo.InvariantCulture, "{0:MMM dd HH:mm} ", modified);}
builder.Append (_filename);
return builder.ToString();
		}
		public string Name
		{
			get	{return _filename;}
		}
		public long Size
		{
			get	{return _attrs.Size;}
		}
		public int UserId
		{
			get	{return _attrs.UserId;}
		}
		public int GroupId
		{
			get	{return _attrs.GroupId;}
		}
		public string User
		{
			get	{return _attrs.User;}
		}
		public string Group
		{
			get	{return _attrs.Group;}
		}
		public SftpPermissions Permissions
		{
			get	{return _attrs.Permissions;}
		}
		public DateTime Accessed
		{
			get	{return _attrs.Accessed;}
		}
		public DateTime Modified
		{
			get	{return _attrs.Modified;}
		}
		public DateTime Created
		{
			get	{return _attrs.Created;}
		}
		/// <summary>
		/// Maps the type bits of the mode, and any other value, including zero, gives Unknown.
		/// </summary>
		public SftpItemType Type
		{
			get
			{
switch (_attrs.Mode & 0xF000u)
{
case 0x2000u: {return SftpItemType.CharacterDevice;}
case 0x4000u: {return SftpItemType.Directory;}
case 0x6000u: {return SftpItemType.BlockDevice;}
case 0x8000u: {return SftpItemType.RegularFile;}
case 0xA000u: {return SftpItemType.Symlink;}
case 0xC000u: {return SftpItemType.Socket;}
}
return SftpItemType.Unknown;
			}
		}
		internal void AdjustForServer (SftpServerBrand serverType)
		{
_attrs.AdjustForServer (serverType);
		}
		/// <summary>
		/// These three tests use the same type-bit comparison as Type.
		/// </summary>
		public bool IsDirectory
		{
			get	{return (_attrs.Mode & 0xF000u) == 0x4000u;}
		}
		public bool IsFile
		{
			get	{return (_attrs.Mode & 0xF000u) == 0x8000u;}
		}
		public bool IsSymlink
		{
			get	{return (_attrs.Mode & 0xF000u) == 0xA000u;}
		}
		/// <summary>
		/// The length prefix counts characters rather than bytes, so the bytes are found by walking
		/// UTF-8 lead bytes in the raw buffer. For example, "aéb" has count 3 and sequence lengths
		/// 1, 2 and 1, so 4 bytes are read. Only lead bytes are examined; continuation bytes are
		/// not checked.
		/// </summary>
		private static string ReadWsFtpLongName (wWGvS.PacketReader reader)
		{
uint charCount = reader.ReadUInt32();
byte[] buffer = reader.GetBuffer ();
// Captured after the count was consumed, so the scan starts at the first character byte.
int offset = reader.Offset;
int remaining = reader.Remaining;
if (charCount > 65535)
{throw new InvalidOperationException ("Data too long.");}
// Each character takes at least one byte, so fewer bytes than characters can fail early.
if (remaining < charCount)
{throw new InvalidOperationException ("Not enough data.");}
for (int i = 0; i < charCount; i++)
{
int sequenceLength = 0;
byte lead = buffer [offset];
if (lead < (byte)127)
{sequenceLength = 1;}
else if ((lead >= (byte)194) && (lead <= (byte)223))
{sequenceLength = 2;}
else if ((lead >= 224) && (lead <= (byte)239))
{sequenceLength = 3;}
else if ((lead >= (byte)240) && (lead <= (byte)244))
{sequenceLength = 4;}
if ((sequenceLength == 0) || (remaining < sequenceLength))
{throw new InvalidOperationException ("Unable to apply workaround for WS_FTP SFTPv3 bug.");}
offset += sequenceLength;
remaining -= sequenceLength;
}
// The scan has not moved the reader, so ReadBytes consumes exactly the bytes that were walked.
int byteCount = offset - reader.Offset;
byte[] data = reader.ReadBytes (byteCount);
return Encoding.UTF8.GetString (data, 0, data.Length);
		}
		/// <summary>
		/// Reads the filename, then the listing line only for versions before 4, then the attribute
		/// block.
		/// </summary>
		internal SftpItem (wWGvS.PacketReader reader, int version, bool wsFtpWorkaround)
		{
_filename = reader.ReadString();

if (version < 4)
{
if (!wsFtpWorkaround)
{_longname = reader.ReadString();}
else
{
// Buggy WS_FTP undoes UTF encoding on longname, which breaks global Unicode support.
// The workaround reads the length in characters instead of bytes.
//
// Fortunately in SFTPv3 the name have to be US-ASCII or UTF8, so they did not do
// the same for filename and there is not need to do the workaround.
_longname = ReadWsFtpLongName (reader);
				}
			}
			_attrs = new SftpAttributes (reader, version);
		}
		internal SftpItem ()
		{
		}
		/// <summary>
		/// Stores the given attributes object itself, so later changes to it show through this
		/// item.
		/// </summary>
		internal SftpItem (string filename, SftpAttributes attrs)
		{
this._filename = filename;
this._attrs = attrs;
		}
		/// <summary>
		/// A creation time of DateTime.MinValue passes the check below, and ToUnixTime turns year 1
		/// into 0, which is the epoch.
		/// </summary>
		public SftpItem (string filename, long size, SftpItemType type, DateTime accessed, DateTime modified) : this(filename, size, type, accessed, modified, DateTime.MinValue)
		{
		}
		public SftpItem (string filename, long size, SftpItemType type, DateTime accessed, DateTime modified, DateTime created)
		{
if (filename == null)
{throw new ArgumentNullException("filename");}
if (filename.Length == 0)
{throw new ArgumentException("String cannot have zero length.", "filename");}
if (size < 0)
{throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException ("size", size, "Argument is out of range of valid values.");}
if (!Enum.IsDefined (typeof(SftpItemType), type))
{throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException ("type", type, "Argument is out of range of valid values.");}
if (((accessed.Year < 1970)) || ((accessed.Year > 2099)))
{throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException ("accessed", accessed, "Index is out of the bounds of an array.");}
if (((modified.Year < 1970)) || ((modified.Year > 2099)))
{throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException ("modified", modified, "Index is out of the bounds of an array.");}
// DateTime.MinValue means something's missing on API level. We have to replace
// it by something usable.
if ((created.Year > 1) && ((created.Year < 1970) || (created.Year > 2099)))
{throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException ("created", created, "Index is out of the bounds of an array.");}
_filename = filename;
// 511 sets every read, write and execute bit, and the type's numeric value is ORed onto it as the
// type part of the mode.
uint mode = 511u | (uint)type;
_attrs = new SftpAttributes (size, mode, accessed, modified, created);
		}
		/// <summary>
		/// Returns only the name, with no attributes.
		/// </summary>
		public override string ToString ()
		{
return _filename;
		}
	}
	}
