/*
 * Wraps a blocking TCP socket in a connection object that moves through Idle, Connecting,
 * Connected, Listening, Accepting and Closed states, with state, socket and the pending connect or
 * accept operation guarded together by syncRoot. A connection comes from an already connected
 * Socket, from Connect, which resolves the endpoint and runs an ozejs operation under an optional
 * timer, or from the kwrpz then wejse pair, which listens once and yields one new connected
 * instance. Send, Receive and the status members work only while Connected, through
 * GetSocketInState. Begin/end pairs run Connect, kwrpz and accept through rlpyr, and Close and
 * Dispose drop the socket and any pending operation.
 */
using System;

namespace przdo { public class jowgp:lhgvg,sbjtz,abdis,IDisposable,nbafo {
#region 字段
/// <summary>
/// state, socket and pendingOperation are read and changed together under syncRoot; timeout holds
/// -1 for no limit, 500 or more, or 0 until Timeout is first set.
/// </summary>
private State state; private rulgd socket; private int timeout; private ozejs pendingOperation;
/// <summary>
/// A private copy of the caller's settings, so reassigning fields on the caller's zaxjw afterwards
/// does not reach this connection.
/// </summary>
private zaxjw settings;
/// <summary>
/// Set when a connect, an accept or an adopted socket finishes; RemoteEndPoint falls back to the
/// socket's own endpoint when this is null.
/// </summary>
private System.Net.EndPoint remoteEndPoint;
private readonly object syncRoot=new System.Object();
#endregion // 字段
#region 构造函数

public jowgp():this(new zaxjw()) {
}

/// <summary>
/// Adopts a socket that must be non-null, stream, blocking, TCP and connected, checked in that
/// order so the first failing check decides the exception.
/// </summary>
public jowgp(System.Net.Sockets.Socket socket):this(new zaxjw()) {
if (socket==null) { throw new System.ArgumentNullException(global::gp.he(27698)); }
else if (socket.SocketType!=System.Net.Sockets.SocketType.Stream) { throw new System.ArgumentException(global::gp.he(6175),global::gp.he(27698)); }
else if (!socket.Blocking) { throw new System.ArgumentException(global::gp.he(6266),global::gp.he(27698)); }
else if (socket.ProtocolType!=System.Net.Sockets.ProtocolType.Tcp) { throw new System.ArgumentException(global::gp.he(6226),global::gp.he(27698)); }
else if (!socket.Connected) { throw new System.InvalidOperationException(global::gp.he(6578)); }
// No remoteEndPoint is stored here, so RemoteEndPoint reads it from the wrapped socket.
this.state=State.Connected;
this.socket=new rulgd(socket);
}

public jowgp(zaxjw settings) {
if (settings==null) { throw new System.ArgumentNullException(global::gp.he(6638)); }
// Copies the sixteen listed fields into a fresh zaxjw instead of keeping the caller's object.
this.settings=new zaxjw();
this.settings.aekjp=settings.aekjp;
this.settings.uqxkl=settings.uqxkl;
this.settings.gnkvj=settings.gnkvj;
this.settings.jxiha=settings.jxiha;
this.settings.pzadz=settings.pzadz;
this.settings.rlfyy=settings.rlfyy;
this.settings.dbgst=settings.dbgst;
this.settings.bpyfd=settings.bpyfd;
this.settings.rgtmg=settings.rgtmg;
this.settings.onnqz=settings.onnqz;
this.settings.zgahc=settings.zgahc;
this.settings.gnzth=settings.gnzth;
this.settings.hyegr=settings.hyegr;
this.settings.pzunr=settings.pzunr;
this.settings.bofev=settings.bofev;
this.settings.rjnxg=settings.rjnxg;
}

/// <summary>
/// Used by wejse for an accepted socket: copies the same fields as the public settings constructor
/// and starts Connected, with no null check on settings.
/// </summary>
private jowgp (zaxjw settings, rulgd socket, System.Net.EndPoint remoteEndPoint) {
this.settings=new zaxjw();
this.settings.aekjp=settings.aekjp;
this.settings.uqxkl=settings.uqxkl;
this.settings.gnkvj=settings.gnkvj;
this.settings.jxiha=settings.jxiha;
this.settings.pzadz=settings.pzadz;
this.settings.rlfyy=settings.rlfyy;
this.settings.dbgst=settings.dbgst;
this.settings.bpyfd=settings.bpyfd;
this.settings.rgtmg=settings.rgtmg;
this.settings.onnqz=settings.onnqz;
this.settings.zgahc=settings.zgahc;
this.settings.gnzth=settings.gnzth;
this.settings.hyegr=settings.hyegr;
this.settings.pzunr=settings.pzunr;
this.settings.bofev=settings.bofev;
this.settings.rjnxg=settings.rjnxg;
this.state=State.Connected;
this.socket=socket;
this.remoteEndPoint=remoteEndPoint;
}
#endregion // 构造函数
#region 属性

public afxpm tkjig { get { return this.settings.zgahc; } }

public string mecek { get { return this.settings.jxiha; } }

public int fgpmw { get { return this.settings.pzadz; } }

public xwcxx kgivn { get { return this.settings.aekjp; } }

public zivcn hjzuq { get { return this.settings.uqxkl; } }

public string oomay { get { return this.settings.rlfyy; } }

public string srode { get { return this.settings.dbgst; } }

public string ddhup { get { return this.settings.bpyfd; } }

/// <summary>
/// Null reads back as 0. Setting 0 or less clears it; positive values are raised to at least 1024,
/// so 100 stores 1024 and 4096 stores 4096.
/// </summary>
public int javyo { get {
if (this.settings.bofev==null) { return 0; }
return this.settings.bofev.GetValueOrDefault();
} set {
if (value<=0) { this.settings.bofev=null; }
else { this.settings.bofev=Math.Max(1024,value); }
} }

/// <summary>
/// Same rule as javyo, applied to rjnxg.
/// </summary>
public int kbduk { get {
if (this.settings.rjnxg==null) { return 0; }
return this.settings.rjnxg.GetValueOrDefault();
} set {
if (value<=0) { this.settings.rjnxg=null; }
else { this.settings.rjnxg=Math.Max(1024,value); }
} }

/// <summary>获取或设置与连接相关联的操作的超时值(以毫秒为单位)。</summary>
public int Timeout { get {
// A stored int.MaxValue, which the setter accepts, reads back as -1, the same as no limit.
int val=this.timeout;
if (val==int.MaxValue) { return -1; }
return val;
} set {
int val=value;
// Values below -1 throw; -1 and 0 both mean no limit, 1 to 499 are raised to 500, so 200 becomes
// 500 while 750 stays 750.
if (val<-1) { throw khwxb.sirmd(global::gp.he(27632),value,global::gp.he(25855)); }
if (value<1) { this.timeout=-1; }
else if (value<500) { this.timeout=500; }
else { this.timeout=value; }
// The field is read once into a local, so the null check and the assignment act on the same
// object.
var current=this.socket;
if (current!=null) { current.Timeout=this.timeout; }
} }

public System.Net.Sockets.Socket ljtpk { get { return this.socket?.rixym; } }

emphy abdis.kexzp { get { return this.settings; } }

/// <summary>获取远程终结点。如果连接尚未建立,则为 <code>null</code>。</summary>
public System.Net.EndPoint RemoteEndPoint { get {
lock (this.syncRoot) {
// Null in every state but Connected.
rulgd n=this.GetSocketInState(State.Connected);
if (n==null) { return null; }
System.Net.EndPoint endPoint=this.remoteEndPoint;
if (endPoint==null) { endPoint=n.RemoteEndPoint; }
return endPoint;
}
} }

/// <summary>获取本地终结点。如果连接尚未建立,则为 <code>null</code>。</summary>
public System.Net.EndPoint LocalEndPoint { get {
rulgd n=this.GetSocketInState(State.Connected);
if (n==null) { return null; }
// A local endpoint that is not an IPEndPoint yields null through the as cast.
return n.LocalEndPoint as System.Net.IPEndPoint;
} }

public twwfz rqgpl { get {
lock (this.syncRoot) {
if (this.GetSocketInState(State.Connected)==null) { return null; }
// A new twwfz is built on each read, and only while Connected.
return new twwfz(this);
}
} }

public nint yjqdt { get {
rulgd n=this.GetSocketInState(State.Connected);
if (n==null) { return IntPtr.Zero; }
return n.baoip;
} }

public int zossp { get {
rulgd n=this.GetSocketInState(State.Connected);
if (n==null) { return 0; }
return n.fpjhw;
} }

/// <summary>获取一个值,该值指示连接状态。</summary>
public bool Connected { get {
rulgd n=this.GetSocketInState(State.Connected);
if (n==null) { return false; }
return n.Connected;
} }
#endregion // 属性
#region 方法

private void ThrowIfClosed() {
if (this.state==State.Closed) { throw new System.ObjectDisposedException(this.GetType().Name,global::gp.he(6179)); }
}

/// <summary>
/// Returns the socket only when the state equals expected, so callers get null in every other
/// state, Closed included.
/// </summary>
private rulgd GetSocketInState(State expected) {
lock (this.syncRoot) {
if (this.state==expected) { return this.socket; }
return null;
}
}

private rulgd GetConnectedSocket() {
rulgd n = this.GetSocketInState(State.Connected);
if (n==null) {
// A Closed instance reports ObjectDisposedException; any other state that is not Connected gets
// InvalidOperationException.
this.ThrowIfClosed();
throw new System.InvalidOperationException(global::gp.he(6628));
}
return n;
}

/// <summary>确定此实例表示的套接字的状态。</summary>
/// <param name="microSeconds">等待响应的时间(以微秒为单位)。</param>
/// <param name="mode">Select 模式。</param>
public bool Poll(int microSeconds,iasyd mode) {
rulgd n=this.GetSocketInState(State.Connected);
// With no connected socket Poll reports true, the same result as the error-code path below.
if (n==null) { return true; }
try { return n.Poll(microSeconds,mode); }
catch (System.Net.Sockets.SocketException ex) {
int errorCode=rbaxv.dwzzf(ex);
if (errorCode!=10038) { throw; }
// Error code 10038 closes this connection and is reported as a true poll result; any other socket
// error propagates.
this.Close();
return true;
}
}
bool sbjtz.aekqz(int microSeconds) { return this.Poll(microSeconds,iasyd.lfphy); }

/// <summary>返回当前连接的状态。</summary>
public cahlb ukytc() {
// Checks in order: no connected socket gives jdcfo; a positive fpjhw gives jutgs; a disconnected
// socket gives jdcfo; a 100-microsecond lfphy poll returning false gives jutgs; after a true poll,
// jutgs only if fpjhw is now positive, else jdcfo.
rulgd n=this.GetSocketInState(State.Connected);
if (n==null) { return cahlb.jdcfo; }
if (n.fpjhw>0) { return cahlb.jutgs; }
if (!n.Connected) { return cahlb.jdcfo; }
if (!n.Poll(100,iasyd.lfphy)) { return cahlb.jutgs; }
if (n.fpjhw>0) { return cahlb.jutgs; }
return cahlb.jdcfo;
}

public int azotx(byte[] buffer,int offset,int count) {
xrpcj.olpeo(buffer,offset,count);
return this.Send(buffer,offset,count,System.Net.Sockets.SocketFlags.None);
}

/// <summary>向远程主机发送数据。</summary>
/// <param name="buffer">包含要发送的数据的缓冲区对象。</param>
/// <param name="offset">缓冲区中数据发送开始处的从零开始的字节位置。</param>
/// <param name="count">要发送的字节数。</param>
/// <param name="socketFlags">发送调用的行为。</param>
/// <returns>发送的字节数。</returns>
public int Send(byte[] buffer,int offset,int count,System.Net.Sockets.SocketFlags socketFlags) {
xrpcj.olpeo(buffer,offset,count);
rulgd n=this.GetConnectedSocket();
int remaining=count;
int sent,sendTimeout,start;
// A single send that takes everything returns at once; a zero count also returns here, since 0
// equals remaining.
sent=n.Send(buffer,offset,remaining,socketFlags);
if (sent==remaining) { return count; }
// The deadline for partial sends comes from settings.onnqz, falling back to the timeout field; if
// both are 0 or less the loop has no deadline.
sendTimeout=this.settings.onnqz;
if (sendTimeout<=0) { sendTimeout=this.timeout; }
// Example: count 1000 with a first send of 600 moves offset on by 600, leaves remaining 400 and
// starts the clock now.
offset+=sent; remaining-=sent; start=Environment.TickCount;
// count never changes, so the loop ends only by returning on completion or breaking at the
// deadline.
for (;count>0;) {
sent=n.Send(buffer,offset,remaining,socketFlags);
offset+=sent; remaining-=sent;
if (remaining==0) { return count; }
// Subtracting TickCount values as int keeps the elapsed time correct when the tick counter wraps.
if (sendTimeout>0 && Environment.TickCount-start>=sendTimeout) { break; }
}
// Reaching here means the deadline passed with bytes still unsent; how many were sent is not
// reported.
throw new vmzeg(global::gp.he(6605),vtntq.khpjz);
}

public int mojie(byte[] buffer,int offset,int count) {
xrpcj.olpeo(buffer,offset,count);
// Unlike Send, this makes one receive call and does not loop to fill count.
return this.GetConnectedSocket().Receive(buffer,offset,count,System.Net.Sockets.SocketFlags.None);
}

/// <summary>接收数据。</summary>
/// <param name="buffer">用于读入收到数据的缓冲区对象。</param>
/// <param name="offset">缓冲区中的数据接收开始处起的从零开始的字节位置。</param>
/// <param name="count">要接收的最大字节数。</param>
/// <param name="socketFlags">接收调用的行为。</param>
/// <returns>接收到的字节数。</returns>
public int Receive(byte[] buffer,int offset,int count,System.Net.Sockets.SocketFlags socketFlags) {
xrpcj.olpeo(buffer,offset,count);
return this.GetConnectedSocket().Receive(buffer,offset,count,socketFlags);
}

public int ntmmv(byte[] buffer) {
xrpcj.fyutw(buffer,global::gp.he(6443));
return this.Send(buffer,0,buffer.Length,System.Net.Sockets.SocketFlags.None);
}

public int zjghw(byte[] buffer,System.Net.Sockets.SocketFlags socketFlags) {
xrpcj.fyutw(buffer,global::gp.he(6443));
return this.Send(buffer,0,buffer.Length,socketFlags);
}

public int rxwxo(byte[] buffer,int size,System.Net.Sockets.SocketFlags socketFlags) {
// No check here; Send validates buffer and size with offset 0.
return this.Send(buffer,0,size,socketFlags);
}

public System.IAsyncResult ladjt(byte[] buffer,int offset,int count,System.Net.Sockets.SocketFlags socketFlags,System.AsyncCallback callback,object state) {
xrpcj.olpeo(buffer,offset,count);
// The matching aksgk also goes through GetConnectedSocket, so it throws if this instance has left
// Connected before the send is ended.
return this.GetConnectedSocket().ewwlg(buffer,offset,count,socketFlags,callback,state);
}

public int aksgk(System.IAsyncResult asyncResult) { return this.GetConnectedSocket().dwllf(asyncResult); }

public int gmjiy(byte[] buffer) {
xrpcj.fyutw(buffer,global::gp.he(6443));
return this.GetConnectedSocket().Receive(buffer,0,buffer.Length,System.Net.Sockets.SocketFlags.None);
}

public int ojpny(byte[] buffer,System.Net.Sockets.SocketFlags socketFlags) {
xrpcj.fyutw(buffer,global::gp.he(6443));
return this.GetConnectedSocket().Receive(buffer,0,buffer.Length,socketFlags);
}

public int ymsie(byte[] buffer,int size,System.Net.Sockets.SocketFlags socketFlags) {
xrpcj.olpeo(buffer,0,size);
return this.GetConnectedSocket().Receive(buffer,0,size,socketFlags);
}

public System.IAsyncResult bhhfc(byte[] buffer,int offset,int count,System.Net.Sockets.SocketFlags socketFlags,System.AsyncCallback callback,object state) {
xrpcj.olpeo(buffer,offset,count);
// Ended by pmnvn, which likewise needs the instance still Connected.
return this.GetConnectedSocket().dhhcl(buffer,offset,count,socketFlags,callback,state);
}

public int pmnvn(System.IAsyncResult asyncResult) { return this.GetConnectedSocket().ympew(asyncResult); }

public static bool clzqz(string address) { return rbaxv.iwogu(address); }

public static System.Net.IPEndPoint eydrk(string address,int port) {
return rbaxv.lvwon(address,port);
}

public static System.Net.IPEndPoint ujynv(System.Net.IPHostEntry hostEntry,int port) {
return rbaxv.jztkz(hostEntry,port);
}

/// <summary>禁用指定方向上的某些或所有操作。</summary>
public void Shutdown(System.Net.Sockets.SocketShutdown how) { this.GetConnectedSocket().Shutdown(how); }

/// <summary>根据指定的主机名和端口号建立连接。</summary>
/// <param name="serverName">目标主机的名称。</param>
/// <param name="serverPort">目标主机的端口号。</param>
public void Connect(string serverName,int serverPort) {
if (serverName==null) { throw new System.ArgumentNullException(global::gp.he(6434)); }
// Ports outside 1 to 65535 are rejected before a DnsEndPoint is built; name resolution happens in
// Connect(EndPoint).
if (serverPort<1 || serverPort>65535) { throw new System.ArgumentOutOfRangeException(global::gp.he(6453)); }
System.Net.DnsEndPoint endPoint=new System.Net.DnsEndPoint(serverName,serverPort);
this.Connect((System.Net.EndPoint)endPoint);
}

/// <summary>
/// Lets a derived type hand over a socket that is already connected; allowed only from Idle, and
/// records the socket's remote endpoint at once.
/// </summary>
protected void jxoyx(System.Net.Sockets.Socket socket) {
if (socket==null) { throw new System.ArgumentNullException(global::gp.he(27698)); }
else if (!socket.Connected) { throw new System.ArgumentException(global::gp.he(27698),global::gp.he(6408)); }
lock (this.syncRoot) {
this.ThrowIfClosed();
if (this.state!=State.Idle) { throw new System.InvalidOperationException(global::gp.he(6506)); }
this.state=State.Connected;
this.socket=new rulgd(socket);
this.remoteEndPoint=this.socket.RemoteEndPoint;
}
}

/// <summary>建立与指定的远程终结点的连接。</summary>
/// <param name="remoteEP">表示远程设备的 <see cref="T:System.Net.EndPoint"/>。</param>
public void Connect(System.Net.EndPoint remoteEP) {
if (remoteEP==null) { throw new System.ArgumentNullException(global::gp.he(27758)); }
this.ThrowIfClosed();
// IP endpoints pass straight through; a DnsEndPoint becomes the IP endpoint rbaxv.lvwon returns,
// or stays a DnsEndPoint when that is null; any other endpoint type throws.
System.Net.EndPoint target=remoteEP as System.Net.IPEndPoint;
if (target==null) {
System.Net.DnsEndPoint dnsEndPoint=remoteEP as System.Net.DnsEndPoint;
if (dnsEndPoint==null) { throw new vmzeg(global::gp.he(25918),vtntq.lbtat); }
target=rbaxv.lvwon(dnsEndPoint.Host,dnsEndPoint.Port);
if (target==null) { target=dnsEndPoint; }
}
bool finished=false;
bool timedOut=false;
ozejs draterior=null;
IDisposable waitHandle=null;
lock (this.syncRoot) {
this.ThrowIfClosed();
// The Idle check and the switch to Connecting share one lock, so two concurrent Connect calls
// cannot both pass.
if (this.state!=State.Idle) { throw new System.InvalidOperationException(global::gp.he(6506)); }
draterior=ozejs.hrrnz(this.settings,this.timeout,target);
if (this.timeout>0) {
// The timer cancels the draterior only while finished is still false; the check runs under
// syncRoot, so it cannot race the finally block that publishes the connected socket.
waitHandle=xrpcj.ojvsy(new System.Action(()=>
{
lock (this.syncRoot) {
if (!finished) { timedOut=true; draterior.hnphg(); }
}
}),(System.Action<System.Exception>)null,this.timeout);
}
this.state=State.Connecting;
this.pendingOperation=draterior;
}
bool completed=false;
System.Net.EndPoint connectedEndPoint=null;
try {
// Blocks until the connection is made or fails; the finally block publishes the outcome.
connectedEndPoint=draterior.vpjms(target);
completed=true;
return;
} catch (System.Net.Sockets.SocketException ex) {
lock (this.syncRoot) {
int errorCode=rbaxv.dwzzf(ex);
// A timeout error code, or the timer callback having cancelled the draterior, is reported as the
// same timeout failure, so a cancelled connect does not surface as a raw socket error.
if (errorCode==10060|timedOut) { throw new vmzeg(global::gp.he(6488),vtntq.akrhc); }
// Error 10035 is also mapped to the timeout failure, keeping the original as inner exception, but
// only when xrpcj.zzkvt is true.
if (errorCode==10035&&xrpcj.zzkvt) { throw new vmzeg(global::gp.he(6488),vtntq.akrhc,ex); }
}
// Other socket errors are wrapped in vmzeg; exceptions of other types pass through unwrapped but
// still run the finally block.
throw new vmzeg(ex);
} finally {
// Every path leaves Connecting here: success moves to Connected with the draterior's socket, and
// any failure moves to Closed, so a failed connect cannot be retried on this instance.
lock (this.syncRoot) {
finished=true;
this.pendingOperation=null;
if (completed) {
this.socket=draterior.eylcq();
this.remoteEndPoint=connectedEndPoint;
this.state=State.Connected;
} else {
this.state=State.Closed;
draterior.hnphg();
}
}
// The timer handle is disposed outside the lock, after finished is already true.
if (waitHandle!=null) { waitHandle.Dispose(); }
}
}

/// <summary>
/// Prepares to accept one incoming connection through the other jowgp and returns the endpoint
/// ezcib reports; on success the instance stays Listening with the acceptor kept in
/// pendingOperation for wejse.
/// </summary>
public System.Net.EndPoint kwrpz(lhgvg other) {
if (other==null) { throw new System.ArgumentNullException(global::gp.he(7870)); }
this.ThrowIfClosed();
jowgp otherConnection=other as jowgp;
// Only a jowgp is accepted as other.
if (otherConnection==null) { throw new System.InvalidOperationException(global::gp.he(7820)); }
bool finished=false;
ozejs acceptor=null;
lock (this.syncRoot) {
this.ThrowIfClosed();
if (this.state!=State.Idle) { throw new System.InvalidOperationException(global::gp.he(6506)); }
acceptor=ozejs.fntju(this.settings,this.timeout);
if (this.timeout>0) {
// The timer handle is not kept, so after success the timer can still fire; finished is then true
// and the acceptor is left alone.
xrpcj.ojvsy(new System.Action(()=>
{
lock (this.syncRoot) {
if (!finished) { acceptor.hnphg(); }
}
}),(System.Action<System.Exception>)null,this.timeout);
}
this.state=State.Listening;
this.pendingOperation=acceptor;
}
bool acceptCompleted=false;
try {
System.Net.EndPoint endPoint=acceptor.ezcib(otherConnection);
acceptCompleted=true;
return endPoint;
} catch (System.Net.Sockets.SocketException ex) {
throw new vmzeg(ex);
} finally {
lock (this.syncRoot) {
finished=true;
// Only failure clears the acceptor and closes; success keeps both for wejse.
if (!acceptCompleted) {
this.state=State.Closed;
this.pendingOperation=null;
acceptor.hnphg();
}
}
}
}

/// <summary>
/// Completes the accept prepared by kwrpz and returns a new connection with its own copy of the
/// settings; this instance ends Closed whether the accept succeeds or fails, so each listen yields
/// at most one connection.
/// </summary>
public lhgvg wejse() {
this.ThrowIfClosed();
bool finished=false;
ozejs acceptor=null;
lock (this.syncRoot) {
acceptor=this.pendingOperation;
// Requires a kwrpz that succeeded; in any other state this throws.
if (this.state!=State.Listening || acceptor==null) { throw new System.InvalidOperationException(global::gp.he(7874)); }
if (this.timeout>0) {
xrpcj.ojvsy(new System.Action(()=>
{
lock (this.syncRoot) {
if (!finished) { acceptor.hnphg(); }
}
}),(System.Action<System.Exception>)null,this.timeout);
}
this.state=State.Accepting;
}
try {
System.Net.EndPoint acceptedEndPoint=acceptor.flzes(); rulgd acceptedSocket=acceptor.eylcq();
// The accepted endpoint is stored on the new instance, so its RemoteEndPoint does not need to ask
// the socket.
return new jowgp(this.settings,acceptedSocket,acceptedEndPoint);
} catch (System.Net.Sockets.SocketException ex) {
throw new vmzeg(ex);
} finally {
lock (this.syncRoot) {
finished=true;
this.state=State.Closed;
this.pendingOperation=null;
// The acceptor is cancelled even on success, after eylcq has handed its socket to the new
// instance.
acceptor.hnphg();
}
}
}

/// <summary>关闭连接并释放所有相关资源。</summary>
public void Close() {
// Takes the socket and pending operation out under the lock, then closes them outside it, so a
// second Close finds both null and only sets Closed again.
rulgd oldSocket; ozejs oldPending;
lock (this.syncRoot) {
oldSocket=this.socket;
oldPending=this.pendingOperation;
this.state=State.Closed;
this.socket=null;
this.pendingOperation=null;
}
if (oldSocket!=null) { oldSocket.Close(); }
// A pending connect or accept is cancelled with hnphg, the same call the timers use.
if (oldPending!=null) { oldPending.hnphg(); }
}

public System.IAsyncResult bsbbj(string serverName,int serverPort,System.AsyncCallback callback,object state) {
System.Func<object> w=()=>
{
this.Connect(serverName,serverPort);
return null;
};
// Runs the blocking Connect through rlpyr.awwbi; vstta ends it through rlpyr.arftg.
return rlpyr.awwbi<object>(w,callback,state);
}

public System.IAsyncResult lxjhw(System.Net.EndPoint remoteEP,System.AsyncCallback callback,object state) {
System.Func<object> w=()=>
{
this.Connect(remoteEP);
return null;
};
return rlpyr.awwbi<object>(w,callback,state);
}

public void vstta(System.IAsyncResult asyncResult) { rlpyr.arftg<object>(asyncResult); }

public System.IAsyncResult wkgqe(lhgvg other,System.AsyncCallback callback,object state) {
System.Func<System.Net.EndPoint> w=()=>
{
return this.kwrpz(other);
};
// Same pattern for kwrpz, ended by pjrfn.
return rlpyr.awwbi<System.Net.EndPoint>(w,callback,state);
}

public System.Net.EndPoint pjrfn(System.IAsyncResult asyncResult) { return rlpyr.arftg<System.Net.EndPoint>(asyncResult); }

public System.IAsyncResult gkwrd(System.AsyncCallback callback,object state) {
System.Func<lhgvg> w=this.AcceptCore;
// Same pattern for wejse through AcceptCore, ended by gdlit.
return rlpyr.awwbi<lhgvg>(w,callback,state);
}

public lhgvg gdlit(System.IAsyncResult asyncResult) { return rlpyr.arftg<lhgvg>(asyncResult); }

/// <summary>释放所有资源。</summary>
public void Dispose() { this.Close(); }
krgyz<lhgvg> nbafo.dlcqj { get { return this; } }
krgyz<System.Net.Sockets.Socket> nbafo.teunl { get { return this.ljtpk; } }

internal System.Net.Sockets.Socket qgozr() {
// Takes the socket out via aaeqx and marks this instance Closed, so its Connected-only members
// stop using that socket.
var detached=this.GetConnectedSocket().aaeqx();
this.state=State.Closed;
return detached;
}

private lhgvg AcceptCore() { return this.wejse(); }
#endregion // 方法
#region 内部枚举

/// <summary>表示连接状态。</summary>
private enum State { Idle=0,Connecting=1,Connected=2,Listening=3,Accepting=4,Closed=5, }

#endregion // 内部枚举
}
}
