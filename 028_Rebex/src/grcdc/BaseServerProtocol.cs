/*
 * Serves an SFTP subsystem: each incoming packet goes through eiyji, which dispatches to a Process
 * method that reads its fields, resolves client paths under rootPath, calls the phvhi file system
 * and answers with a status, handle, data or attribute packet. Open files and directories live in
 * a shared handle table: AddHandle, GetHandle and jrdlo guard it with a lock and the closing flag.
 * Nothing but ProcessInit is accepted until it sets a nonzero version, and that version then
 * decides field layouts, status codes and extensions. Replies are built in pooled buffers and sent
 * without waiting by SendPacket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
using StringTable = global::cf;
namespace grcdc
{
internal class gqzfd : ebftr
{
/// <summary>
/// Carries a message meant for the client; eiyji catches it, logs it and sends it back as a failure
/// status.
/// </summary>
private class RequestException : Exception
{
public RequestException(string message) : base(message) {}
}

// ------------------------------------------------------------
private class HandleInfo
{
public readonly int Index;
public readonly bool IsFile;
public readonly string Path;
public readonly vljbo Item;
public readonly bool Append;
public readonly bool TextMode;
/// <summary>
/// Offset the server believes the underlying item is at; -1 means unknown, and since ReadOffset
/// never lets a negative offset through, the next read or write always seeks.
/// </summary>
public long Position;

public HandleInfo(int index, bool isFile, string path, vljbo item, bool append, bool textMode)
{
// Path and item are required, because stat by handle reads Path and close and attribute calls use
// Item.
if (path == null)
throw new ArgumentNullException(StringTable.cu(30590));

if (item == null)
throw new ArgumentNullException(StringTable.cu(30585));

Index = index;
IsFile = isFile;
Path = path;
Item = item;
Append = append;
TextMode = textMode;
}
}

// ------------------------------------------------------------
private const int MaxReadSize = (64 * 1024);
/// <summary>
/// 512 KiB; GetMaxPacketSize logs any configured packet size that differs from this.
/// </summary>
public const int cajpw = (1024 * 512);
private const string FsyncExtensionName = "fsync@openssh.com";
private const string CheckFileExtensionName = "check-file";
private const string CheckFileNameExtensionName = "check-file-name";
private const string CheckFileHandleExtensionName = "check-file-handle";
private const uint RenameOverwriteFlag = 1;
private const uint RenameNativeFlag = 4;
/// <summary>
/// Every bit except RenameOverwriteFlag and RenameNativeFlag, so bit 0x2 also counts as
/// unsupported.
/// </summary>
private const uint RenameUnsupportedFlags = 0xFFFFFFFA;

/// <summary>
/// AceReadData | AceWriteData, the only access bits ProcessOpen accepts from version 5 and later
/// clients.
/// </summary>
private const int SupportedAccessMask = 3;
private const int AceReadData = 1;
private const int AceWriteData = 2;
private const int AceAppendData = 4;
private const int AceReadAttributes = 128;
private const int AceWriteAttributes = 256;
private const int AccessDispositionMask = 0x07;
private const int AppendDataFlag = 0x08;
private const int AppendDataAtomicFlag = 0x10;
private const int TextModeFlag = 0x20;
private const int BlockReadFlag = 0x40;
private const int BlockWriteFlag = 0x80;
private const int BlockDeleteFlag = 0x100;
/// <summary>
/// 0x2F, which is AccessDispositionMask | AppendDataFlag | TextModeFlag; it is advertised to
/// version 5 clients.
/// </summary>
private const int SupportedOpenFlags = 47;

private readonly zpdqu dataPacketPool;
private readonly zpdqu smallPacketPool;
private readonly string rootPath;
private readonly bool normalizePaths;
private readonly int maxVersion;
private readonly uint basePermissions;
private readonly uint writePermissions;
private readonly uint directoryPermissions;
private readonly scnxi errorLogLevel;
private readonly phvhi fileSystem;
private readonly emfit pathHandler;
private readonly mpmla server;

private pgsvb session;
private bool clientNameMatches;
private int version;
private System.Text.Encoding encoding;
/// <summary>
/// Slot index is the handle sent to the client; closed slots hold null and are reused by AddHandle.
/// </summary>
private readonly List<HandleInfo> handles;
/// <summary>
/// Set once by jrdlo; after that AddHandle refuses new handles and GetHandle rejects every request.
/// </summary>
private bool closing;

/*
* Initializes the instance.
*/
public gqzfd(mpmla owner, phvhi provider)
: base(StringTable.cu(29306), GetMaxPacketSize(owner), owner)
{
// Each buffer has room for the 13-byte SSH_FXP_DATA header plus one maximum read, so ProcessRead
// can fill it in place.
dataPacketPool = new zpdqu(MaxReadSize + 13, 16);
smallPacketPool = new zpdqu(256, 16);
handles = new List<HandleInfo>();

server = owner;
encoding = owner.ahhlu();
rootPath = owner.qgyek();
normalizePaths = owner.zsjxz;
maxVersion = owner.kwelk;
basePermissions = (uint)owner.wtikr;
writePermissions = (uint)owner.bayli;
directoryPermissions = (uint)owner.anreg;
errorLogLevel = owner.dhygj;

fileSystem = provider;
pathHandler = fileSystem.knpxa();
}

/// <summary>
/// Static because it must run before the base constructor gets the packet size.
/// </summary>
private static int GetMaxPacketSize(mpmla owner)
{
int packetSize = owner.aabrx;
if (packetSize != cajpw)
owner.yadxg(scnxi.wocbr, StringTable.cu(29189), packetSize);

return packetSize;
}

protected override void clmyu(pgsvb channel)
{
session = channel;
// The result only feeds uqgqx.trvel when long names are built for versions below 4.
clientNameMatches = channel.gjxry.StartsWith(StringTable.cu(31043));
}
protected override void klogr(Exception error)
{
server.tnhzv(session, error);
}

// Called when the connection is about to close to close all open handles.
protected override void jrdlo()
{
try
{
// The table is copied and emptied under the lock, and items are closed outside it so slow closes
// don't block other threads.
HandleInfo[] openHandles;
lock (handles)
{
closing = true;
openHandles = handles.ToArray();
handles.Clear();
}

foreach (HandleInfo info in openHandles)
{
if (info == null)
continue;

CloseItem(info.Item);
}
}
catch (Exception ex)
{
server.yadxg(scnxi.ufopj, StringTable.cu(29212), ex);
}
}

private void CloseItem(vljbo item)
{
try
{
// Errors are reported and logged rather than rethrown, so one failing item never stops the rest of
// the shutdown loop.
item.nenit(false);
}
catch (Exception ex)
{
klogr(ex);
server.yadxg(scnxi.ufopj, StringTable.cu(29633), ex);
}
}

private string ResolvePath(string path)
{
// An empty client path stands for the root itself.
if (path.Length == 0)
return rootPath;

try
{
return pathHandler.byels(rootPath, path);
}
catch (ArgumentException)
{
// Paths rejected by the path handler become a plain failure status, not an unexpected exception.
throw new RequestException(StringTable.cu(31479));
}
}

private HandleInfo AddHandle(bool isFile, string path, vljbo item, bool append, bool textMode)
{
lock (handles)
{
if (!closing)
{
// Reuses the lowest free slot first; for example, with slots [A, null, C] the new handle gets
// index 1.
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

var info = new HandleInfo(index, isFile, path, item, append, textMode);
handles[index] = info;
return info;
}
}
// Reached only after closing is set; the new item is closed at once so it can't leak past
// connection shutdown.
CloseItem(item);
throw new RequestException(StringTable.cu(29685));
}
private HandleInfo GetHandle(zrlhz packet, int id, bool remove = false)
{
// A handle is always a 4-byte string holding the slot index, so any other length is rejected
// before the index is read.
if (packet.zpqvq() != 4)
{
SendStatus(id, livtw.cygbc, StringTable.cu(29590));
return null;
}
int index = packet.zpqvq();

lock (handles)
{
if (closing)
throw new RequestException(StringTable.cu(29685));

if (index >= 0 && index < handles.Count)
{
var info = handles[index];
if (info != null)
{
// Close removes the slot under the lock, so a second close with the same handle gets a failure
// status.
if (remove)
handles[index] = null;

return info;
}
}
}
SendStatus(id, livtw.cygbc, StringTable.cu(29590));
return null;
}

private iozbx GetDirectoryHandle(zrlhz packet, int id)
{
var info = GetHandle(packet, id);
if (info == null)
return null;

var directory = info.Item as iozbx;
if (directory == null)
SendStatus(id, livtw.cygbc, StringTable.cu(29606));

return directory;
}
private HandleInfo GetFileHandle(zrlhz packet, int id)
{
var info = GetHandle(packet, id);
if (info == null)
return null;

if (!(info.Item is bdyit))
{
SendStatus(id, livtw.cygbc, StringTable.cu(29630));
return null;
}

return info;
}

private long ReadOffset(zrlhz packet, int id)
{
long offset = packet.djeuu();
// A value that does not fit a signed long comes back negative; the status is sent here and callers
// just return on -1.
if (offset < 0)
{
SendStatus(id, livtw.cygbc, StringTable.cu(29515)
+ long.MaxValue
+ StringTable.cu(29542));
return -1;
}
return offset;
}

private ggjhx CreateAttributes(btvtd item)
{
anyze flags = anyze.estsr | anyze.bbekz;
if (version >= 4)
flags |= anyze.sxewf | anyze.nirfq | anyze.zviyr;
else
flags |= anyze.sxewf;

// Write permissions are added only when the item lacks the ijnbq.wdcbf flag.
uint permissions = (item.wauvs & ijnbq.wdcbf) == 0
? writePermissions
: 0;
xxdyd type;

switch (item.ivqvg)
{
case ItemType.Directory:

permissions |= 0x4000; // S_IFDIR
permissions |= directoryPermissions;
type = xxdyd.whiyc;
break;

case ItemType.File:

permissions |= 0x8000; // S_IFREG
permissions |= basePermissions;
type = xxdyd.mnyvo;
break;

case ItemType.Symlink:

permissions = 0xA000; // S_IFLNK
permissions |= basePermissions;
type = xxdyd.cnoeu;
break;

default:

permissions = 0;
permissions |= basePermissions;
type = xxdyd.oxaee;
break;
}

return new ggjhx(version,
flags,
item.crktl,
0,
0,
null,
null,
permissions,
type,
item.edaxc,
item.hojkr,
item.grdaq);
}

private zegxd CreateEntry(btvtd item, DateTime now)
{
string longName = null;
// Long names exist only in the version 0..3 listing format; newer versions send only the short
// name and attributes.
if (version < 4)
longName = uqgqx.trvel(item, now, clientNameMatches, server, 1);

return new zegxd(item.evgep, longName, CreateAttributes(item));
}

private static btvtd ToItemInfo(ggjhx attributes)
{
DateTime? accessTime = null;
DateTime? createTime = null;
DateTime? modifyTime = null;
long? size = null;
ItemType? type = null;

if (attributes.meqme < 4)
{
// versions 0..3

if ((attributes.hwsky & anyze.sxewf) != 0)
{
accessTime = attributes.igakr;
modifyTime = attributes.neadc;
}
}
else
{
// version 4
if ((attributes.hwsky & anyze.sxewf) != 0)
accessTime = attributes.igakr;

if ((attributes.hwsky & anyze.nirfq) != 0)
createTime = attributes.lwytr;

if ((attributes.hwsky & anyze.zviyr) != 0)
modifyTime = attributes.neadc;
}

if ((attributes.hwsky & anyze.estsr) != 0)
size = attributes.bokfp;

// Only times and size come from the client; type, the flag field and the name are always left
// null.
return new btvtd(
type,
(ijnbq?)null,
(string)null,
size,
createTime,
modifyTime,
accessTime);
}

private static xjbtw GetOpenAction(qjkug flags)
{
// Without bit 0x08, ivkdv or vldbj yields snvns, which ProcessOpen rejects as a bad action;
// otherwise pafjk.
if (((uint)flags & 0x08) == 0)
{
if ((flags & qjkug.ivkdv) != 0)
return xjbtw.snvns;

if ((flags & qjkug.vldbj) != 0)
return xjbtw.snvns;

return xjbtw.pafjk;
}

if (((uint)flags & 0x20) != 0)
return xjbtw.gyebj;

if ((flags & qjkug.vldbj) != 0)
return xjbtw.uikif;

return xjbtw.raugq;
}

private static chmbc GetOpenAccess(qjkug flags)
{
var access = chmbc.vegsm;
// Bit 0x01 adds read access; an empty result is rejected by ProcessOpen.
if (((uint)flags & 0x01) != 0)
access |= chmbc.ausbl;

if ((flags & qjkug.rcjui) != 0)
access |= chmbc.olhkd;

return access;
}

protected override bool eiyji(zrlhz packet)
{
var type = (jsahf)packet.hgicj(); // type

// Zero means ProcessInit hasn't run; any other first packet returns false. ProcessInit always sets
// at least 1, so a later init falls to the default branch.
if (version == 0)
{
// not initialized => only init is expected
if (type != jsahf.mmkqy)
return false;

ProcessInit(packet);
return true;
}

var id = packet.zpqvq(); // id

// process
try
{
// Each handler sends its own reply; handlers that fail throw, and the catch blocks below turn the
// exception into a status for the same id.
switch (type)
{
case jsahf.ekqsi: ProcessOpen(packet, id); break; // open
case jsahf.tmfpn: ProcessClose(packet, id); break; // close
case jsahf.odzxi: ProcessRead(packet, id); break; // read
case jsahf.dhrqe: ProcessWrite(packet, id); break; // write
case jsahf.hjijo:
case jsahf.yhhlz:
case jsahf.kjwml:
ProcessStat(packet, id, type); break; // attributes
case jsahf.kjlns: ProcessSetHandleAttributes(packet, id); break;
case jsahf.eaheg: ProcessOpenDir(packet, id); break; // opendir
case jsahf.sihpp: ProcessReadDir(packet, id); break; // readdir
case jsahf.putyo: // rename
// Rename exists only from version 2, and the two cases below only from version 3; older clients
// get an unsupported status.
if (version < 2)
goto default;

ProcessPathRequest(packet, id, type);
break;
case jsahf.rabur:
case jsahf.fppjg:
if (version < 3)
goto default;

ProcessPathRequest(packet, id, type);
break;
case jsahf.zopkl:
case jsahf.jzlrp:
case jsahf.ecccz:
case jsahf.rjegs:
case jsahf.wmfza:
ProcessPathRequest(packet, id, type);
break;
case jsahf.ettkd: // extended
ProcessExtended(packet, id, type);
break;
case jsahf.axtar:
default:
SendStatus(id, livtw.ubjzd, StringTable.cu(29554));
break;
}
}
catch (gwzpl ex)
{
server.yadxg(scnxi.orqiw, StringTable.cu(29451), ex.Message);
SendStatus(id, livtw.yuggv, StringTable.cu(29485));
}
catch (RequestException ex)
{
server.yadxg(scnxi.orqiw, StringTable.cu(29888), ex.Message);
SendStatus(id, livtw.cygbc, ex.Message);
}
catch (hyazq ex)
{
var message = ex.Message;
string details;

if (ex.InnerException != null)
{
message = ex.Message.TrimEnd('.');
details = StringTable.cu(29927)
+ ex.InnerException.Message.TrimEnd('\r', '\n', '.')
+ StringTable.cu(31155);
}
else
details = string.Empty;

// Takes the numeric form of the log message only when an error number is set and no error kind was
// mapped.
if (ex.hyggb != 0 && ex.ucngf == default(ijfrs))
server.yadxg(errorLogLevel, StringTable.cu(29924), message, ex.hyggb, details);
else
server.yadxg(errorLogLevel, StringTable.cu(29833), message, details);
SendError(id, ex);
}
catch (Exception ex)
{
klogr(ex);

// If even the failure status can't be sent, false goes back to the caller.
try { SendStatus(id, livtw.cygbc, StringTable.cu(31312)); }
catch { return false; }
}

return true;
}

private void ProcessExtended(zrlhz packet, int id, jsahf type)
{
var name = packet.cosdi();
if (name == StringTable.cu(29865))
imafv(packet, id);
else if (name == StringTable.cu(29767))
ProcessHashByPath(packet, id);
else if (name == StringTable.cu(29783))
ProcessHashByHandle(packet, id);
else
SendStatus(id, livtw.ubjzd, StringTable.cu(29797));
}
private void ProcessHashByHandle(zrlhz packet, int id)
{
var info = GetFileHandle(packet, id);
if (info == null)
return;

var file = (bdyit)info.Item;
ComputeFileHash(packet, id, file, info);
}
private void ProcessHashByPath(zrlhz packet, int id)
{
var path = ReadPath(packet);
path = ResolvePath(path);
var file = fileSystem.jtqfd(path, xjbtw.pafjk, chmbc.ausbl);
try
{
ComputeFileHash(packet, id, file, null);
}
finally
{
file.nenit(true);
}
}
private void ComputeFileHash(zrlhz packet, int id, bdyit file, HandleInfo info)
{
// read parameters
var algorithms = packet.cosdi();
var offset = ReadOffset(packet, id);
if (offset < 0)
return;
var length = packet.pywyy();
var blockSize = packet.aqsuu();
// Block size 0 is allowed; 1 through 255 are refused.
if (blockSize > 0 && blockSize < 256)
{
SendStatus(id, livtw.cygbc, StringTable.cu(29701));
return;
}
long position = 0;
if (info != null)
{
// Hashing by handle is refused for append and text-mode handles, whose offsets can't be matched to
// the request.
if (info.Append)
{
SendStatus(id, livtw.cygbc, StringTable.cu(29742));
return;
}
if (info.TextMode)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30161));
return;
}
position = info.Position;
}

// try to compute the hash
var algorithmName = (string)null;
Func<cnydq> createHash = null;
// Takes the first name in the comma-separated list that maps to a supported algorithm with a known
// name; e.g. "foo,sha256,md5" uses sha256 if foo is unknown.
foreach (var name in algorithms.Split(',')) //we support multiple algorithms, but don't try to guess how precedence works = always use first supported
{
var algorithm = xqvby.eecle(name);
if (algorithm != 0 && tlhek.aeayn(algorithm, true))
{
algorithmName = xqvby.pzcue(algorithm);
if (algorithmName != null)
{
createHash = new tlhek(algorithm, true).eumof;
break;
}
}
}

if (createHash == null)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30086));
return;
}

// hash
byte[] hashValue;
var hash = createHash();
try
{
if (offset != position)
{
// Seeks only when the requested offset differs from the tracked one; if the file ends before the
// offset the seek stops short and the request fails.
position = file.zvpvz(vdcis.Begin, offset);
if (info != null)
info.Position = position;

if (position != offset)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30104));
return;
}
}

try
{
hashValue = oddww.cqqnu(file, hash, length, blockSize);
}
finally
{
// Hashing moves the file pointer, so the position is marked unknown and the next read or write
// seeks.
if (info != null)
info.Position = -1;
}
}
finally
{
((IDisposable)hash).Dispose();
}

// An empty hash value is sent back as a failure status, not as an empty response.
if (hashValue.Length == 0)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30142));
return;
}

// return
var response = new nmwrz(algorithmName, hashValue);
SendResponse(id, response);
}
private void ProcessInit(zrlhz packet)
{
// version (the lower of the client's and the configured maximum)
var clientVersion = packet.zpqvq();
// Takes the lower of the client and configured versions, but at least 1; e.g. client 6 with max 4
// gives 4, and client 0 gives 1.
version = Math.Max(1, Math.Min(clientVersion, maxVersion));

// extensions
var extensions = new List<string>();
if (version > 3)
{
// From version 4 on, names always travel as UTF-8; older versions keep the configured encoding and
// announce its web name.
encoding = System.Text.Encoding.UTF8;
extensions.Add(StringTable.cu(29954));
extensions.Add(lqvle.cjzvb);
}
else
{
extensions.Add(StringTable.cu(30050));
extensions.Add(lqvle.cjzvb);
extensions.Add(StringTable.cu(30066));
extensions.Add(encoding.WebName);
}
if (pathHandler.oepfm)
{
extensions.Add(StringTable.cu(29865));
extensions.Add(StringTable.cu(31151));
}

// extension data for version 5
byte[] extensionData = null;
// Only version 5 gets this block: an unexplained 0x1BD and a zero, then the supported open flags,
// the access mask, the maximum read size and a string.
if (version == 5)
{
var data = new zrlhz();
data.yrynl(0x1BDu);
data.yrynl(0u);
data.yrynl((uint)SupportedOpenFlags);
data.yrynl((uint)SupportedAccessMask);
data.yrynl((uint)MaxReadSize);
data.ftdnt(StringTable.cu(29962));
extensionData = data.bvbbj();
}

server.yadxg(scnxi.orqiw, StringTable.cu(29983), version);

var response = new zxrko(version, extensions.ToArray(), extensionData);
// The init response carries no request id, so SendResponse gets null.
packet.lkyxi = encoding;
SendResponse(null, response);
}

private void ProcessOpenDir(zrlhz packet, int id)
{
var path = ReadPath(packet);
var fullPath = ResolvePath(path);
var directory = fileSystem.iwlju(fullPath, StringTable.cu(31984));
// Directory handles are stored with IsFile false and no append or text mode, so GetFileHandle
// refuses them.
var info = AddHandle(false, fullPath, directory, false, false);
SendHandle(id, info.Index);
}

private void ProcessOpen(zrlhz packet, int id)
{
var path = ReadPath(packet);
xjbtw action;
chmbc access;
bool append;
bool textMode;

if (version > 4)
{
// desired access and flags
access = (chmbc)packet.zpqvq();
int flags = packet.zpqvq();
append = (flags & AppendDataFlag) != 0;
textMode = (flags & TextModeFlag) != 0;

// Append-data and attribute access bits are dropped as implied; anything left beyond read and
// write data is refused.
access &= ~(chmbc)AceAppendData;
access &= ~(chmbc)(AceReadAttributes | AceWriteAttributes);
if (((int)access & ~(AceReadData | AceWriteData)) != 0)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30449)); // unsupported access
return;
}

// Disposition is 1 plus the low three bits, so the range is 1..8 and only 1..5 pass; e.g. flags
// 0x0A give disposition 3 with append on.
int disposition = 1 + (flags & AccessDispositionMask);
if (disposition < 1 || disposition > 5)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30403)); // bad action
return;
}
action = (xjbtw)disposition;

if ((flags & AppendDataAtomicFlag) != 0
&& (flags & AppendDataFlag) == 0)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30355));
return;
}
if ((flags & (BlockReadFlag | BlockWriteFlag | BlockDeleteFlag)) != 0)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30390));
return;
}
}
else
{
uint flagsValue = packet.aqsuu();
var flags = (qjkug)flagsValue;
// Version 4 and older allow only the low seven flag bits; e.g. 0x80 is refused.
if ((flagsValue & 0xFFFFFF80) != 0)
{
SendStatus(id, livtw.cygbc, StringTable.cu(29999));
return;
}

action = GetOpenAction(flags);
if (action == xjbtw.snvns)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30403));
return;
}

access = GetOpenAccess(flags);
if (access == chmbc.vegsm)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30427));
return;
}

append = (flags & qjkug.dzryw) != 0;
textMode = (flags & qjkug.pcqwu) != 0;
}

new ggjhx(packet, version);

var fullPath = ResolvePath(path);
var file = fileSystem.jtqfd(fullPath, action, access);
var info = AddHandle(true, fullPath, file, append, textMode);

SendHandle(id, info.Index);
}

private void ProcessClose(zrlhz packet, int id)
{
var info = GetHandle(packet, id, true);
if (info == null)
return;
// The slot is freed in GetHandle before the item closes, so a failed close still leaves the handle
// invalid.
info.Item.nenit(true);
SendOk(id);
}

private void ProcessRead(zrlhz packet, int id)
{
var info = GetFileHandle(packet, id);
if (info == null)
return;

var file = (bdyit)info.Item;
if (info.Append)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30284));
return;
}

var offset = ReadOffset(packet, id);
if (offset < 0)
return;

// Text-mode handles ignore the client offset and read in order; others seek only when the offset
// differs from the tracked position.
if (!info.TextMode
&& offset != info.Position)
info.Position = file.zvpvz(vdcis.Begin, offset);

// read
var length = Math.Min(packet.zpqvq(), MaxReadSize);
var response = dataPacketPool.cxoej();
response.qovyp(13 + length);

var buffer = response.tuijn();

int total = 0;
var eof = false;
// Loops because one read may return fewer bytes; a zero count ends the loop and the bytes read so
// far are still sent.
while (length > 0)
{
var count = file.drmqs(buffer, 13 + total, length);
if (count == 0)
{
eof = true;
break;
}
length -= count;
total += count;
info.Position += count;
}

// A status goes back only when nothing was read; a short read that reaches end of file returns its
// data.
if (eof && total == 0)
{
SendStatus(id, livtw.fqksj, StringTable.cu(30304));
return;
}

// write
goyjm.leocn(buffer, 0, total + 9);
buffer[4] = 103; // SSH_FXP_DATA
goyjm.leocn(buffer, 5, id);
goyjm.leocn(buffer, 9, total);
response.revbf = 13 + total;

SendPacket(response);
}

private void ProcessWrite(zrlhz packet, int id)
{
var info = GetFileHandle(packet, id);
if (info == null)
return;

var file = (bdyit)info.Item;
var offset = ReadOffset(packet, id);
if (offset < 0)
return;

// Append handles always write at the current end and ignore the client offset.
if (info.Append)
info.Position = file.zvpvz(vdcis.End, 0);
else if (!info.TextMode
&& offset != info.Position)
info.Position = file.zvpvz(vdcis.Begin, offset);

var length = packet.zpqvq();
var data = packet.tuijn();
var start = packet.bbdql;
var available = packet.revbf - start;

// Refuses a declared length larger than the bytes left in the packet, so the write never reads
// past the received data.
if (length > available)
{
SendStatus(id, livtw.yuggv, StringTable.cu(30323));
return;
}

// Writes straight from the received packet buffer from its current read position, with no extra
// copy.
file.rmild(data, start, length);
info.Position += length;

SendOk(id);
}

private void ProcessReadDir(zrlhz packet, int id)
{
var directory = GetDirectoryHandle(packet, id);
if (directory == null)
return;

// One timestamp for the whole batch, so every long name in this reply uses the same reference
// time.
var now = DateTime.Now;
var entries = new List<zegxd>();
var response = new njrpt(entries);
int size = 0;
while (true)
{
var item = directory.okqzz();
if (item == null)
break;
var entry = CreateEntry(item, now);
entries.Add(entry);
size += entry.tiecf;

// A batch ends after 65 entries or once the entries reach 16 KiB; the client keeps asking until it
// gets a status instead of entries.
if (entries.Count > 64 || size >= 16 * 1024)
break;
}

if (entries.Count == 0)
{
SendStatus(id, livtw.fqksj, StringTable.cu(30229));
return;
}

SendResponse(id, response);
}

private void ProcessPathRequest(zrlhz packet, int id, jsahf type)
{
var path = ReadPath(packet);
path = ResolvePath(path);

// Paths are resolved before the type is checked, so a bad path fails even for the two request
// kinds that are always refused.
switch (type)
{
case jsahf.rabur:
SendStatus(id, livtw.cygbc, StringTable.cu(30243));
return;
case jsahf.fppjg:
SendStatus(id, livtw.cygbc, StringTable.cu(30260));
return;
case jsahf.jzlrp:
fileSystem.jbdkr(path);
break;
case jsahf.ecccz:
var attributes = ToItemInfo(new ggjhx(packet, version));
if ((attributes.bipbn & ijnbq.elutv) != 0)
{
SendStatus(id, livtw.cygbc, StringTable.cu(30668));
return;
}
fileSystem.weyld(path);
break;
case jsahf.rjegs:
fileSystem.qqtqn(path);
break;
case jsahf.wmfza:
SendResponse(id, new njrpt(new zegxd(version, path)));
return;
case jsahf.putyo: // rename
var newPath = ReadPath(packet);
newPath = ResolvePath(newPath);

if (version >= 5)
{
var flags = packet.aqsuu(); // ui32 flags (v5+)
// When the native flag is set the flag and existing-target checks are skipped and salxh decides
// what happens.
if ((flags & RenameNativeFlag) == 0)
{
if ((flags & RenameUnsupportedFlags) != 0)
{
SendStatus(id, livtw.ubjzd, StringTable.cu(30688));
return;
}
// Without the overwrite flag, an existing target is refused with its own status before salxh is
// called.
if ((flags & RenameOverwriteFlag) == 0 && fileSystem.oenvy(newPath) != null)
{
SendStatus(id, livtw.zupvt, StringTable.cu(30599));
return;
}
}
}
fileSystem.salxh(path, newPath);
break;
case jsahf.zopkl:
var newAttributes = ToItemInfo(new ggjhx(packet, version));
fileSystem.bfztg(path, newAttributes);
break;
default:
// should never happen
SendStatus(id, livtw.cygbc, StringTable.cu(30615));
return;
}
SendOk(id);
}

private void ProcessStat(zrlhz packet, int id, jsahf type)
{
// read parameters
string path;
switch ((int)type)
{
// Types 7 and 17 stat by path; type 8 looks up the handle and stats the path stored when it was
// opened.
case 7:
case 17:
// by path
path = ReadPath(packet);
path = ResolvePath(path);
break;

case 8:
// by handle
var info = GetHandle(packet, id);
if (info == null)
return;

path = info.Path;
break;

default:
SendStatus(id, livtw.cygbc, StringTable.cu(30615));
return;
}

// Versions 4 and later send a flags field that is read but ignored.
if (version >= 4)
packet.aqsuu(); // flags (not checked)

var item = fileSystem.oenvy(path);
if (item == null)
{
SendStatus(id, livtw.jjijm, StringTable.cu(30630));
return;
}

var attributes = CreateAttributes(item);

SendResponse(id, new kawub(attributes));
}
private void ProcessSetHandleAttributes(zrlhz packet, int id)
{
var info = GetHandle(packet, id);
if (info == null)
return;

var attributes = ToItemInfo(new ggjhx(packet, version));

info.Item.auisg(attributes);
// Setting attributes may change size or position, so the next read or write seeks.
info.Position = -1;

SendOk(id);
}

public void imafv(zrlhz packet, int id)
{
var info = GetFileHandle(packet, id);
if (info == null)
return;

var file = (bdyit)info.Item;
try
{
// A NotSupportedException from heebv becomes an unsupported status; any other error takes the
// generic paths in eiyji.
file.heebv();
}
catch (NotSupportedException)
{
SendStatus(id, livtw.ubjzd, StringTable.cu(30646));
return;
}
SendOk(id);
}

private string ReadPath(zrlhz packet)
{
var path = packet.ijhdm();
server.yadxg(scnxi.wocbr, StringTable.cu(30562), path);
// Logs the raw path before uqgqx.hzqfo converts it, with normalization only when normalizePaths is
// set.
path = uqgqx.hzqfo(path, pathHandler, normalizePaths);
return path;
}
// ----------

private void SendError(int id, hyazq error)
{
livtw status;
switch (error.ucngf)
{
case ijfrs.lbnsr: status = livtw.jjijm; break;

case ijfrs.ucagf:
case ijfrs.vhkcs:
// The mapped status depends on version: some kinds fall back to older codes before version 4 or 5.
status = version < 4 ? livtw.jjijm : livtw.uvnwa;
break;

case ijfrs.katqn:
case ijfrs.mvvfy:
status = livtw.vneqs;
break;

case ijfrs.nxfpb: status = livtw.aqskk; break;
case ijfrs.enutw: status = livtw.zupvt; break;
case ijfrs.jfzta: status = version < 5 ? livtw.cygbc : livtw.lapla; break;

default:
status = livtw.cygbc;
break;
}
SendStatus(id, status, error.Message);
}
private void SendStatus(int id, livtw status, string message)
{
// This remap also covers statuses chosen by SendError.
if (version < 4 && (uint)status >= 9)
status = livtw.cygbc; // codes above 8 are not defined before version 4
SendResponse(id, new cprjt(status, message));
}
private void SendHandle(int id, int index)
{
var response = smallPacketPool.cxoej();
var buffer = response.tuijn();
// Body length is 13: type, id, a 4-byte handle length and the 4-byte index, so the packet is 17
// bytes.
goyjm.leocn(buffer, 0, 1 + 4 + 4 + 4);
buffer[4] = 102; // SSH_FXP_HANDLE
goyjm.leocn(buffer, 5, id);
goyjm.leocn(buffer, 9, 4);
goyjm.leocn(buffer, 13, index);
response.revbf = 17;

SendPacket(response);
}

// status OK
private void SendOk(int id)
{
var response = smallPacketPool.cxoej();
var buffer = response.tuijn();
// Body length 19: type, id, status 0, the two-byte message "OK" and an empty language tag, for 23
// bytes in all.
goyjm.leocn(buffer, 0, 1 + 4 + 4 + 4 + 2 + 4);
buffer[4] = 101; // SSH_FXP_STATUS
goyjm.leocn(buffer, 5, id);
goyjm.leocn(buffer, 9, 0);
goyjm.leocn(buffer, 13, 2);
buffer[17] = Convert.ToByte('O');
buffer[18] = Convert.ToByte('K');
goyjm.leocn(buffer, 19, 0);
response.revbf = 23;

SendPacket(response);
}

private void SendResponse(int? id, byhbh response)
{
var packet = dataPacketPool.cxoej();
packet.lkyxi = encoding;

var buffer = packet.tuijn();
packet.revbf = 0;
// Writes a placeholder length that is patched once the body size is known.
packet.wgjcr(0);
packet.yadad(Convert.ToByte(response.iygbq));
if (id != null)
packet.wgjcr((int)id);
response.uqrpa(packet);
var length = packet.revbf - 4;
// Only the low three bytes of the length are patched; byte 0 keeps what the placeholder wrote.
buffer[1] = Convert.ToByte((length >> 16) & 0xff);
buffer[2] = Convert.ToByte((length >> 8) & 0xff);
buffer[3] = Convert.ToByte((length >> 0) & 0xff);
length += 4;

packet.revbf = length;

SendPacket(packet);
}
private void SendPacket(zrlhz packet)
{
// Sends without waiting; the callback disposes the packet after the send ends, so the buffer must
// not be touched after this call.
uvnzu(new ArraySegment<byte>(packet.tuijn(), 0, packet.revbf),
error =>
{
try
{
packet.Dispose();

if (error != null)
{
// Errors are passed to klogr through vgorl.gualv, and any exception in the callback is swallowed.
vgorl.gualv(state => klogr(error));
}
}
catch { }
});
}
}
}
