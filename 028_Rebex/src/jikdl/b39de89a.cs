/*
 * Implements the server side of SSH connection-layer channels. ConnectionService keeps a locked
 * table that maps channel ids to ServerChannel objects, and it hands subsystem creation and
 * tunnels to a provider. Each ServerChannel tracks flow-control windows and flag-based state. Its
 * ProcessPacket method dispatches incoming channel packets, and channel requests (shell, exec,
 * subsystem, pty-req, window-change) create or resize a subsystem that then consumes incoming
 * data. Outgoing data, requests and control messages all go through one reused ChannelPacket given
 * to the session. syncRoot guards state and windows, while locking the packet serializes use of
 * that shared message.
 */
namespace jikdl {
using System;
using System.Collections.Generic;
using Rebex;
internal class ServerChannel : qbagm, qwxej {
private readonly int channelId;
private readonly int remoteChannelId;
/// <summary>
/// Reused for every outgoing message of this channel. SetData, SetType and SetRequest overwrite its
/// content, so each set-then-send pair runs under a lock on this object.
/// </summary>
private readonly ServerChannel.ChannelPacket packet;
private readonly wptet session;
private readonly ConnectionService service;
private readonly DateTime created;
/// <summary>
/// The peer's packet limit is clamped to 256..32768 bytes. For example, an offer of 100000 becomes
/// 0x8000 and an offer of 16 becomes 0x100.
/// </summary>
private readonly uint maxPacketSize;
/// <summary>
/// Bytes the peer may still send. Each received data packet lowers it, and AdjustWindow raises it
/// again.
/// </summary>
private long localWindow;
/// <summary>
/// Bytes this side may still send. Send lowers it, and incoming ovyqg packets raise it up to
/// uint.MaxValue.
/// </summary>
private long remoteWindow;
private long bytesReceived;
private long bytesSent;
private wwjiz state;
private ewzvy subsystem;
private string terminalType;
private int terminalHeight;
private int terminalWidth;
public int ChannelId {
get {
return this.channelId;
}
}
public int RemoteChannelId {
get {
return this.remoteChannelId;
}
}
bool qwxej.tlrib {
get {
return (this.state & wwjiz.cbkel) == wwjiz.cbkel;
}
}
int qwxej.zajjg {
get {
return this.channelId;
}
}
string qbagm.jcoun {
get {
if (this.subsystem == null) {
return "none";
}
return this.subsystem.uyddz;
}
}
ewzvy qbagm.bpvqq {
get {
return this.subsystem;
}
}
DateTime qbagm.arxrx {
get {
return this.created;
}
}
long qbagm.kuqbi {
get {
return this.bytesReceived;
}
}
long qbagm.sxxsm {
get {
return this.bytesSent;
}
}
string qwxej.aaffx {
get {
return this.session.gdcrd;
}
}
private object syncRoot = new object();
/// <summary>
/// localOpen decides which message holds the peer's values. When true, the peer's id, window and
/// packet size come from confirmation; otherwise they come from open.
/// </summary>
internal ServerChannel(wptet session, ConnectionService service, dnyue open, qnkto confirmation, bool localOpen) {
this.created = DateTime.Now.ToUniversalTime();
if (localOpen == true) {
this.remoteChannelId = confirmation.llbwx;
this.remoteWindow = confirmation.fvshr;
this.channelId = open.qoeww;
this.localWindow = open.uewtg;
this.maxPacketSize = Math.Min(0x8000U, Math.Max(confirmation.kmmmy, 0x100U));
} else {
this.remoteChannelId = open.qoeww;
this.remoteWindow = open.uewtg;
this.channelId = confirmation.llbwx;
this.localWindow = confirmation.fvshr;
this.maxPacketSize = Math.Min(0x8000U, Math.Max(open.rmzko, 0x100U));
}
this.packet = new ServerChannel.ChannelPacket(this.remoteChannelId);
this.session = session;
this.service = service;
}
/// <summary>
/// Does nothing if close was already sent (hmkmx) or the channel was shut down (cxpfy). An exit
/// status, when given, goes out as an exit-status request before the kgvzc message.
/// </summary>
public void Close(int? exitStatus) {
lock (this.syncRoot) {
if ((this.state & wwjiz.hmkmx) == wwjiz.hmkmx) {
return;
}
if ((this.state & wwjiz.cxpfy) == wwjiz.cxpfy) {
return;
}
this.state |= wwjiz.hmkmx;
if (exitStatus.HasValue == true) {
this.SendRequest(new ltlob("exit-status", exitStatus.Value));
}
this.SendMessage(npbov.kgvzc);
}
}
/// <summary>
/// Sends EOF at most once and not after Shutdown, using the zvzsw flag as the marker.
/// </summary>
public void SendEof() {
lock (this.syncRoot) {
if ((this.state & wwjiz.zvzsw) == wwjiz.zvzsw) {
return;
}
if ((this.state & wwjiz.cxpfy) == wwjiz.cxpfy) {
return;
}
this.state |= wwjiz.zvzsw;
this.SendMessage(npbov.nphkx);
}
}
/// <summary>
/// Splits the data into chunks no larger than maxPacketSize or the remaining remote window. Window
/// space is reserved under syncRoot, then the chunk is sent under the packet lock. The result can
/// be smaller than count when the window runs out, and after Shutdown all bytes are reported as
/// sent. Example: count 50000, limit 32768 and window 40000 give chunks of 32768 and 7232, so the
/// call returns 40000.
/// </summary>
public int Send(int dataType, byte[] buffer, int offset, int count) {
sfpho.ypocr(buffer, offset, count);
int sent = 0;
while (count > 0) {
int chunk;
lock (this.syncRoot) {
if ((this.state & wwjiz.cxpfy) == wwjiz.cxpfy) {
return sent + count;
}
// Sending needs ycdrz set and zvzsw clear; any other combination of these two flags throws.
if ((this.state & (wwjiz.ycdrz | wwjiz.zvzsw)) != wwjiz.ycdrz) {
throw new iowsr(false, egtpw.phhtf, "Data cannot be sent in the current channel state.");
}
if (this.remoteWindow == 0) {
return sent;
}
chunk = (int) Math.Min(Math.Min((long) this.maxPacketSize, (long) count), this.remoteWindow);
this.remoteWindow -= chunk;
}
lock (this.packet) {
this.packet.SetData(dataType, buffer, offset, chunk);
this.session.gjuqk(this.packet, null);
}
sent += chunk;
this.bytesSent += chunk;
offset += chunk;
count -= chunk;
}
return sent;
}
public int Send(byte[] buffer, int offset, int count) {
return this.Send(-1, buffer, offset, count);
}
private void SendMessage(npbov messageType) {
lock (this.packet) {
this.packet.SetType(messageType);
this.session.gjuqk(this.packet, null);
}
}
private void SendRequest(gsbgu request) {
lock (this.packet) {
this.packet.SetRequest(request);
this.session.gjuqk(this.packet, null);
}
}
private void OnDataReceived(byte[] buffer, int offset, int count) {
this.subsystem.mybib(buffer, offset, count);
this.AdjustWindow();
}
/// <summary>
/// Reads this.subsystem, so it needs a subsystem attached. It grows the window only after it falls
/// below half of the amount the subsystem reports as available. Example: available 32768 and window
/// 10000 send an increment of 22768 and reset the window to 32768; a window of 20000 sends nothing.
/// </summary>
public void AdjustWindow() {
uint increment;
lock (this.syncRoot) {
increment = 0;
int available = this.subsystem.ixaic;
if ((available >= this.localWindow) && (this.localWindow < (((long) available) / 2L))) {
increment = (uint) (available - this.localWindow);
this.localWindow = available;
}
if (increment > 0) {
this.SendRequest(new rmdin(increment));
return;
}
}
}
/// <summary>
/// Runs only while the state equals exactly mvoqp and no subsystem exists, so a second shell, exec
/// or subsystem request is refused. Creation runs outside the lock. A null result or an exception
/// is logged and returns false.
/// </summary>
private bool StartSubsystem(string name, string command, bool wantReply) {
lock (this.syncRoot) {
if (this.state != wwjiz.mvoqp) {
return false;
}
if (this.subsystem != null) {
return false;
}
}
string error = null;
bool started = false;
try {
this.subsystem = this.service.CreateSubsystem(name, command, out error);
if (this.subsystem != null) {
// Passes along terminal settings from an earlier pty-req. Without one, terminalType is null and
// both sizes are zero.
this.subsystem.xtwde(this.terminalType, this.terminalHeight, this.terminalWidth);
this.subsystem.sjbwg(this, command);
started = true;
}
} catch (Exception exception1) {
error = exception1.ToString();
}
if (!started) {
this.session.ggitb(LogLevel.Error, "Error while initializing subsystem ({0}{1}{2}): {3}", new object[] { name, (command == null) ? "" : ", ", command, error });
return false;
}
// Marks the channel active, opens the initial window, then confirms with bswhy if the peer asked
// for a reply.
lock (this.syncRoot) {
this.state |= wwjiz.ycdrz;
this.subsystem.rnajc();
this.AdjustWindow();
if (wantReply) {
this.SendMessage(npbov.bswhy);
}
}
return true;
}
/// <summary>
/// Applies the same checks as StartSubsystem to a subsystem built elsewhere, but sends no reply.
/// </summary>
internal bool AttachSubsystem(ewzvy subsystem) {
if (subsystem == null) {
throw new ArgumentNullException("subsystem");
}
lock (this.syncRoot) {
if (this.state != wwjiz.mvoqp) {
return false;
}
if (this.subsystem != null) {
return false;
}
}
this.subsystem = subsystem;
lock (this.syncRoot) {
this.state |= wwjiz.ycdrz;
this.subsystem.rnajc();
this.AdjustWindow();
}
return true;
}
internal void ProcessPacket(npbov messageType, klvla reader, int sequence) {
if ((((int) this.state) & 2) == 2) {
throw new iowsr(true, egtpw.phhtf, "Received packet in an unsuitable channel state.");
}
switch (messageType) {
case npbov.ovyqg: {
lock (this.syncRoot) {
// Window adjustments add up, and a total above uint.MaxValue is treated as a protocol error.
long a = reader.gyogj();
this.remoteWindow = a + this.remoteWindow;
if (this.remoteWindow > uint.MaxValue) {
throw new iowsr(true, egtpw.tqtqj, "Remote window size overflow.");
}
}
return;
}
case npbov.atokk:
case npbov.ymata: {
// atokk packets carry a data type code ahead of the data, as SetData writes it. That code is read
// and discarded here.
if (messageType == npbov.atokk) {
reader.nufhy();
}
int length = reader.nufhy();
if (length != 0) {
lock (this.syncRoot) {
// Data is accepted only while ycdrz is set and no EOF (ywbnd) has arrived, and only up to the
// remaining localWindow.
if ((this.state & (wwjiz.ycdrz | wwjiz.ywbnd)) != wwjiz.ycdrz) {
throw new iowsr(true, egtpw.tqtqj, "Received data in an unsuitable channel state.");
}
if (length > this.localWindow) {
throw new iowsr(true, egtpw.tqtqj, "Received too much data, exceeding the local window size.");
}
this.localWindow -= length;
this.bytesReceived = length + this.bytesReceived;
}
this.OnDataReceived(reader.nrocc(), reader.tsnzx, length);
reader.egfhj(length);
}
return;
}
// A second EOF is an error. Without a subsystem the channel closes itself at once; otherwise the
// subsystem is notified outside the lock.
case npbov.nphkx: {
lock (this.syncRoot) {
if ((this.state & wwjiz.ywbnd) == wwjiz.ywbnd) {
throw new iowsr(true, egtpw.tqtqj, "Received EOF in an unsuitable channel state.");
}
this.state |= wwjiz.ywbnd;
if (this.subsystem == null) {
this.Close(null);
return;
}
}
this.subsystem.kqtus();
return;
}
// Records the peer's close (cbkel, also reported by qwxej.tlrib), and a duplicate is an error. The
// subsystem is notified the same way Shutdown does it.
case npbov.kgvzc: {
lock (this.syncRoot) {
if ((this.state & wwjiz.cbkel) == wwjiz.cbkel) {
throw new iowsr(true, egtpw.tqtqj, "Received EOF in an unsuitable channel state.");
}
this.state |= wwjiz.cbkel;
if (this.subsystem == null) {
return;
}
}
this.subsystem.tdyai();
return;
}
// Successful handlers send bswhy themselves. Any unhandled request, including unknown names, gets
// zingl only when it asked for a reply.
case npbov.jtoxc: {
ltlob request = new ltlob(reader);
this.session.ggitb(LogLevel.Info, "Received SSH_MSG_CHANNEL_REQUEST: {0}('{1}').", new object[] { request.ozqsa, request.vurmz });
bool handled = false;
switch (request.ozqsa) {
case "shell":
handled = this.StartSubsystem(null, null, request.zcfrd);
break;
case "exec":
handled = this.StartSubsystem(null, request.vurmz, request.zcfrd);
break;
case "subsystem":
handled = this.StartSubsystem(request.vurmz, null, request.zcfrd);
break;
// Accepted only before a subsystem exists and only when the size passes SetTerminalSize.
case "pty-req":
if ((this.subsystem == null) && this.SetTerminalSize(request)) {
this.terminalType = request.vurmz;
if (request.zcfrd) {
this.SendMessage(npbov.bswhy);
}
handled = true;
}
break;
// Needs an earlier pty-req (terminalType set), and forwards the new size to a running subsystem.
case "window-change":
if ((this.terminalType != null) && this.SetTerminalSize(request)) {
if (this.subsystem != null) {
this.subsystem.xtwde(this.terminalType, this.terminalHeight, this.terminalWidth);
}
if (request.zcfrd) {
this.SendMessage(npbov.bswhy);
}
handled = true;
}
break;
}
if (!handled && request.zcfrd) {
this.SendMessage(npbov.zingl);
}
return;
}
// Reply message types arriving from the peer are treated as protocol errors.
case npbov.bswhy:
case npbov.zingl:
throw new iowsr(true, egtpw.tqtqj, "Unexpected packet received.");
// Any other message type is answered with a ymruc packet built from the packet's sequence number.
default:
this.session.gjuqk(new ymruc(sequence), null);
return;
}
}
/// <summary>
/// Both dimensions must lie in 2..999, or nothing is stored. For example, width 80 with height 1 is
/// rejected.
/// </summary>
private bool SetTerminalSize(ltlob request) {
int width = request.yeddy;
int height = request.lycra;
if (((width < 2) || (width > 0x3e7)) || ((height < 2) || (height > 0x3e7))) {
return false;
}
this.terminalWidth = width;
this.terminalHeight = height;
return true;
}
/// <summary>
/// Sets cxpfy so later Send, Close and SendEof calls return early, then notifies the subsystem
/// outside the lock.
/// </summary>
internal void Shutdown() {
lock (this.syncRoot) {
this.state |= wwjiz.cxpfy;
if (this.subsystem == null) {
return;
}
}
this.subsystem.tdyai();
}
/// <summary>
/// The last Set call decides whether a request, a data block or a bare type is written. Every
/// payload starts with the remote channel id.
/// </summary>
private class ChannelPacket : ChannelMessage {
private readonly int remoteId;
private gsbgu request;
private int dataType;
private byte[] data;
private int offset;
private int count;
protected override void WritePayload(klvla writer) {
writer.xrpmw(this.remoteId);
if (this.request != null) {
this.request.elzur(writer);
} else if (this.data != null) {
if (this.dataType != -1) {
writer.xrpmw(this.dataType);
}
writer.bjwfs(this.data, this.offset, this.count);
}
}
public ChannelPacket(int remoteId) : base(npbov.mvoqp) {
this.remoteId = remoteId;
}
public void SetRequest(gsbgu request) {
this.request = request;
this.data = null;
base.MessageType = request.eofst;
}
public void SetType(npbov messageType) {
this.request = null;
this.data = null;
base.MessageType = messageType;
}
public void SetData(int dataType, byte[] buffer, int offset, int count) {
sfpho.ypocr(buffer, offset, count);
this.request = null;
this.dataType = dataType;
this.data = buffer;
this.offset = offset;
this.count = count;
if (dataType == -1) {
base.MessageType = npbov.ymata;
} else {
base.MessageType = npbov.atokk;
}
}
/// <summary>
/// Only ltlob requests can report that no reply is wanted; every other content reports true.
/// </summary>
public override bool WantReply {
get {
gsbgu current = this.request;
if (current == null) {
return true;
}
ltlob a = current as ltlob;
if (a == null) {
return true;
}
return a.zcfrd;
}
}
}
private enum ChannelMode {
None = 0,
Active = 1
}
}
/// <summary>
/// Serializes as one type byte followed by the payload that the subclass writes.
/// </summary>
internal abstract class ChannelMessage : guqdo {
private npbov messageType;
protected abstract void WritePayload(klvla writer);
public npbov MessageType {
get {
return this.messageType;
}
set {
this.messageType = value;
}
}
void guqdo.uaelj(klvla writer) {
writer.jrtwg((byte) this.messageType);
this.WritePayload(writer);
}
public virtual bool WantReply {
get {
return true;
}
}
public ChannelMessage(npbov packetType) {
this.messageType = packetType;
}
}
internal abstract class SshService {
public abstract string Name {
get;
}
public abstract qbagm[] GetChannels();
protected internal abstract void Attach(wptet session);
protected internal abstract void ProcessPacket(npbov messageType, klvla reader, int sequence);
protected internal abstract void Shutdown();
protected SshService() {
}
}
internal abstract class ConnectionService : SshService {
private readonly object syncRoot;
private wptet session;
private readonly Dictionary<int, ServerChannel> channels;
private readonly dmsjh provider;
private int nextChannelId;
public override string Name {
get {
return "ssh-connection";
}
}
/// <summary>
/// Takes a snapshot under the lock, which can include null entries for ids reserved but not yet
/// registered.
/// </summary>
public override qbagm[] GetChannels() {
List<qbagm> list = new List<qbagm>();
lock (this.syncRoot) {
Dictionary<int, ServerChannel>.ValueCollection.Enumerator enumerator;
ServerChannel item;
using (enumerator = this.channels.Values.GetEnumerator()) {
while (enumerator.MoveNext() == true) {
item = enumerator.Current;
list.Add(item);
}
}
}
return list.ToArray();
}
public ConnectionService(dmsjh provider) {
this.syncRoot = new object();
this.channels = new Dictionary<int, ServerChannel>();
this.provider = provider;
}
/// <summary>
/// Skips ids already in the table and stores a null placeholder so the id stays taken until
/// RegisterChannel fills it. Example: with ids 0 and 1 present and nextChannelId 0, it returns 2.
/// </summary>
internal int ReserveChannelId() {
lock (this.syncRoot) {
int id;
do {
id = this.nextChannelId++;
}
while (this.channels.ContainsKey(id));
this.channels.Add(id, null);
return id;
}
}
internal void RegisterChannel(int channelId, ServerChannel channel) {
lock (this.syncRoot) {
this.channels[channelId] = channel;
}
}
/// <summary>
/// Throws if the id is not in the table.
/// </summary>
internal void RemoveChannel(int channelId) {
lock (this.syncRoot) {
if (this.channels.ContainsKey(channelId) == false) {
throw new iowsr(true, egtpw.zmipk, wzqcp.bgyir("Channel {0} does not exist.", new object[] { channelId }));
}
this.channels.Remove(channelId);
}
}
/// <summary>
/// Throws for an unknown id and returns null for an id that is reserved but not registered.
/// </summary>
internal ServerChannel GetChannel(int channelId) {
lock (this.syncRoot) {
ServerChannel channel;
if (this.channels.TryGetValue(channelId, out channel) == false) {
throw new iowsr(true, egtpw.zmipk, wzqcp.bgyir("Channel {0} does not exist.", new object[] { channelId }));
}
return channel;
}
}
protected internal override void Attach(wptet session) {
this.session = session;
}
/// <summary>
/// Uses the session from Attach for logging. It skips placeholders, shuts down each registered
/// channel, then empties the table, all under the lock.
/// </summary>
protected internal override void Shutdown() {
lock (this.syncRoot) {
Dictionary<int, ServerChannel>.ValueCollection.Enumerator enumerator;
ServerChannel item;
using (enumerator = this.channels.Values.GetEnumerator()) {
while (enumerator.MoveNext() == true) {
item = enumerator.Current;
if (item != null) {
this.session.crgid(LogLevel.Debug, wzqcp.bgyir("Shutting down channel {0}.", new object[] { item.ChannelId }));
item.Shutdown();
}
}
}
this.channels.Clear();
}
}
internal ewzvy CreateSubsystem(string name, string command, out string error) {
return this.provider.mvezn(name, command, out error);
}
internal bool OpenTunnel(string host, int port, Action<ewzvy> callback) {
return this.provider.gjoyg(host, port, callback);
}
internal object GetProviderState() {
return this.provider.kqvjl();
}
}
}
