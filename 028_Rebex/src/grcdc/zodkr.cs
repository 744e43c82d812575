/*
 * Exposes a subsystem as an in-memory stream and links protocol handlers to the server modules
 * that receive their sockets. A uvegk handler carries a name and can create a wfjqs module for an
 * owner. The module keeps the registered handlers and passes connected sockets on to arffo. qcjzl
 * gives subsystems their per-channel context: settings, encoding, logging and authorization, each
 * drawn from a bbpjs server when one is present. ecipf.vnpsl builds that context without a
 * connection, creates the subsystem and joins it to a sozhe stream, whose reads all go through one
 * reusable stban result. kizzf holds range-checked configuration values and their defaults.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace grcdc {

/// <summary>
/// GetEnumerator calls owner.fgacv() again on every call, so each enumeration sees the owner's
/// current set rather than one captured by the constructor.
/// </summary>
internal class aaqno : global::System.Collections.Generic.IEnumerable<csecb>, global::System.Collections.IEnumerable {

readonly tmgfb owner;

public aaqno(tmgfb source) {
	owner = source;
}

public global::System.Collections.Generic.IEnumerator<csecb> GetEnumerator() {
	return owner.fgacv().GetEnumerator();
}

global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
	return GetEnumerator();
}

}

public abstract class uvegk {

string handlerName;

public string ylaoy { get { return handlerName; } private set { handlerName = value; } }

protected uvegk(string name) {
	if (name == null) throw new global::System.ArgumentNullException(global::cf.cu(27619));
	ylaoy = name;
}

/// <summary>
/// Throws unless a subclass overrides it; ecipf returns 22.
/// </summary>
public virtual int GetDefaultPort() {
	throw new global::System.InvalidOperationException(global::cf.cu(5893));
}

/// <summary>
/// Subclasses return the module that serves this handler for the given owner; ecipf returns a new
/// xjvsd for each call.
/// </summary>
protected internal virtual wfjqs xuipx(tmgfb owner) {
	throw new global::System.NotSupportedException(global::cf.cu(5931));
}

}

/// <summary>
/// Works with or without a bbpjs server. When the owner is not a bbpjs, server stays null and the
/// members that check for it fall back to defaults.
/// </summary>
internal class qcjzl : mpmla {

readonly string channelLabel;

readonly bbpjs server;
readonly uvegk handler;
readonly wfjqs module;
readonly csecb connection;
readonly zhwtc session;
readonly global::System.Text.Encoding encoding;
readonly int id;

readonly fwzzs logger;

/// <summary>
/// Shared by all instances and advanced only through Interlocked.Increment in bgvdq, so ids are
/// distinct across threads and the first one is 1.
/// </summary>
static int lastId;

public int watze {
	get { return id; }
}

public qcjzl(tmgfb owner, uvegk handler, wfjqs module, csecb connection, rspmx context) {
	id = bgvdq();
	server = owner as bbpjs;
	this.handler = handler;
	this.module = module;
	this.connection = connection;
	session = zhwtc.jorpg(context);
	channelLabel = context.othwd;
	// Without a server the encoding is UTF-8 and logger stays null, so yadxg writes nothing.
	if (server == null) {
		encoding = global::System.Text.Encoding.UTF8;
		return;
	}
	encoding = server.pmjcn(handler);
	logger = server.jaesf;
}

public static int bgvdq() {
	return global::System.Threading.Interlocked.Increment(ref lastId);
}

/// <summary>
/// Only string settings are looked up. Any other T, a missing server or a null server value returns
/// defaultValue unchanged; for example, mquys&lt;int&gt;(key, 5) gives 5.
/// </summary>
T mpmla.mquys<T>(mzqza key, T defaultValue) {
	T result = defaultValue;
	if (server != null && typeof(T) == typeof(string)) {
		string value = server.dsmou(key);
		if (value != null) result = (T)(object)value;
	}
	return result;
}

phvhi mpmla.rdxtf() {
	if (server == null) return null;
	return session.kdnbh(server, connection, this);
}

string mpmla.qgyek() {
	return session.hfshr();
}

string mpmla.eoqas {
	get { return channelLabel; }
}

object mpmla.wvfvk {
	get { return session.qeqsa(); }
}

/// <summary>
/// These read server.xytgb on every access, so they reflect whatever settings object the server
/// holds at that moment.
/// </summary>
int mpmla.kwelk => server.xytgb.nysih;

int mpmla.pxvcr => server.xytgb.jvgyw;

int mpmla.aabrx => server.xytgb.pvbtk;

bool mpmla.zsjxz => server.xytgb.kfcoq;

int mpmla.wtikr => server.xytgb.queud;

int mpmla.bayli => server.xytgb.hiwlx;

int mpmla.anreg => server.xytgb.fkjqv;

scnxi mpmla.dhygj => server.xytgb.qpgac;

/// <summary>
/// Builds an ehclk request and lets server.uxblt decide. If uxblt returns false or there is no
/// server, the result is false with status 0. Otherwise status is copied from ztkvf. A non-null
/// rtixm is wrapped in an mpzco result and returns true; without it, xkvtz is the answer.
/// </summary>
bool mpmla.vzvyn(fccli request, sxjil kind, string name, jcyzf options, out int status, out sssou result) {
	status = 0;
	result = null;
	if (server == null) return false;
	ehclk args = new ehclk(session.qeqsa(), name, options, connection, kind, request.lhuxh);
	if (!server.uxblt(connection, args)) return false;
	status = args.ztkvf;
	if (args.rtixm != null) {
		result = new mpzco(request, name, args.gygpd, args.rtixm);
		return true;
	}
	return args.xkvtz;
}

global::System.Text.Encoding mpmla.ahhlu() {
	return encoding;
}

/// <summary>
/// Reports the error to the server with the connection and the handler's runtime type.
/// </summary>
void mpmla.tnhzv(pgsvb channel, global::System.Exception error) {
	server.tflrq(connection, handler.GetType(), error);
}

void mpmla.yadxg(scnxi level, string format, params object[] args) {
	if (logger == null) return;
	// Compares the levels as ints: the message is logged when the logger's threshold is at or
	// below the requested level. Formatting through xtexa.czhqf happens only after this check
	// passes.
	if ((int) logger.aqndm <= (int) level)
		logger.xrvtw(level, handler.GetType(), connection.uyozw, handler.ylaoy, xtexa.czhqf(format, args));
}

}

/// <summary>
/// Sockets arrive either through vpgre, which validates them, or through bpdto.iezmg, which
/// forwards them as they are; both end in arffo. Dispose raises ngxoq.
/// </summary>
public abstract class wfjqs : bpdto, global::System.IDisposable {

readonly tmgfb owner;
readonly global::System.Collections.Generic.List<uvegk> handlers;

internal event global::System.Action ngxoq;

protected wfjqs(tmgfb owner) {
	this.owner = owner;
	handlers = new global::System.Collections.Generic.List<uvegk>();
}

internal bool eppot => handlers.Count > 0;

internal abstract global::System.Collections.Generic.IEnumerable<csecb> ffgfh();

/// <summary>
/// List.Add keeps duplicates and Remove drops only the first match, so a handler added twice must
/// be removed twice before eppot turns false.
/// </summary>
protected internal virtual void jushm(uvegk handler) {
	handlers.Add(handler);
}

protected internal virtual bool abyft(uvegk handler) {
	return handlers.Remove(handler);
}

protected internal abstract void arffo(global::System.Net.Sockets.Socket socket);

void bpdto.iezmg(global::System.Net.Sockets.Socket socket) {
	arffo(socket);
}

public void vpgre(global::System.Net.Sockets.Socket socket) {
	if (socket == null) throw new global::System.ArgumentNullException(global::cf.cu(26588));
	// Rejects null and unconnected sockets and switches the socket to blocking mode before arffo
	// sees it.
	if (!socket.Connected) throw new global::System.ArgumentException(global::cf.cu(2258), global::cf.cu(26588));
	socket.Blocking = true;
	arffo(socket);
}

void bpdto.liwil(scnxi level, string message, global::System.Exception error) {
	// With an error, the message and the error go to achmz as format arguments; without one, the
	// message is passed as is.
	if (error != null) {
		owner.achmz(level, GetType(), 0, global::cf.cu(25022), new object[] { message, error });
		return;
	}
	owner.mnoya(level, GetType(), 0, message);
}

/// <summary>
/// These hooks decline by default: null with an error message, false, or null. Subclasses override
/// the ones they support.
/// </summary>
internal virtual ydmtz hljof(rspmx context, csecb connection, string name, out string errorMessage) {
	errorMessage = global::cf.cu(2284);
	return null;
}

internal virtual bool qteoc(rspmx context, csecb connection, string name, int value) {
	return false;
}

internal virtual bool yebzc(rspmx context, csecb connection, global::System.Net.Sockets.Socket socket, out int status) {
	status = 0;
	return false;
}

internal virtual zahiw dwkve(csecb connection, global::System.Net.Sockets.Socket socket, int value) {
	return null;
}

internal virtual bool uaqhu(rspmx context, csecb connection, string name, int value, global::System.Action<ydmtz> callback) {
	return false;
}

internal virtual void vqgkn() {
	// Copying the event to a local before the null check stops an unsubscribe on another thread
	// from nulling it between the check and the call.
	global::System.Action handler = ngxoq;
	if (handler != null) handler();
}

/// <summary>
/// Has no guard, so each call raises ngxoq again.
/// </summary>
public void Dispose() {
	vqgkn();
}

}

public partial class kizzf : adfdb {

private const string NonZeroInitialWindowSizeKey = "NonZeroInitialWindowSize";
private const string MaxPacketLengthKey = "MaxPacketLength";

bool optionFlag;

int windowSize;

dlabl timeoutMode;

int maxCount;

int handshakeTimeout;

string configuredName;
bool isEnabled;
long maxSize;
int inactivityTimeout;
int responseTimeout;
int keepAliveInterval;
bool extraFlag;
int channelLimit;
const int DefaultChannelLimit = 16;

bool legacyBufferSizes;

int? sendBufferSize;
int? receiveBufferSize;

/// <summary>
/// booqp, yloei, hvlbu and wqbej are set through their properties. The limits are set straight into
/// fields, so they skip the setter checks. keepAliveInterval stays 0 and both buffer sizes stay
/// null.
/// </summary>
internal kizzf() {
	gvlel = 131072;
	yloei = dlabl.xtfkw;
	booqp = 8;
	hvlbu = null;
	wqbej = false;
	maxSize = 1073741824L;
	inactivityTimeout = 86400;
	channelLimit = DefaultChannelLimit;
	responseTimeout = 300;
	handshakeTimeout = 300;
}

object adfdb.rlgbh(string key) {
	return dkymt(key);
}

/// <summary>
/// Only two keys are recognized; any other key throws.
/// </summary>
internal virtual object dkymt(string key) {
	if (key == global::cf.cu(2178)) return ovmuw;
	if (key == global::cf.cu(2201)) return gvlel;
	throw new global::System.InvalidOperationException(global::cf.cu(18598));
}


void adfdb.doiwq(string key, object value) {
	obuzz(key, value);
}


internal bool ovmuw { get { return optionFlag; } private set { optionFlag = value; } }
internal int gvlel { get { return windowSize; } private set { windowSize = value; } }
public dlabl yloei { get { return timeoutMode; } set { timeoutMode = value; } }
public int booqp { get { return maxCount; } set { maxCount = value; } }

/// <summary>
/// All these setters follow one rule: values below the minimum throw, except 0 and -1, which are
/// always accepted. Here 59 throws, while 60, 0 and -1 are stored.
/// </summary>
public int yrtot {
	get { return handshakeTimeout; }
	set {
		if (value < 60 && value != 0 && value != -1)
			throw ycxbn.pmgwg(global::cf.cu(18496), value, global::cf.cu(18866));
		handshakeTimeout = value;
	}
}

public string hvlbu { get { return configuredName; } set { configuredName = value; } }

public bool wqbej { get { return isEnabled; } set { isEnabled = value; } }

/// <summary>
/// The minimum is 16777216; the default 1073741824 is well above it.
/// </summary>
public long iqbrh {
	get { return maxSize; }
	set {
		if (value < 16777216L && value != 0L && value != -1L)
			throw ycxbn.pmgwg(global::cf.cu(18496), value, global::cf.cu(18866));
		maxSize = value;
	}
}

public int yuxtc {
	get { return inactivityTimeout; }
	set {
		if (value < 300 && value != 0 && value != -1)
			throw ycxbn.pmgwg(global::cf.cu(18496), value, global::cf.cu(18866));
		inactivityTimeout = value;
	}
}

public int rylcv {
	get { return responseTimeout; }
	set {
		if (value < 30 && value != 0 && value != -1)
			throw ycxbn.pmgwg(global::cf.cu(18496), value, global::cf.cu(18866));
		responseTimeout = value;
	}
}

public int gwtvk {
	get { return keepAliveInterval; }
	set {
		if (value < 30 && value != 0 && value != -1)
			throw ycxbn.pmgwg(global::cf.cu(18496), value, global::cf.cu(18866));
		keepAliveInterval = value;
	}
}

public bool rkyif { get { return extraFlag; } set { extraFlag = value; } }

/// <summary>
/// Unlike the setters above, 0 and -1 are rejected here; only 1 through 65535 pass.
/// </summary>
public int sdtnh {
	get { return channelLimit; }
	set {
		if (value < 1 || value > 65535)
			throw ycxbn.pmgwg(global::cf.cu(18496), value, global::cf.cu(18912));
		channelLimit = value;
	}
}

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::System.ComponentModel.Browsable(false)]
[global::System.Obsolete("This property has been deprecated. Use ReceiveBufferSize or SendBufferSize instead.", false)]
public bool lredj { get { return legacyBufferSizes; } set { legacyBufferSizes = value; } }

/// <summary>
/// An explicit value always wins. While it is null and lredj is set, 1024 * 1024 = 1048576 is
/// returned; otherwise the getter returns null.
/// </summary>
public int? lilcm {
	get {
		if (!sendBufferSize.HasValue && lredj) return 1024 * 1024;
		return sendBufferSize;
	}
	set { sendBufferSize = value; }
}

public int? hmvwj {
	get {
		if (!receiveBufferSize.HasValue && lredj) return 1024 * 1024;
		return receiveBufferSize;
	}
	set { receiveBufferSize = value; }
}

}

public abstract class ecipf : uvegk {

string title;
Rebex.Net.Servers.FileServerProtocol protocol;

public string tjfmw { get { return title; } private set { title = value; } }

public Rebex.Net.Servers.FileServerProtocol azxpm { get { return protocol; } private set { protocol = value; } }

public ecipf(string name, string displayName) : this(name, displayName, default(Rebex.Net.Servers.FileServerProtocol)){}

internal ecipf(string name, string displayName, Rebex.Net.Servers.FileServerProtocol serverProtocol) : base(name) {
	tjfmw = displayName;
	azxpm = serverProtocol;
}

public override int GetDefaultPort() {
	return 22;
}

internal abstract ydmtz CreateSubsystem(mpmla info, out string errorMessage);

/// <summary>
/// Any wvfvk that is not a zhwtc, including null, gives iozww.uxxfy.
/// </summary>
internal static iozww bdjyx(mpmla info) {
	zhwtc session = info.wvfvk as zhwtc;
	if (session == null) return iozww.uxxfy;
	return session.myiac;
}

protected internal override wfjqs xuipx(tmgfb owner) {
	return new xjvsd(owner);
}

/// <summary>
/// Builds a qcjzl with no module or connection and creates the subsystem, throwing with its error
/// message appended on failure. It then wraps the subsystem in a sozhe and attaches the stream and
/// options through kasub before calling qtscj.
/// </summary>
[global::System.ComponentModel.Browsable(false)]
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public global::System.IO.Stream vnpsl(bbpjs server, zhwtc session, string options = null, string channelName = null) {
	if (session == null) throw new global::System.ArgumentNullException(global::cf.cu(4953));
	// Creating a bbpjs here means qcjzl always gets a server, and with it the server's encoding
	// and settings.
	if (server == null) server = new bbpjs();
	qcjzl info = new qcjzl(server, this, null, null, session);
	string errorMessage;
	ydmtz subsystem = CreateSubsystem(info, out errorMessage);
	if (subsystem == null) throw new global::System.InvalidOperationException(global::cf.cu(2217) + (errorMessage == null ? "" : global::cf.cu(30814) + errorMessage));
	sozhe stream = new sozhe(subsystem, channelName);
	subsystem.kasub(stream, options);
	subsystem.qtscj();
	return stream;
}

}

/// <summary>
/// Data from the subsystem enters through zpqqj or vffgl and fills the one waiting read; data
/// written by the caller goes to subsystem.pvjlu. The returned count tells the subsystem how many
/// bytes were taken: at most the reader's remaining count, and 0 when no read is waiting.
/// </summary>
internal class sozhe : global::System.IO.Stream, pgsvb {

readonly ydmtz subsystem;
readonly string channelName;
bool closed;
stban pendingRead;

public sozhe(ydmtz subsystem, string name) {
	this.subsystem = subsystem;
	channelName = name ?? "";
	pendingRead = new stban();
}

int pgsvb.hgsgj => 0;

bool pgsvb.dwlau => closed;

int pgsvb.zpqqj(byte[] data, int offset, int count) {
	if (closed) throw new global::System.InvalidOperationException(global::cf.cu(2138));
	return pendingRead.cmjfh(data, offset, count);
}

int pgsvb.vffgl(int channel, byte[] data, int offset, int count) {
	// Only channel -1 is accepted.
	if (channel != -1) throw new global::System.InvalidOperationException(global::cf.cu(2063));
	if (closed) throw new global::System.InvalidOperationException(global::cf.cu(2138));
	return pendingRead.cmjfh(data, offset, count);
}

void pgsvb.vrwmz() {
}

void pgsvb.ztdvk(int? exitCode) {
	MarkClosed();
}

void pgsvb.ncyfr() {
	MarkClosed();
}

/// <summary>
/// Close also notifies the subsystem through mukvm; closing through ztdvk or ncyfr only marks the
/// stream closed.
/// </summary>
public override void Close() {
	subsystem.mukvm();
	MarkClosed();
}

void MarkClosed() {
	// Set before the empty completion so that later subsystem writes throw instead of filling a
	// new read.
	closed = true;
	// Completes a waiting read with zero bytes so that its reader sees the end of the stream.
	pendingRead.cmjfh(new byte[0], 0, 0);
	base.Close();
}

/// <summary>
/// Always returns the same stban, so only one read can be outstanding; a second BeginRead before
/// EndRead throws from nscfk.
/// </summary>
public override global::System.IAsyncResult BeginRead(byte[] buffer, int offset, int count, global::System.AsyncCallback callback, object state) {
	pendingRead.nscfk(buffer, offset, count, callback, state);
	return pendingRead;
}

public override int EndRead(global::System.IAsyncResult asyncResult) {
	if (asyncResult != pendingRead) throw new global::System.InvalidOperationException(global::cf.cu(2080));
	return pendingRead.nqypr();
}

/// <summary>
/// Blocks in nqypr until the subsystem delivers data or a close completes the read with 0 bytes.
/// </summary>
public override int Read(byte[] buffer, int offset, int count) {
	BeginRead(buffer, offset, count, null, null);
	return EndRead(pendingRead);
}

public override void Write(byte[] buffer, int offset, int count) {
	subsystem.pvjlu(buffer, offset, count);
}

string pgsvb.gjxry => channelName;

public override bool CanRead => true;

public override bool CanSeek => false;

public override bool CanWrite => true;

public override void Flush() {
}

public override long Length {
	get { throw new global::System.NotSupportedException(); }
}

public override long Position {
	get { throw new global::System.NotSupportedException(); }
	set { throw new global::System.NotSupportedException(); }
}

public override long Seek(long offset, global::System.IO.SeekOrigin origin) {
	throw new global::System.NotSupportedException();
}

public override void SetLength(long value) {
	throw new global::System.NotSupportedException();
}

}

/// <summary>
/// One reusable IAsyncResult for a single outstanding read. pending means waiting for data, and
/// completed means the result was collected. The cycle runs nscfk (pending), then cmjfh (data in,
/// event set), then nqypr (collected).
/// </summary>
internal class stban : global::System.IAsyncResult {

readonly object syncRoot;
readonly global::System.Threading.ManualResetEvent completedEvent;
byte[] buffer;
int offset;
int remaining;
int transferred;
object state;
global::System.AsyncCallback callback;
bool completed;
bool pending;

public stban() {
	// Starts as completed, so the first nscfk is allowed and an nqypr before any read throws.
	completed = true;
	syncRoot = new object();
	completedEvent = new global::System.Threading.ManualResetEvent(false);
}

public void nscfk(byte[] buffer, int offset, int count, global::System.AsyncCallback callback, object state) {
	lock (syncRoot) {
		if (!completed) throw new global::System.InvalidOperationException(global::cf.cu(2498));
		completedEvent.Reset();
		completed = false;
		this.buffer = buffer;
		this.offset = offset;
		remaining = count;
		transferred = 0;
		this.callback = callback;
		this.state = state;
		pending = true;
	}
}

/// <summary>
/// Copies min(remaining, count) bytes and finishes the read even if it was partly filled or got 0
/// bytes. With 10 requested and 25 offered, 10 are copied, 10 is returned and the other 15 are left
/// to the caller.
/// </summary>
public int cmjfh(byte[] source, int sourceOffset, int count) {
	int length;
	global::System.AsyncCallback readCallback;
	lock (syncRoot) {
		if (!pending) return 0;
		length = global::System.Math.Min(remaining, count);
		global::System.Array.Copy(source, sourceOffset, buffer, offset, length);
		offset += length;
		remaining -= length;
		transferred += length;
		pending = false;
		completedEvent.Set();
		readCallback = callback;
	}
	// The callback runs after the lock is released.
	if (readCallback != null) readCallback(this);
	return length;
}

/// <summary>
/// Waits for the event without taking the lock, then marks the read collected; a second call for
/// the same read throws.
/// </summary>
public int nqypr() {
	if (completed) throw new global::System.InvalidOperationException(global::cf.cu(2543));
	completedEvent.WaitOne();
	completed = true;
	return transferred;
}

object global::System.IAsyncResult.AsyncState => state;

global::System.Threading.WaitHandle global::System.IAsyncResult.AsyncWaitHandle => completedEvent;

bool global::System.IAsyncResult.CompletedSynchronously => false;

/// <summary>
/// Reflects whether data has arrived, not whether EndRead has collected it.
/// </summary>
bool global::System.IAsyncResult.IsCompleted => !pending;

}

}
