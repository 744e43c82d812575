/*
 * Adapts a node-based virtual file system provider to a path-based file system API. Each public
 * override takes string paths, resolves them to nodes through the provider, and then lists, opens,
 * creates, deletes, copies, renames or updates attributes. Provider exceptions are turned into
 * pvqtw errors with hjvfm codes by a shared set of Throw helpers. Opened directories and files
 * come back as nested handle classes that keep the adapter as their owner. A file handle keeps a
 * NodeContent stream and stores it back on the node when it was modified and is disposed, unless
 * ghmpk turns write-back off.
 */
namespace draralor {
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Rebex.IO;
using Rebex.IO.FileSystem;



/// <summary>
/// Holds the provider and the write-back switch, and nested handles reach the provider only through
/// their owner instance of this class.
/// </summary>
internal class tooxo : uroym {


private const string IoErrorMessage = "I/O error";




/// <summary>
/// Used as the numeric code of every error built by ThrowIoError.
/// </summary>
private const int IoErrorCode = 0;



private const string SamePathsMessage = "Source path and target path should be different.";



private const string InvalidPathPartMessage = "Part of the path {0} is invalid.";



/// <summary>
/// GetCancelMessage uses this text in place of the provider's own user-cancel message.
/// </summary>
public const string crwyq = "Operation not allowed.";



/// <summary>
/// Single-bit masks tested against iazol.dcxbk, so they can be combined: for example, dcxbk 48 is
/// 16 plus 32, which selects creation and last-write time and leaves length and last-access time
/// alone.
/// </summary>
private const int LengthField = 8;
private const int CreationTimeField = 16;
private const int LastWriteTimeField = 32;
private const int LastAccessTimeField = 64;



private vnyuc provider;
/// <summary>
/// Backing field for ghmpk; false unless a caller sets it.
/// </summary>
private bool noWriteBack;
private bejcd exitingHandler;




/// <summary>
/// A null provider is rejected. Write-back starts enabled, and when the provider is also a rozqo
/// the handler from its hekul call is kept.
/// </summary>
public tooxo(vnyuc vfsProvider) {
if (vfsProvider == null) {
throw new ArgumentNullException("vfsProvider");
}

kgkmd = vfsProvider;
ghmpk = false;
rozqo vprOnExiting = vfsProvider as rozqo;
if (vprOnExiting != null) {
ExitingHandler = vprOnExiting.hekul();
}
}




public vnyuc kgkmd {
get {
return provider;
}
private set {
provider = value;
}
}




/// <summary>
/// When true, SaveDelayed, FileHandle.SaveContent and PrepareContent skip handing changed streams
/// back to the provider, so edits stay only in the handle's stream.
/// </summary>
public bool ghmpk {
get {
return noWriteBack;
}
set {
noWriteBack = value;
}
}




private bejcd ExitingHandler {
get {
return exitingHandler;
}
set {
exitingHandler = value;
}
}




/// <summary>
/// An empty pattern lists everything. The path is resolved to a node, a link is followed to its
/// target, and a target that is not a directory is reported as not found. The children are filtered
/// by name through upmen.xhsdc and wrapped in a DirectoryHandle.
/// </summary>
public override rujpp rmfxd(string p0, string p1) {
if (string.IsNullOrEmpty(p0)) {
throw new ArgumentException("path");
}

string pattern = p1;
if (string.IsNullOrEmpty(pattern)) {
pattern = "*";
}

tooxo.DirectoryHandle vfsDirectory = null;
try {
mjaeq node;
using (zhqly cache = zhqly.cijyj()) {
node = kgkmd.rqbum((dxtkw)p0);
}
if (node == null) {
ThrowNotFound();
}


// The cast happens after link resolution, so a link to a directory can be listed but a link to a
// file gives not found.
arifr directory = (node.lshrr ? ((xupth)node).nszct() : node) as arifr;
if (directory == null) {
ThrowNotFound();
}

var children = kgkmd.mrfpq<mjaeq>(directory, NodeType.Any);



IEnumerable<mjaeq> filteredChildren;
// Only the exact string "*" skips filtering; a pattern such as "*.*" still goes through
// upmen.xhsdc.
if (IsMatchAllPattern(pattern)) {
filteredChildren = children;
}
else {
filteredChildren = upmen.xhsdc<mjaeq>(children, GetNodeName, pattern);
}


vfsDirectory = new tooxo.DirectoryHandle(this, directory, filteredChildren);
return vfsDirectory;
}
catch (pvqtw) {
throw;
}
catch (MissingNodeException) {
ThrowNotFound();
}
catch (FileSystemOperationCanceledException ex) {
ThrowCanceled(ex);
}
catch (FileSystemException ex) {
throw ToFileSystemError(ex);
}
catch (Exception ex) {
ThrowIoError(ex);
}

// Each helper called in the catch clauses throws, so this line is reached only if one of them were
// to return.
return vfsDirectory;
}




/// <summary>
/// Calls the base wtyaq with the mode and access before any provider work. OpenNode then picks the
/// open strategy by mode, and PrepareContent builds the stream for the access. Both are joined in a
/// FileHandle that owns the content from then on.
/// </summary>
public override feove gjrtu(string p0, zknrx p1, gqgip p2) {
if (string.IsNullOrEmpty(p0)) {
throw new ArgumentException("path");
}

wtyaq(p1, p2);

tooxo.FileHandle vfsFile = null;
try {
tooxo.OpenResult result = OpenNode(p0, p1, p2);

vfsFile = new tooxo.FileHandle(this, result.File, p0, PrepareContent(result, p2), p2);
return vfsFile;
}
catch (pvqtw) {
throw;
}
catch (MissingNodeException) {
ThrowNotFound();
}
catch (FileSystemIsReadOnlyException ex) {
ThrowReadOnly(ex);
}
catch (FileSystemOperationCanceledException ex) {
ThrowCanceled(ex);
}
catch (FileSystemException ex) {
throw ToFileSystemError(ex);
}
catch (Exception ex) {
ThrowIoError(ex);
}

return vfsFile;
}




/// <summary>
/// Resolution of the parent and creation of the directory node run before the try block, so their
/// exceptions are not translated. Only adding the node through fvsyz is guarded.
/// </summary>
public override void xayyk(string p0) {
dxtkw path = (dxtkw)p0;

arifr parent = igtwx.eqovq(kgkmd, path);
arifr node = ((djtzj)kgkmd).trqzn(path.dsogn, parent, new rppwj());

try {
kgkmd.fvsyz((mjaeq)parent, (mjaeq)node);
}
catch (ArgumentException ex) {

// The provider reports a duplicate as an ArgumentException, matched here by a case-insensitive
// message prefix; any other ArgumentException is rethrown unchanged.
if (ex.Message.StartsWith("Node already exists.", StringComparison.OrdinalIgnoreCase)) {
ThrowAlreadyExists();
}

throw;
}
catch (FileSystemIsReadOnlyException ex) {
ThrowReadOnly(ex);
}
catch (FileSystemOperationCanceledException ex) {
ThrowCanceled(ex);
}
catch (FileSystemException ex) {
throw ToFileSystemError(ex);
}
}




/// <summary>
/// Deleting through this method a path that resolves to a directory is reported as not found by
/// EnsureNodeType.
/// </summary>
public override void umxum(string p0) {
DeleteNode(p0, NodeType.File);
}




public override void qhlle(string p0) {
DeleteNode(p0, NodeType.Directory);
}




/// <summary>
/// Returns null when the provider returns no node, but a MissingNodeException from the lookup
/// becomes a not-found error. Building the info record happens after the try block.
/// </summary>
public override iazol bjimg(string p0) {
if (string.IsNullOrEmpty(p0)) {
throw new ArgumentException("path");
}

mjaeq node = null;
try {
using (zhqly cache = zhqly.cijyj()) {
node = kgkmd.rqbum((dxtkw)p0);
}

if (node == null) {
return null;
}
}
catch (pvqtw) {
throw;
}
catch (MissingNodeException) {
ThrowNotFound();
}
catch (FileSystemOperationCanceledException ex) {
ThrowCanceled(ex);
}
catch (FileSystemException ex) {
throw ToFileSystemError(ex);
}
catch (Exception ex) {
ThrowIoError(ex);
}

return GetItemInfo(node);
}




/// <summary>
/// Times are applied before the length. Each is skipped when its bits are not set in dcxbk.
/// </summary>
public override void vamsv(string p0, iazol p1) {
if (string.IsNullOrEmpty(p0)) {
throw new ArgumentException("path");
}

try {
mjaeq node = kgkmd.rqbum((dxtkw)p0);


ApplyTimes(node, p1);

ApplyLength(node, p1);
}
catch (MissingNodeException) {
ThrowNotFound();
}
catch (FileSystemIsReadOnlyException ex) {
ThrowReadOnly(ex);
}
catch (FileSystemOperationCanceledException ex) {
ThrowCanceled(ex);
}
catch (FileSystemException ex) {
throw ToFileSystemError(ex);
}
catch (Exception ex) {
ThrowIoError(ex);
}
}




/// <summary>
/// All checks run before the try block: the two paths must differ by dxtkw equality, the target
/// must not exist, its parent must resolve to a directory, and the source must be a non-null node
/// with owbyw set. Only the copy itself has its provider errors translated.
/// </summary>
public override void lqbeu(string p0, string p1) {
if (string.IsNullOrEmpty(p0)) {
throw new ArgumentException("sourcePath");
}
if (string.IsNullOrEmpty(p1)) {
throw new ArgumentException("targetPath");
}



dxtkw source = (dxtkw)p0;
dxtkw target = (dxtkw)p1;

if (source == target) {
throw new FileSystemException(SamePathsMessage);
}



string name = target.dsogn;
dxtkw targetDirPath = target.mcnph;
if (kgkmd.nvocv(target)) {
ThrowAlreadyExists();
}
arifr targetDirNode = kgkmd.rqbum(targetDirPath) as arifr;
if (targetDirNode == null) {
throw new FileSystemException(licmh.cubxy(InvalidPathPartMessage, target.zjrsv));
}


mjaeq node = kgkmd.rqbum((dxtkw)p0);
if ((node == null) || (node.owbyw == false)) {
throw new FileSystemException(licmh.cubxy(InvalidPathPartMessage, source.zjrsv));
}

try {
CopyFile(name, targetDirNode, node);
}
catch (FileSystemIsReadOnlyException ex) {
ThrowReadOnly(ex);
}
catch (FileSystemOperationCanceledException ex) {
ThrowCanceled(ex);
}
catch (FileSystemException ex) {
throw ToFileSystemError(ex);
}
}




/// <summary>
/// The source must exist and the target must not. When the directory parts of both paths from
/// upmen.tjzye are equal ignoring case, the node is renamed in place with xpayb. Otherwise it is
/// moved under the new directory with asukq and then renamed with ljqhx.
/// </summary>
public override void rafya(string p0, string p1) {
if (string.IsNullOrEmpty(p0)) {
throw new ArgumentException("sourcePath");
}
if (string.IsNullOrEmpty(p1)) {
throw new ArgumentException("targetPath");
}

string source = p0;
string target = p1;
if (kgkmd.nvocv((dxtkw)source) == false) {
ThrowNotFound();
}
if (kgkmd.nvocv((dxtkw)target)) {
ThrowAlreadyExists();
}

string newname = upmen.sttbj(target);

string dirPath = upmen.tjzye(target);
string oldDirPath = upmen.tjzye(source);

try {

if (PathsEqual(dirPath, oldDirPath)) {
kgkmd.xpayb((dxtkw)source, newname);

}
else {
mjaeq toBeRenamed = qgkqf.lyfvb(kgkmd.rqbum((dxtkw)source));
mjaeq newParent = kgkmd.asukq(toBeRenamed, (dxtkw)dirPath);

// The rename after a move is skipped when the moved node's name already equals the new name
// ignoring case.
if (newParent.fdaag.Equals(newname, StringComparison.OrdinalIgnoreCase) == false) {
kgkmd.ljqhx(newParent, newname);
}
}
}
catch (FileSystemIsReadOnlyException ex) {
ThrowReadOnly(ex);
}
catch (FileSystemOperationCanceledException ex) {
ThrowCanceled(ex);
}
catch (FileSystemException ex) {
throw ToFileSystemError(ex);
}
}




public override yuevp xszac() {
return new yuevp('/', '/', ':', false, false, new char[0]);
}




/// <summary>
/// Creates an empty grtof node named p0 under directory p1, then reads the source content with read
/// access and stores it on the new node as read-only content. The source stream is disposed as soon
/// as qrwne returns.
/// </summary>
private void CopyFile(string p0, arifr p1, mjaeq p2) {
xnque moved = kgkmd.fvsyz((mjaeq)p1, (mjaeq)new grtof(p0, p1, null, null, null, null)) as xnque;
NodeContent movedContent = kgkmd.wmzwf(p2, NodeContentParameters.ReadAccess);
using (Stream movedStream = movedContent.GetStream()) {
kgkmd.qrwne((mjaeq)moved, NodeContent.CreateReadOnlyContent(movedStream));
}
}




/// <summary>
/// Keeps only the message under code sjpls; the original exception is not attached as an inner
/// error.
/// </summary>
private static pvqtw ToFileSystemError(FileSystemException p0) {
return new pvqtw(hjvfm.sjpls, p0.Message);
}




private void ThrowCanceled(FileSystemOperationCanceledException p0) {
string message = GetCancelMessage(p0);
throw new pvqtw(hjvfm.scstc, message);
}




/// <summary>
/// Compares ignoring case and returns crwyq only for the provider's user-cancel text; any other
/// cancel message passes through as is.
/// </summary>
private static string GetCancelMessage(FileSystemOperationCanceledException p0) {
if (p0.Message.Equals("VfsProvider operation canceled by the user.", StringComparison.OrdinalIgnoreCase) == false) {
return p0.Message;
}
else {
return crwyq;
}
}




private static void ThrowReadOnly(Exception p0) {
throw new pvqtw(hjvfm.tkkcu);
}




/// <summary>
/// Exact "*" only.
/// </summary>
private bool IsMatchAllPattern(string p0) {
return "*".Equals(p0, StringComparison.OrdinalIgnoreCase);
}




/// <summary>
/// With no content from the open step, only the three listed access modes get a fresh stream; any
/// other mode fails. Unless write-back is off, the stream is wrapped as immediate-write content and
/// the content it came from is disposed in the finally block when its stream was replaced.
/// </summary>
private NodeContent PrepareContent(tooxo.OpenResult p0, gqgip p1) {
NodeContent replaced = null;
try {
NodeContent content = p0.Content;
Stream stream;

// Only TruncateExisting supplies content here; OpenExisting and CreateFile leave it null so a
// stream is opened below.
if (content != null) {

stream = p0.Content.GetStream();
}
else {

switch (p1) {
case gqgip.jnycr:
case gqgip.gjlps:
case gqgip.abzkg:

// djfxu.ppzoy maps the access value to the provider's content parameters.
NodeContentParameters parameters = new NodeContentParameters(djfxu.ppzoy(p1));
content = kgkmd.wmzwf(p0.File, parameters);
stream = content.GetStream();
break;
default:
throw new FileSystemException(IoErrorMessage);
}
}

if (ghmpk == false) {

// Copies the current bytes into memory and rewinds to 0, so later reads and writes work on this
// copy.
if (p1 == gqgip.abzkg) {
MemoryStream memory = new MemoryStream();
stream.CopyTo(memory);
memory.Position = 0;
stream = memory;
}


// Starts from an empty memory stream instead of the node's stream.
if (p1 == gqgip.gjlps) {
stream = new MemoryStream();
}

// Marks the original content for disposal in the finally block once the new wrapper is about to
// replace it, unless the wrapper still uses its stream.
if (p1 != gqgip.jnycr) {
replaced = content;
}
content = NodeContent.CreateImmediateWriteContent(stream);
}
return content;
}
finally {
if (replaced != null) {
replaced.Dispose();
}
}
}




/// <summary>
/// Type and attributes come from the link target, while name, jpodp and times come from the node
/// itself. When the target's kgvmh holds an entry under the key below, that stored iazol has njpwn
/// set while the new record is built. The finally block clears njpwn again even if construction
/// throws.
/// </summary>
private static iazol GetItemInfo(mjaeq p0) {
mjaeq n = p0.lshrr ? ((xupth)p0).nszct() : p0;


object ugm;
iazol result = null;
try {
if (n.kgvmh.pqblb("___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__", out ugm) == true) {
result = ugm as iazol;
result.njpwn = true;
}


NodeTimeInfo timeInfo = p0.mupyk;
ItemType type = n.wzqer ? ItemType.Directory : ItemType.File;
return new iazol(type, djfxu.cazvw(n.jjawc.FileAttributes), p0.fdaag, p0.jpodp,
timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);
}
finally {
if (result != null) {
result.njpwn = false;
}
}
}




/// <summary>
/// Picks the open strategy by mode. An unknown mode gives an I/O error, and a null result gives not
/// found. Of the strategies only OpenExisting can return null, so not found comes only from the
/// xcxeu mode.
/// </summary>
private tooxo.OpenResult OpenNode(string p0, zknrx p1, gqgip p2) {
tooxo.OpenResult result = null;

switch (p1) {
case zknrx.kxmqz:
result = CreateNew(p0, p1, p2);
break;
case zknrx.koces:
result = CreateOrTruncate(p0, p1, p2);
break;
case zknrx.jtdsg:
result = Truncate(p0, p2);
break;

case zknrx.xcxeu:
result = OpenExisting(p0, p1, p2);
break;
case zknrx.renab:
result = OpenOrCreate(p0, p1, p2);
break;
default:
ThrowIoError(null);
break;
}

if (result == null) {
ThrowNotFound();
}
return result;
}




/// <summary>
/// If the path appears between the two steps, CreateNew's own existence check turns that into an
/// I/O error.
/// </summary>
private tooxo.OpenResult OpenOrCreate(string p0, zknrx p1, gqgip p2) {
tooxo.OpenResult fileResult = OpenExisting(p0, p1, p2);
if (fileResult != null) {
return fileResult;
}

return CreateNew(p0, p1, p2);
}




/// <summary>
/// Returns null when the path does not resolve. A link is followed. File is null when the resolved
/// node is not an xnque, and Content is left for PrepareContent to open.
/// </summary>
private tooxo.OpenResult OpenExisting(string p0, zknrx p1, gqgip p2) {
mjaeq node;
using (zhqly cache = zhqly.cijyj()) {
node = kgkmd.rqbum((dxtkw)p0);
}
if (node == null) {
return null;
}

if (node.lshrr) {
node = ((xupth)node).nszct();
}

xnque file = node as xnque;

tooxo.OpenResult result = new tooxo.OpenResult();
result.File = file;
result.Content = null;
return result;
}




/// <summary>
/// Unlike CreateOrTruncate, no existence check is made before truncating.
/// </summary>
private tooxo.OpenResult Truncate(string p0, gqgip p1) {
tooxo.OpenResult result = TruncateExisting(p0, p1);
return result;
}




/// <summary>
/// A missing file is created; an existing one is truncated with the requested access.
/// </summary>
private tooxo.OpenResult CreateOrTruncate(string p0, zknrx p1, gqgip p2) {
if (kgkmd.nvocv((dxtkw)p0) == false) {
return CreateFile(p0);
}

return TruncateExisting(p0, p2);
}




/// <summary>
/// For jnycr access the node's content is first replaced with NodeContent.iwztf(). Content is then
/// opened with parameters for the access and cut to length 0, and the result is stored back when
/// write-back is on. The open content is returned, so PrepareContent reuses its stream instead of
/// opening a second one.
/// </summary>
private tooxo.OpenResult TruncateExisting(string p0, gqgip p1) {
mjaeq node = kgkmd.rqbum((dxtkw)p0);
if (node.lshrr) {
node = ((xupth)node).nszct();
}

xnque file = node as xnque;
if (p1 == gqgip.jnycr) {
kgkmd.qrwne((mjaeq)file, NodeContent.iwztf());

}





NodeContent result = kgkmd.wmzwf(node, new NodeContentParameters(djfxu.ppzoy(p1)));
Stream stream = result.GetStream();

SetStreamLength(stream, 0);


SaveDelayed(node, stream);

tooxo.OpenResult result2 = new tooxo.OpenResult();
result2.Content = result;
result2.File = file;
return result2;
}




/// <summary>
/// An existing path is reported as an I/O error, not as already exists.
/// </summary>
private tooxo.OpenResult CreateNew(string p0, zknrx p1, gqgip p2) {
if (kgkmd.nvocv((dxtkw)p0) == true) {
ThrowIoError(null);
}

return CreateFile(p0);
}




/// <summary>
/// The parent is resolved through a link, and the new file node is built by the parent's ceqlv. The
/// node returned from tpbco, not the constructed one, is kept for the handle.
/// </summary>
private tooxo.OpenResult CreateFile(string p0) {
string name = upmen.sttbj(p0);

string parentPath = upmen.tjzye(p0);
mjaeq parentMeta = kgkmd.rqbum((dxtkw)parentPath);
mjaeq parent = parentMeta.lshrr ? ((xupth)parentMeta).nszct() : parentMeta;


xnque node = ((djtzj)parent.ceqlv).gunyl(name, parent as arifr, new rppwj());

node = (xnque)kgkmd.tpbco((dxtkw)parentPath, (mjaeq)node);


tooxo.OpenResult result = new tooxo.OpenResult();
result.File = node;
result.Content = null;
return result;
}




private static bool PathsEqual(string p0, string p1) {
return p0.Equals(p1, StringComparison.OrdinalIgnoreCase);
}




/// <summary>
/// Opens read-write content, changes its length, stores it back, and only then disposes the content
/// through the using block.
/// </summary>
private void ApplyLength(mjaeq p0, iazol p1) {

if (HasLengthField(p1) == false) {
return;
}

NodeContent node = kgkmd.wmzwf(p0, NodeContentParameters.ReadWriteAccess);
using (node) {
Stream fileStream = node.GetStream();

SetStreamLength(fileStream, p1.vgxqj);

SaveDelayed(p0, fileStream);
}
}




/// <summary>
/// Leaves the stream untouched when the length already matches: a 10-byte stream asked for 10 is
/// unchanged, while a request for 0 empties it.
/// </summary>
private Stream SetStreamLength(Stream p0, long p1) {
long oldSize = p0.Length;


if (p1 == oldSize) {
return p0;
}

p0.SetLength(p1);


return p0;
}




private void SaveDelayed(mjaeq p0, Stream p1) {
if (ghmpk == false) {
kgkmd.qrwne(p0, NodeContent.CreateDelayedWriteContent(p1));
}
}




/// <summary>
/// Each time is taken from p1 only when its bit is set and otherwise kept from the node. For
/// example, with dcxbk 32 only the last-write time comes from p1.vagzm. NodeTimeInfo takes
/// creation, access and write in that order.
/// </summary>
private void ApplyTimes(mjaeq p0, iazol p1) {

if (HasTimeFields(p1) == false) {
return;
}

DateTime access = (((int)p1.dcxbk & LastAccessTimeField) == LastAccessTimeField) ? p1.abdhu : p0.mupyk.LastAccessTime;
DateTime write = (((int)p1.dcxbk & LastWriteTimeField) == LastWriteTimeField) ? p1.vagzm : p0.mupyk.LastWriteTime;
DateTime creation = (((int)p1.dcxbk & CreationTimeField) == CreationTimeField) ? p1.sxkfv : p0.mupyk.CreationTime;


NodeTimeInfo timeInfo = new NodeTimeInfo(creation, access, write);
kgkmd.wiqxe(p0, timeInfo);
}




private static bool HasTimeFields(iazol p0) {
return ((int)p0.dcxbk & (CreationTimeField | LastWriteTimeField | LastAccessTimeField)) > 0;
}




private bool HasLengthField(iazol p0) {
return (((int)p0.dcxbk & LengthField) != 0);
}




private static void ThrowIoError(Exception p0) {
throw new pvqtw(hjvfm.gwwye, IoErrorCode, IoErrorMessage, p0);
}




/// <summary>
/// The type check follows a link. The emptiness check and zlays use the node as returned by rqbum,
/// not its link target.
/// </summary>
private void DeleteNode(string p0, NodeType p1) {
if (string.IsNullOrEmpty(p0)) {
throw new ArgumentException(p0);
}

try {
mjaeq node = kgkmd.rqbum((dxtkw)p0);
EnsureNodeType(node, p1);
EnsureEmptyDirectory(node);


kgkmd.zlays(node);
}
catch (pvqtw) {
throw;
}
catch (MissingNodeException) {
ThrowNotFound();
}
catch (FileSystemIsReadOnlyException ex) {
ThrowReadOnly(ex);
}
catch (FileSystemOperationCanceledException ex) {
ThrowCanceled(ex);
}
catch (FileSystemException ex) {
throw ToFileSystemError(ex);
}
catch (Exception ex) {
ThrowIoError(ex);
}
}




/// <summary>
/// Any child of a directory, whether file or subdirectory, blocks deletion with code hrhtq; files
/// pass through.
/// </summary>
private void EnsureEmptyDirectory(mjaeq p0) {
if (p0.wzqer == false) {
return;
}

if (p0.hmrtt().Any()) {
throw new pvqtw(hjvfm.hrhtq);
}
}




private void EnsureNodeType(mjaeq p0, NodeType p1) {
mjaeq node = p0.lshrr ? ((xupth)p0).nszct() : p0;

if (node.ghuit != p1) {
ThrowNotFound();
}
}




/// <summary>
/// Throws whatever uroym.kautc builds for code erbry.
/// </summary>
private static void ThrowNotFound() {
throw uroym.kautc(hjvfm.erbry);
}




private void ThrowAlreadyExists() {
throw new pvqtw(hjvfm.mhfvq);
}




private static string GetNodeName(mjaeq p0) {
return p0.fdaag;
}




/// <summary>
/// Runs DisposeCore at most once per successful disposal; the flag is set only after DisposeCore
/// returns, so if it throws a later dksav call runs it again. qbnlg applies item info only before
/// disposal.
/// </summary>
private abstract class NodeHandle : qtqiy {




private bool disposed;
private tooxo owner;
private mjaeq node;





protected abstract void DisposeCore(bool p0);




protected NodeHandle(tooxo vfsToOriginalFsAdapter, mjaeq node) {
Owner = vfsToOriginalFsAdapter;
Node = node;
disposed = false;
}
protected tooxo Owner {
get {
return owner;
}
private set {
owner = value;
}
}
protected mjaeq Node {
get {
return node;
}
private set {
node = value;
}
}
void qtqiy.dksav(bool p0) {
if (disposed == false) {
DisposeCore(p0);
disposed = true;
}
}
void qtqiy.qbnlg(iazol p0) {
EnsureNotDisposed();
SetItemInfo(p0);
}
protected void EnsureNotDisposed() {
if (disposed) {
throw new System.ObjectDisposedException(GetType().Name);
}
}



/// <summary>
/// Applies only times here. Any failure, including provider errors, becomes an I/O error.
/// </summary>
protected virtual void SetItemInfo(iazol p0) {
try {
Owner.ApplyTimes(Node, p0);
}
catch (Exception ex) {
tooxo.ThrowIoError(ex);
}
}
}


/// <summary>
/// The child infos come from a deferred LINQ query, so GetItemInfo runs for each child only as
/// wlnco advances, and its errors surface there rather than from the listing call. The "." and ".."
/// entries both carry the listed directory's own times, length 0 and no attributes.
/// </summary>
private class DirectoryHandle : tooxo.NodeHandle, rujpp, qtqiy {
private readonly IEnumerator<iazol> items;


public DirectoryHandle(tooxo owner, arifr directory, IEnumerable<mjaeq> children) : base(owner, directory) {
if (directory == null) {
throw new ArgumentNullException("directory");
}
if (children == null) {
throw new ArgumentNullException("children");
}

NodeTimeInfo timeInfo = directory.mupyk;
iazol currentDirInfo = new iazol(ItemType.Directory, default(alkdw?), ".", 0,
timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);

iazol parentDirInfo = new iazol(ItemType.Directory, default(alkdw?), "..", 0,
timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);

var childInfos = from child in children select tooxo.GetItemInfo(child);
var allInfos = ssrqg.bvazg<iazol>(ssrqg.bvazg<iazol>(childInfos, parentDirInfo), currentDirInfo);
items = allInfos.GetEnumerator();
}
iazol rujpp.wlnco() {
EnsureNotDisposed();

// Returns null once all entries have been read.
iazol result = items.MoveNext() ? items.Current : null;
return result;
}
protected override void DisposeCore(bool p0) {
items.Dispose();
}
}


/// <summary>
/// Seek, read and write work directly on Content's stream. The modified flag decides whether
/// disposal stores the content back, and flush (qvszd) is not supported.
/// </summary>
private class FileHandle : tooxo.NodeHandle, feove, qtqiy {
private readonly gqgip access;
private bool modified;
private string originalFilePath;
private NodeContent content;


public FileHandle(tooxo owner, xnque fileNode, string originalFilePath,
NodeContent content, gqgip access) : base(owner, fileNode) {
if (fileNode == null) {
throw new ArgumentNullException("fileNode");
}
if (originalFilePath == null) {
throw new ArgumentNullException("originalFilePath");
}
if (content == null) {
throw new ArgumentNullException("content");
}

OriginalFilePath = originalFilePath;
Content = content;
modified = false;
this.access = access;
}
public string OriginalFilePath {
get {
return originalFilePath;
}
private set {
originalFilePath = value;
}
}
public NodeContent Content {
get {
return content;
}
private set {
content = value;
}
}
long feove.kwicx(tpgms p0, long p1) {
try {
// djfxu.drmlc maps the tpgms origin to SeekOrigin; errors other than FileSystemException are
// wrapped with code sqklo.
SeekOrigin mode = djfxu.drmlc(p0);
return Content.GetStream().Seek(p1, mode);
}
catch (FileSystemException ex) {
throw tooxo.ToFileSystemError(ex);
}
catch (Exception ex) {
throw uroym.xaeny(hjvfm.sqklo, ex);
}
}
int feove.ikhjj(byte[] p0, int p1, int p2) {
vcxwq.tsqes(p0, p1, p2);
ypkzj.injmt(access);

try {
return Content.GetStream().Read(p0, p1, p2);
}
catch (FileSystemException ex) {
throw tooxo.ToFileSystemError(ex);
}
catch (Exception ex) {
throw uroym.xaeny(hjvfm.cnxai, ex);
}
}
void feove.bbmcl(byte[] p0, int p1, int p2) {
vcxwq.tsqes(p0, p1, p2);
ypkzj.ntvdw(access);
try {
// Marked before writing, so even a failing write causes a save on disposal.
MarkModified();
Content.GetStream().Write(p0, p1, p2);
}
catch (FileSystemIsReadOnlyException ex) {
tooxo.ThrowReadOnly(ex);
}
catch (FileSystemException ex) {
throw tooxo.ToFileSystemError(ex);
}
catch (Exception ex) {
throw uroym.xaeny(hjvfm.hgqvg, ex);
}
}
void feove.qvszd() {
throw new NotSupportedException();
}
/// <summary>
/// After the base applies times, a length change is cut into the open stream and saved at once,
/// which also clears the modified flag.
/// </summary>
protected override void SetItemInfo(iazol p0) {
base.SetItemInfo(p0);

try {
if (Owner.HasLengthField(p0) == true) {
Content.GetStream().SetLength(p0.vgxqj);
SaveContent();
}
}
catch (FileSystemException ex) {
throw tooxo.ToFileSystemError(ex);
}
catch (Exception ex) {
tooxo.ThrowIoError(ex);
}
}
/// <summary>
/// bmcqn gets the negation of p0. Saving happens before Content.Dispose so the stream is still open
/// when written back.
/// </summary>
protected override void DisposeCore(bool p0) {
try {
NodeContent current = Content;
current.bmcqn(p0 == false);
if (modified) {
SaveContent();
}
Content.Dispose();
}
catch (FileSystemException ex) {
throw tooxo.ToFileSystemError(ex);
}
catch (Exception ex) {
tooxo.ThrowIoError(ex);
}
}
private void SaveContent() {
tooxo owner = Owner;

if (owner.ghmpk == false) {
// Rewinds the stream to the start before handing Content to qrwne.
Content.GetStream().Position = 0;
owner.kgkmd.qrwne(Node, Content);
}

// Cleared even when write-back is off, so a later disposal does not try to save again.
ClearModified();
}
private void MarkModified() {
modified = true;
}




private void ClearModified() {
modified = false;
}
}


/// <summary>
/// Carries the file node and any content already opened by the open step to PrepareContent; Content
/// is non-null only when it comes from TruncateExisting.
/// </summary>
private class OpenResult {





private xnque file;
private NodeContent content;



public xnque File {
get {
return file;
}
set {
file = value;
}
}



public NodeContent Content {
get {
return content;
}
set {
content = value;
}
}
}
}
}
