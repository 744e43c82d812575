/*
 * Runs one SSH transport connection over a socket. oujai sends the local identification and starts
 * the timer and an asynchronous read loop: BeginReceive fills receiveBuffer, then ProcessReceived
 * parses the remote identification line and after that framed packets, which ProcessPacket routes
 * by message number to transport handling, the key exchange object, the authentication object or
 * the session layer. Outgoing messages all pass through ovlnr, which checks the connection state
 * under syncRoot before encoding and writing. The state moves from kxmdq through hhxya, unhze and
 * uzgjl to xvcns and czaha, and Close runs its teardown once, however many paths reach it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Security;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Authentication;
using Rebex.Net.Protocols.Ssh;
namespace tbdon
{
internal abstract class bzpik : fscmr, IDisposable
{
/// <summary>
/// The timer fires every 20 seconds, so each timeout in OnTimer is detected up to one period late.
/// </summary>
private const int TimerPeriod = 20 * 1000;
private const int IdentificationTimeout = 30;
private const int KeyExchangeTimeout = 120;
/// <summary>
/// Guards state, keyExchange, sessionLayer and authentication changes, plus each encode-and-write
/// in ovlnr, so sends from several threads cannot interleave.
/// </summary>
private readonly object syncRoot;
private readonly hcjmt connection;
private readonly Type loggingType;
private readonly int loggingId;
private readonly kgeib kind;
private readonly System.Threading.Timer timer;
private readonly int id;
private lngoa keyExchangeResult;
private readonly DateTime createdUtc;
private readonly EndPoint localEndPoint;
private readonly EndPoint remoteEndPoint;
private System.Threading.Thread processingThread;
/// <summary>
/// Zero means no header of the current packet has been decoded yet; otherwise it holds the full
/// encoded length that ProcessReceived is waiting for.
/// </summary>
private int packetLength;
private readonly lkvby receiveBuffer;
private njgme receiveCodec;
private readonly chtbc emptyMessage;
private readonly lkvby sendBuffer;
private byte[] sendOutput;
private njgme sendCodec;
private rrldm state;
private tfjqa status;
private string remoteSoftware;
private string localIdentification;
/// <summary>
/// Set from the remote software name; while it is set, ovlnr holds back messages numbered 50 or
/// above until a running key exchange ends.
/// </summary>
private bool holdDuringKeyExchange;
private bool rekeyDisabled;
private byte[] remoteIdentificationBytes;
private byte[] localIdentificationBytes;
private byte[] sessionId;
private rdbxt localKexInit;
private rdbxt remoteKexInit;
private jljfv keyExchange;
private xjqxg authentication;
private jhaqp sessionLayer;
private bool closed;
private int keyExchangeTicks;
private int lastActivityTicks;
private int lastDataTicks;
/// <summary>
/// Counts sent bytes, and received bytes in state uzgjl; OnTimer compares it with rekeyByteLimit
/// and the counter resets when a key exchange starts or ends.
/// </summary>
private long bytesSinceKeyExchange;
private twfoi logWriter;
private bool idleCountsDataOnly;
private int idleTimeout;
private int keepAliveInterval;
private int authenticationTimeout;
private int rekeyInterval;
private long rekeyByteLimit;
private bool startKeyExchangeEarly;
public event EventHandler srqzr;
public event EventHandler ealno;
public event EventHandler<psmni<Exception>> kchnz;
internal abstract jljfv cnbiz(string remoteVersion);
internal abstract svrxm oqfif(string first, string second);
internal abstract xjqxg ssizc();
/// <summary>
/// Unknown message types fall through to a fixed prefix followed by the numeric value.
/// </summary>
private static string GetMessageName(ldoyn messageType)
{
switch (messageType)
{
case ldoyn.mfeaq:
return global::b.q(1399);
case ldoyn.ywxnh:
return global::b.q(1370);
case ldoyn.wovzy:
return global::b.q(1365);
case ldoyn.cezgz:
return global::b.q(1343);
case ldoyn.ijini:
return global::b.q(1289);
case ldoyn.nguti:
return global::b.q(1297);
case ldoyn.fczed:
return global::b.q(1528);
case ldoyn.ibsva:
return global::b.q(1480);
case ldoyn.yqxsn:
return global::b.q(1496);
case ldoyn.rkaec:
return global::b.q(1459);
case ldoyn.lgsyc:
return global::b.q(1455);
case ldoyn.xwsap:
return global::b.q(1432);
case ldoyn.pempm:
return global::b.q(1622);
case ldoyn.evlpi:
return global::b.q(1633);
case ldoyn.lefld:
return global::b.q(1614);
case ldoyn.sinoc:
return global::b.q(1585);
case ldoyn.nvjdv:
return global::b.q(1560);
case ldoyn.varpd:
return global::b.q(1760);
case ldoyn.mfrhb:
return global::b.q(1736);
case ldoyn.dwwiu:
return global::b.q(1757);
case ldoyn.wmrzo:
return global::b.q(1715);
case ldoyn.lxkky:
return global::b.q(1692);
case ldoyn.cjmby:
return global::b.q(1918);
case ldoyn.eplkl:
return global::b.q(1859);
case ldoyn.hjgrn:
return global::b.q(1837);
case ldoyn.elzpg:
return global::b.q(1841);
case ldoyn.vqkep:
return global::b.q(1819);
case ldoyn.tneal:
return global::b.q(2019);
case ldoyn.ykcpq:
return global::b.q(1995);
}
return global::b.q(2003) + ((int)messageType).ToString();
}
internal hcjmt jsyiq
{
get { return this.connection; }
}
public int tnyek
{
get { return this.id; }
}
public lngoa tmhjw
{
// Before the first key exchange finishes this returns lngoa.hpofj instead of null.
get { return this.keyExchangeResult ?? lngoa.hpofj; }
}
public object reinp { get; set; }
public string lustb
{
get { return this.remoteSoftware; }
}
public byte[] kymaw
{
get { return this.sessionId; }
}
EndPoint fscmr.xmsfd
{
get { return this.localEndPoint; }
}
EndPoint fscmr.bpwcg
{
get { return this.remoteEndPoint; }
}
zipwc[] fscmr.rvzgd()
{
// No channel list exists before authentication produces a session layer, so an empty array is
// returned.
if (this.sessionLayer == null)
return new zipwc[0];
return this.sessionLayer.eqdfy();
}
object fscmr.yddpi
{
get
{
var layer = this.sessionLayer as imucg;
if (layer == null)
return null;
return layer.zyrun();
}
}
tfjqa fscmr.kgjwr
{
get { return this.status; }
}
DateTime fscmr.bblor
{
get { return this.createdUtc; }
}
public twfoi koubp
{
get { return this.logWriter; }
set { this.logWriter = value; }
}
public int ohbzo
{
get { return this.idleTimeout; }
set { this.idleTimeout = value; }
}
public bool jkeke
{
get { return this.idleCountsDataOnly; }
set { this.idleCountsDataOnly = value; }
}
public int bhbxl
{
get { return this.keepAliveInterval; }
set { this.keepAliveInterval = value; }
}
public int ksbxh
{
get { return this.authenticationTimeout; }
set { this.authenticationTimeout = value; }
}
public int ozmot
{
get { return this.rekeyInterval; }
set { this.rekeyInterval = value; }
}
public long qhuas
{
get { return this.rekeyByteLimit; }
set { this.rekeyByteLimit = value; }
}
public bool zekco
{
get { return this.startKeyExchangeEarly; }
set { this.startKeyExchangeEarly = value; }
}
public string cnotp
{
get { return this.localIdentification; }
set { this.localIdentification = value; }
}
public bool cqris { get; set; }
public void fjzts(uwrar level, string message)
{
if (this.logWriter == null)
return;
if (level < this.logWriter.ihera)
return;
this.logWriter.msnja(level, this.loggingType, this.loggingId, global::b.q(1954), rkkrt.nmiry(global::b.q(1958), this.id, message));
}
/// <summary>
/// The level is checked before formatting so that suppressed messages cost no string formatting.
/// </summary>
public void oosee(uwrar level, string format, params object[] args)
{
if (this.logWriter == null)
return;
if (level < this.logWriter.ihera)
return;
this.fjzts(level, rkkrt.xtrgd(format, args));
}
internal bzpik(Socket socket, Type loggingType, int loggingId, int id, kgeib kind)
{
// Only the two kinds kgeib.dinhc and kgeib.tcaya are accepted; the kind decides who starts
// authentication and who may accept a service request.
if (socket == null)
throw new ArgumentNullException(global::b.q(1975));
switch (kind)
{
case kgeib.dinhc:
case kgeib.tcaya:
break;
default:
throw new ArgumentOutOfRangeException(global::b.q(1934));
}
this.syncRoot = new object();
this.createdUtc = DateTime.Now.ToUniversalTime();
this.lastActivityTicks = this.lastDataTicks = Environment.TickCount;
this.connection = new hcjmt(socket);
this.loggingType = loggingType;
this.loggingId = loggingId;
this.kind = kind;
this.localEndPoint = this.connection.gblsn;
this.remoteEndPoint = this.connection.xvlxa;
this.id = id;
this.receiveBuffer = new lkvby();
this.receiveCodec = new xxknx();
this.sendBuffer = new lkvby();
this.sendOutput = new byte[0];
this.sendCodec = new xxknx();
this.emptyMessage = new chtbc((byte[])null);
// A due time of -1 creates the timer disabled; oujai starts it once the identification has been
// sent.
this.timer = new System.Threading.Timer(this.OnTimer, null, -1, TimerPeriod);
this.status = tfjqa.iitpk;
}
internal void nagwe(njgme codec)
{
this.sendCodec = codec;
}
internal njgme zrufu { get { return this.sendCodec; } }
internal void oogzm(njgme codec)
{
this.receiveCodec = codec;
}
internal njgme iqzlq { get { return this.receiveCodec; } }
/// <summary>
/// Encodes and writes one message. If a key exchange must finish first, it retries every 100 ms
/// outside the lock, and after 300 retries (about 30 seconds) it fails. afterSend runs inside the
/// lock right after the write.
/// </summary>
internal void ovlnr(bryta message, System.Action afterSend = null)
{
bool skipped = false;
ldoyn messageType = 0;
try
{
var log = this.logWriter;
messageType = message.owvnj;
int length = 0;
byte[] rawPacket = null;
for (int attempt = 0; ; attempt++)
{
if (attempt > 0)
{
if (attempt == 1)
{
this.fjzts(uwrar.exvvo, global::b.q(1923));
}
else if (attempt > 300)
{
throw new SshException(false, dvgje.chagm, global::b.q(115));
}
System.Threading.Thread.Sleep(100);
}
lock (this.syncRoot)
{
switch (this.state)
{
case rrldm.uzgjl:
// The continue leaves the lock before the sleep, so the receive thread can finish the key exchange
// in the meantime.
if (this.holdDuringKeyExchange && this.keyExchange != null && (int)messageType >= 50)
continue;
break;
case rrldm.hhxya:
case rrldm.unhze:
// Before the first key exchange completes, only messages numbered below 50 (transport and key
// exchange) may go out.
if ((int)messageType >= 50)
throw new SshException(false, dvgje.chagm, global::b.q(92));
break;
case rrldm.xvcns:
// While disconnecting, only the disconnect message itself is sent; everything else is dropped and
// logged in the finally block.
if (messageType != ldoyn.mfeaq)
{
skipped = true;
return;
}
break;
case rrldm.czaha:
skipped = true;
return;
default:
throw new SshException(false, dvgje.chagm, global::b.q(30));
}
int now = Environment.TickCount;
this.sendBuffer.sngvn();
((lpgli)message).fnvfz(this.sendBuffer);
length = this.sendBuffer.cmquj;
// Payloads of 35000 bytes or more are refused. The output array grows to the payload length plus
// 8192 spare bytes for codec overhead; a 1000-byte payload needs 9192.
if (length >= 35000)
throw new SshException(false, dvgje.chagm, global::b.q(204));
if (this.sendOutput.Length < length + 8192)
this.sendOutput = new byte[length + 8192];
// Raw packet bytes are copied only at a level more verbose than cauce, because the codec may
// change the send buffer.
if (log != null && log.ihera < uwrar.cauce)
rawPacket = this.sendBuffer.xagop();
int outputLength = this.sendCodec.hapaz(this.sendBuffer.zznwn(), length, this.sendOutput);
this.connection.mdkho(this.sendOutput, 0, outputLength);
this.bytesSinceKeyExchange += length;
this.lastActivityTicks = now;
// After the disconnect message the send side of the socket is shut down, so nothing can follow it.
if (messageType == ldoyn.mfeaq)
this.connection.onwki(SocketShutdown.Send);
if (afterSend != null)
afterSend();
break;
}
}
if (log != null && log.ihera <= uwrar.cauce)
{
this.oosee(uwrar.cauce, global::b.q(169), GetMessageName(messageType), length);
if (rawPacket != null)
log.cslkm(0, this.loggingType, this.loggingId, global::b.q(1954), global::b.q(138), rawPacket, 0, rawPacket.Length);
}
return;
}
catch (SshException sshError)
{
// On the receive thread the error is passed up to ProcessPacket and logged there, so only other
// callers log here.
if (this.processingThread != System.Threading.Thread.CurrentThread)
this.oosee(uwrar.gnibw, global::b.q(152), sshError);
throw new SshException(sshError);
}
catch (SocketException socketError)
{
if (this.processingThread != System.Threading.Thread.CurrentThread)
{
if (jofnp.zeveu(socketError) == (int)SocketError.ConnectionAborted)
{
this.fjzts(uwrar.gsnnz, socketError.Message);
}
else
{
this.oosee(uwrar.gnibw, global::b.q(376), socketError);
}
// A socket failure on a message whose ildcs flag is false is swallowed after logging; otherwise
// callers get an SshException.
if (!message.ildcs)
return;
throw new SshException(false, dvgje.sgovg, global::b.q(349));
}
// On the receive thread the raw SocketException is rethrown so the receive error path sees it
// unchanged.
throw;
}
catch (Exception error)
{
if (this.processingThread != System.Threading.Thread.CurrentThread)
{
if (!message.ildcs && error is System.ObjectDisposedException)
return;
this.oosee(uwrar.gnibw, global::b.q(152), error);
}
throw new SshException(false, dvgje.chagm, global::b.q(306), error);
}
finally
{
if (skipped)
this.oosee(uwrar.exvvo, global::b.q(286), GetMessageName(messageType));
}
}
private void SendIdentification()
{
string identification = this.localIdentification;
if (identification == null)
identification = fpmvm.muzej();
this.oosee(uwrar.exvvo, global::b.q(504), identification);
this.localIdentificationBytes = Encoding.UTF8.GetBytes(identification);
// The stored identification bytes exclude the appended suffix; key exchange later uses them as
// they stand.
byte[] line = Encoding.UTF8.GetBytes(identification + global::b.q(5532));
this.connection.mdkho(line, 0, line.Length);
// With startKeyExchangeEarly the local key exchange init follows right away instead of waiting for
// the remote identification.
if (this.startKeyExchangeEarly)
this.hxczd();
}
/// <summary>
/// required is the number of unread bytes needed past the buffer's read offset. If they are already
/// buffered, processing is handed to tjcba.zlhpi instead of recursing.
/// </summary>
private void BeginReceive(int required)
{
var context = new ReceiveContext();
context.owner = this;
context.length = this.receiveBuffer.cmquj;
context.required = required;
context.offset = this.receiveBuffer.fxqqy;
if (context.length - context.offset >= context.required)
{
tjcba.zlhpi(this.ProcessReceivedCallback);
return;
}
if (context.offset > 0)
{
// When everything has been consumed the buffer is reset; when more than 36000 consumed bytes sit
// in front, they are dropped. For example, length 40100 and offset 40000 leave 100 bytes at offset
// 0.
if (context.length == context.offset)
{
this.receiveBuffer.sngvn();
context.length = 0;
context.offset = 0;
}
else if (context.offset > 36000)
{
this.receiveBuffer.dokec(context.offset);
context.length = this.receiveBuffer.cmquj;
context.offset = 0;
}
}
// Capacity is ensured for offset plus required bytes, and the read fills from the current end to
// the end of the array.
this.receiveBuffer.ngpau(context.offset + context.required);
byte[] buffer = this.receiveBuffer.zznwn();
this.connection.fggeq(buffer, context.length, buffer.Length - context.length, context.OnReceived);
}
/// <summary>
/// Captures offset, length and required at the moment of the read so the completion callback can
/// resume with the same values.
/// </summary>
private sealed class ReceiveContext
{
public bzpik owner;
public int offset;
public int length;
public int required;
internal void OnReceived(SocketException error, int count) { this.owner.OnDataReceived(this.offset, this.length, this.required, count, error); }
}
private void OnDataReceived(int offset, int length, int required, int count, SocketException error)
{
try
{
if (error != null)
{
string reason;
// The listed socket error codes end the connection with a logged reason and no disconnect message;
// any other code is rethrown into HandleReceiveError.
switch (jofnp.zeveu(error))
{
case 10053:
case 995:
reason = global::b.q(432);
break;
case 10004:
reason = global::b.q(610);
break;
case 10058:
reason = global::b.q(469);
break;
case 10054:
reason = global::b.q(388);
break;
case 10060:
reason = global::b.q(451);
break;
default:
throw error;
}
this.fjzts(uwrar.gsnnz, reason);
this.Fail(null);
return;
}
// A zero-byte read means the remote side closed the stream.
if (count == 0)
{
this.fjzts(uwrar.gsnnz, global::b.q(629));
this.Fail(null);
return;
}
if (this.state == rrldm.uzgjl)
this.bytesSinceKeyExchange += count;
length += count;
this.receiveBuffer.cmquj = length;
// A partial read issues another read with the same requirement until the needed bytes are present.
if (length - offset < required)
{
this.BeginReceive(required);
return;
}
this.ProcessReceived();
}
catch (Exception ex)
{
this.HandleReceiveError(ex);
}
}
private void ProcessReceivedCallback(object unused)
{
try
{
this.ProcessReceived();
}
catch (Exception ex)
{
this.HandleReceiveError(ex);
}
}
/// <summary>
/// Logging failures are swallowed so that Fail always runs and the connection is torn down.
/// </summary>
private void HandleReceiveError(Exception error)
{
try
{
var sshError = error as SshException;
if (sshError != null)
{
if (sshError.IsSafe)
{
this.fjzts(uwrar.gsnnz, error.Message);
}
else
{
this.oosee(uwrar.gnibw, global::b.q(514), error.Message, error);
}
}
else
{
this.oosee(uwrar.gnibw, global::b.q(559), error);
}
}
catch
{
}
Fail(error);
}
internal enum rrldm
{
kxmdq = 0,
hhxya,
unhze,
uzgjl,
xvcns,
czaha,
}
private void ProcessIdentification()
{
bool found = false;
int end;
// Searches for the end of a line; with none found it fails above 128 KiB of buffered data,
// otherwise it waits for one more byte.
for (end = 0; end < this.receiveBuffer.cmquj; end++)
{
if (this.receiveBuffer[end] == (byte)'\n')
{
found = true;
break;
}
}
if (!found)
{
if (this.receiveBuffer.cmquj > 128 * 1024)
throw new SshException(true, dvgje.lifai, global::b.q(680));
this.BeginReceive(this.receiveBuffer.cmquj + 1);
return;
}
string line = null;
byte[] lineBytes = null;
found = false;
// Only lines longer than three bytes that start with the expected prefix count as the
// identification; other lines are discarded and the scan repeats.
if (end > 3)
{
int lineLength = end;
if (this.receiveBuffer[lineLength - 1] == (byte)'\r')
lineLength--;
lineBytes = this.receiveBuffer.oolym(lineLength);
line = adxpa.whhev(Encoding.UTF8, lineBytes, 0, lineLength);
if (line.StartsWith(global::b.q(541)))
{
// Skips the terminator after the line text: 1 byte for a bare newline, 2 when a carriage return
// was stripped.
this.receiveBuffer.ocogc(end + 1 - lineLength);
found = true;
}
}
if (!found)
{
this.receiveBuffer.dokec(end + 1);
this.BeginReceive(this.receiveBuffer.cmquj + 1);
return;
}
this.remoteIdentificationBytes = lineBytes;
string identification = line;
this.oosee(uwrar.exvvo, global::b.q(534), identification);
this.state = rrldm.unhze;
if (!identification.StartsWith(global::b.q(766)) && !identification.StartsWith(global::b.q(759)))
throw new SshException(true, dvgje.xcqwf, global::b.q(718));
// The software name is whatever follows the first '-' found from index 4. For "abc-1.9-Name" that
// '-' is at index 7, so start is 8 and the name is "Name". When no '-' is found, start is 0 and
// the line is rejected.
int start = identification.IndexOf('-', 4) + 1;
if (start < 4 || start >= identification.Length)
throw new SshException(true, dvgje.lifai, global::b.q(680));
this.remoteSoftware = identification.Substring(start);
if (this.remoteSoftware.Length == 0)
throw new SshException(true, dvgje.lifai, global::b.q(680));
if (this.remoteSoftware.StartsWith(global::b.q(689), StringComparison.Ordinal) || this.remoteSoftware.StartsWith(global::b.q(655), StringComparison.Ordinal))
{
this.fjzts(uwrar.exvvo, global::b.q(872));
this.holdDuringKeyExchange = true;
}
else if (this.remoteSoftware.StartsWith(global::b.q(851), StringComparison.Ordinal) || this.remoteSoftware.StartsWith(global::b.q(814), StringComparison.Ordinal) || this.remoteSoftware.StartsWith(global::b.q(805), StringComparison.Ordinal))
{
this.rekeyDisabled = true;
}
// Starts the local key exchange, which is a no-op if it already began early, then waits for the
// first encrypted block of bdtmm bytes.
this.hxczd();
this.BeginReceive(this.receiveCodec.bdtmm);
}
/// <summary>
/// Starts the connection and may be called once, only from state kxmdq. A failure closes the socket
/// and timer; socket errors propagate unchanged and others are wrapped.
/// </summary>
public void oujai()
{
lock (this.syncRoot)
{
if (this.state != rrldm.kxmdq)
throw new InvalidOperationException(global::b.q(816));
}
try
{
this.state = rrldm.hhxya;
this.SendIdentification();
this.timer.Change(TimerPeriod, TimerPeriod);
this.BeginReceive(1);
}
catch (Exception error)
{
this.status = tfjqa.mapcg;
this.state = rrldm.czaha;
this.connection.puuxf();
this.timer.Dispose();
if (error is SocketException)
throw;
throw new SshException(false, dvgje.chagm, global::b.q(790), error);
}
}
private void ProcessReceived()
{
switch (this.state)
{
case rrldm.hhxya:
this.ProcessIdentification();
break;
case rrldm.czaha:
this.fjzts(uwrar.gsnnz, global::b.q(1014));
break;
default:
byte[] buffer = this.receiveBuffer.zznwn();
int offset = this.receiveBuffer.fxqqy;
// The header is decoded only once per packet; its length must lie between the codec block size and
// 128 KiB.
if (this.packetLength == 0)
{
int header = this.receiveCodec.vfyfw(buffer, offset, this.receiveCodec.bdtmm);
this.packetLength = this.receiveCodec.wwcyp(buffer, offset, header);
if (this.packetLength > 128 * 1024)
throw new SshException(true, dvgje.lifai, rkkrt.nmiry(global::b.q(966), this.packetLength));
if (this.packetLength < this.receiveCodec.bdtmm)
throw new SshException(true, dvgje.lifai, rkkrt.nmiry(global::b.q(934), this.packetLength));
}
if (this.packetLength > this.receiveBuffer.cmquj - this.receiveBuffer.fxqqy)
{
this.BeginReceive(this.packetLength);
return;
}
byte[] payload;
int payloadLength = this.receiveCodec.llpdi(new ArraySegment<byte>(buffer, offset, this.packetLength), out payload);
int sequenceNumber = this.receiveCodec.ebwgb;
// The packet is consumed before dispatch, and packetLength is cleared afterward so the next read
// starts a new header.
this.receiveBuffer.ocogc(this.packetLength);
bool keepGoing = this.ProcessPacket(payload, payloadLength, sequenceNumber);
this.packetLength = 0;
// A false result means the remote side disconnected, so the connection fails without a reason of
// its own.
if (!keepGoing)
{
this.fjzts(uwrar.gsnnz, global::b.q(903));
this.Fail(null);
return;
}
this.BeginReceive(this.receiveCodec.bdtmm);
break;
}
}
private bool ProcessPacket(byte[] payload, int payloadLength, int sequenceNumber)
{
int now = Environment.TickCount;
this.lastActivityTicks = now;
lkvby reader = new lkvby(payload, payloadLength);
ldoyn messageType = (ldoyn)reader.xnbml();
switch (messageType)
{
case ldoyn.mfeaq:
this.status = tfjqa.gtqsb;
this.state = rrldm.xvcns;
break;
// These two message types update the data timestamp, which the idle check uses when
// idleCountsDataOnly is set.
case ldoyn.lezlq:
case ldoyn.kiqau:
this.lastDataTicks = now;
break;
}
var log = this.logWriter;
if (log != null && log.ihera <= uwrar.cauce)
{
this.oosee(uwrar.cauce, global::b.q(15459), GetMessageName(messageType), payloadLength);
if (log.ihera < uwrar.cauce)
{
log.cslkm(0, this.loggingType, this.loggingId, global::b.q(1954), global::b.q(15424), reader.zznwn(), 0, reader.cmquj);
}
}
// Dispatch goes by the tens digit of the message number: 0–2 transport, 3–4 key exchange method,
// 5–7 authentication, and anything higher goes to the session layer.
int group = (int)messageType / 10;
// Marks this thread so ovlnr, when called from inside a handler, rethrows instead of logging a
// second time.
this.processingThread = System.Threading.Thread.CurrentThread;
try
{
switch (group)
{
case 0:
case 1:
case 2:
return this.ProcessTransportPacket(messageType, reader, sequenceNumber);
case 3:
case 4:
if (this.keyExchange == null)
throw new SshException(true, dvgje.lifai, global::b.q(15402));
this.keyExchange.ztlsl(messageType, reader);
return true;
case 5:
case 6:
case 7:
if (this.authentication == null)
throw new SshException(true, dvgje.lifai, global::b.q(15414));
// Authentication messages are refused while a key exchange is running.
if (this.keyExchange != null)
throw new SshException(true, dvgje.lifai, global::b.q(15377));
if (this.authentication.eylfn(messageType, reader) == false)
this.OnAuthenticated();
return true;
default:
if (this.sessionLayer == null)
{
// With no session layer yet, undefined message numbers get a reply carrying the sequence number,
// while defined but unexpected ones are fatal.
if (!System.Enum.IsDefined(typeof(ldoyn), messageType))
{
this.ovlnr(new ylakz(sequenceNumber));
return true;
}
throw new SshException(true, dvgje.lifai, global::b.q(15532) + ((int)messageType).ToString() + global::b.q(15549));
}
this.sessionLayer.gbqeg(messageType, reader, sequenceNumber);
return true;
}
}
catch (Exception error)
{
var message = rkkrt.nmiry(global::b.q(15518), GetMessageName(messageType));
var sshError = error as SshException;
// Errors are wrapped with the message name; public SshExceptions are copied unchanged so their
// text can go into the disconnect message.
if (sshError == null)
{
throw new SshException(false, dvgje.lifai, message, error);
}
if (sshError.IsPublic)
throw new SshException(sshError);
throw new SshException(false, sshError.Reason, message + global::b.q(7215) + sshError.Message, sshError);
}
finally
{
this.processingThread = null;
}
}
private bool ProcessTransportPacket(ldoyn messageType, lkvby reader, int sequenceNumber)
{
switch (messageType)
{
case ldoyn.mfeaq:
this.status = tfjqa.gtqsb;
this.state = rrldm.xvcns;
new jwwkq(reader);
try
{
// State is already xvcns here, so ovlnr lets only the disconnect reply through. Returning false
// then makes ProcessReceived call Fail, which finds the connection closed.
this.Disconnect(global::b.q(15741), dvgje.chagm);
}
catch (SocketException)
{
}
return false;
case ldoyn.ywxnh:
break;
case ldoyn.wovzy:
new ylakz(reader);
throw new SshException(false, dvgje.chagm, global::b.q(15658));
case ldoyn.cezgz:
new rrxjn(reader);
break;
case ldoyn.ijini:
// A service request is accepted only by kind tcaya, only after the first key exchange, and only
// once.
if (this.kind != kgeib.tcaya)
throw new SshException(true, dvgje.lifai, global::b.q(15625));
if (this.state != rrldm.uzgjl)
throw new SshException(true, dvgje.chagm, global::b.q(15865));
if (this.authentication != null)
throw new SshException(true, dvgje.lifai, global::b.q(15779));
var request = new uvjpi(reader);
if (request.sqwyr != global::b.q(15770))
throw new SshException(true, dvgje.ksjah, global::b.q(15767));
this.fjzts(uwrar.exvvo, global::b.q(15988));
this.authentication = this.ssizc();
this.authentication.lopec();
var accept = new llkfw(request.sqwyr);
this.ovlnr(accept, null);
break;
case ldoyn.nguti:
if (this.authentication == null)
throw new SshException(true, dvgje.lifai, global::b.q(15414));
this.authentication.eylfn(messageType, reader);
break;
case ldoyn.fczed:
// A second remote key exchange init while one is pending is a protocol error.
if (this.remoteKexInit != null)
throw new SshException(true, dvgje.lifai, global::b.q(15955));
this.remoteKexInit = new rdbxt(reader);
this.keyExchangeResult = this.CompleteKeyExchange();
break;
case ldoyn.ibsva:
if (this.keyExchange == null)
throw new SshException(true, dvgje.lifai, global::b.q(15402));
this.keyExchange.ztlsl(messageType, reader);
this.OnKeyExchangeDone();
break;
default:
this.ovlnr(new ylakz(sequenceNumber), null);
break;
}
return true;
}
/// <summary>
/// Starts a key exchange unless one is already running, so the timer, the remote init and
/// startKeyExchangeEarly can all call it. keyExchange is set only after the init has been sent.
/// </summary>
public void hxczd()
{
lock (this.syncRoot)
{
if (this.keyExchange != null)
return;
this.fjzts(uwrar.exvvo, global::b.q(15924));
this.status = tfjqa.cvkxy;
var exchange = this.cnbiz(this.remoteSoftware);
this.localKexInit = exchange.rnbyg();
this.ovlnr(this.localKexInit, null);
this.bytesSinceKeyExchange = 0L;
this.keyExchange = exchange;
}
}
private lngoa CompleteKeyExchange()
{
// When the remote side starts the exchange, this sends the local init first; both inits and both
// identification lines go into the computation.
this.hxczd();
return this.keyExchange.zwhts(this.localIdentificationBytes, this.remoteIdentificationBytes, this.localKexInit, this.remoteKexInit);
}
private void OnKeyExchangeDone()
{
lock (this.syncRoot)
{
// The session id comes from the first exchange and is kept across later rekeys.
if (this.sessionId == null)
this.sessionId = this.keyExchange.gmocw;
this.keyExchange = null;
this.remoteKexInit = null;
this.localKexInit = null;
this.state = rrldm.uzgjl;
this.keyExchangeTicks = Environment.TickCount;
this.bytesSinceKeyExchange = 0L;
}
this.fjzts(uwrar.exvvo, global::b.q(16123));
// A rekey after authentication only restores the status; the event and the creation of
// authentication happen after the first exchange only.
if (this.sessionLayer != null)
{
this.status = tfjqa.xwrem;
return;
}
this.status = tfjqa.veumy;
try
{
var handler = this.srqzr;
if (handler != null)
handler(this, EventArgs.Empty);
}
catch (Exception ex)
{
this.oosee(uwrar.gnibw, global::b.q(16066), ex);
}
// Kind dinhc starts authentication itself, while kind tcaya waits for a service request in
// ProcessTransportPacket.
if (this.kind == kgeib.dinhc && this.authentication == null)
{
this.authentication = this.ssizc();
this.authentication.lopec();
}
}
private void OnAuthenticated()
{
string userName;
lock (this.syncRoot)
{
userName = this.authentication.pmehi;
// The authentication object yields the session layer, and clearing it routes later messages to
// that layer.
this.sessionLayer = this.authentication.clvww();
this.authentication = null;
}
if (this.kind == kgeib.tcaya)
this.oosee(uwrar.exvvo, global::b.q(16063), userName, this.sessionLayer.whylr);
else
this.oosee(uwrar.exvvo, global::b.q(16029), this.sessionLayer.whylr);
this.status = tfjqa.xwrem;
this.sessionLayer.ghtuu(this);
try
{
var handler = this.ealno;
if (handler != null)
handler(this, EventArgs.Empty);
}
catch (Exception ex)
{
this.oosee(uwrar.gnibw, global::b.q(16241), ex);
}
}
/// <summary>
/// Checks, in order, the identification timeout, the key exchange timeout, the authentication
/// timeout, idle, rekey and keep-alive. Settings below 10 seconds disable their checks, and every
/// exception is swallowed.
/// </summary>
private void OnTimer(object timerState)
{
try
{
int now = Environment.TickCount;
// Subtracting the TickCount values stays correct across int wrap-around; the result is whole
// seconds.
int idle = (now - this.lastActivityTicks) / 1000;
if (this.state == rrldm.hhxya)
{
if (idle >= IdentificationTimeout)
{
this.oosee(uwrar.gsnnz, global::b.q(16160), idle);
this.Disconnect(global::b.q(16358), dvgje.chagm);
}
return;
}
if (this.keyExchange != null)
{
if (idle >= KeyExchangeTimeout)
{
this.oosee(uwrar.gsnnz, global::b.q(16324), idle);
this.Disconnect(global::b.q(16268), dvgje.vcoed);
}
return;
}
int sinceKeyExchange = (now - this.keyExchangeTicks) / 1000;
if (this.sessionLayer == null)
{
if (this.authentication != null && this.authenticationTimeout >= 10 && sinceKeyExchange >= this.authenticationTimeout)
{
this.oosee(uwrar.gsnnz, global::b.q(16276), sinceKeyExchange);
this.Disconnect(global::b.q(14380), dvgje.chagm);
}
return;
}
if (this.idleTimeout >= 10)
{
int inactive;
if (this.idleCountsDataOnly == true)
inactive = (now - this.lastDataTicks) / 1000;
else
inactive = idle;
if (inactive >= this.idleTimeout)
{
this.oosee(uwrar.gsnnz, global::b.q(14358), idle);
this.Disconnect(global::b.q(14559), dvgje.chagm);
return;
}
}
if (!this.rekeyDisabled)
{
// && binds tighter than ||, so either an elapsed interval or the byte limit starts a rekey. For
// example, an interval of 3600 with the last exchange 3620 seconds ago starts one.
if (this.rekeyInterval >= 10 && sinceKeyExchange >= this.rekeyInterval || this.rekeyByteLimit > 0 && this.bytesSinceKeyExchange >= this.rekeyByteLimit)
{
this.hxczd();
return;
}
}
if (this.keepAliveInterval >= 10)
{
if (idle >= this.keepAliveInterval)
{
this.fjzts(uwrar.exvvo, global::b.q(14518));
this.ovlnr(new chtbc(uaucb.wtfdd(4)), null);
}
}
}
catch
{
}
}
public void hldzy()
{
lock (this.syncRoot)
{
Disconnect(global::b.q(1014), dvgje.chagm);
}
}
public void Dispose()
{
Close(null);
}
/// <summary>
/// In state kxmdq the reason is written as plain ASCII bytes because no framing exists yet. In
/// hhxya nothing is sent. In unhze, uzgjl and xvcns a disconnect message is sent. Other socket
/// errors are rethrown and skip Dispose.
/// </summary>
private void Disconnect(string reason, dvgje code)
{
if (this.state != rrldm.czaha)
{
try
{
switch (this.state)
{
case rrldm.kxmdq:
{
byte[] data = Encoding.ASCII.GetBytes(reason);
this.connection.mdkho(data, 0, data.Length);
break;
}
case rrldm.unhze:
case rrldm.uzgjl:
case rrldm.xvcns:
{
var message = new jwwkq(code, reason);
this.ovlnr(message, null);
break;
}
}
}
catch (ObjectDisposedException)
{
this.fjzts(uwrar.exvvo, global::b.q(14493));
}
catch (SocketException socketError)
{
int errorCode = jofnp.zeveu(socketError);
if (errorCode == (int)SocketError.ConnectionAborted)
this.fjzts(uwrar.exvvo, global::b.q(14493));
else
throw new SocketException(errorCode);
}
}
this.Dispose();
}
/// <summary>
/// A public SshException sends its own message and reason, a socket error sends nothing, and any
/// other error sends a generic reason. A null error only closes. Nothing thrown here escapes.
/// </summary>
private void Fail(Exception error)
{
try
{
var sshError = error as SshException;
try
{
if (error != null)
{
if (sshError != null && sshError.IsPublic)
this.Disconnect(sshError.Message, sshError.Reason);
else if (!(error is SocketException))
this.Disconnect(global::b.q(7684), dvgje.chagm);
}
}
catch
{
}
this.Close(error);
}
catch
{
}
}
private void Close(Exception error)
{
try
{
lock (this.syncRoot)
{
// The flag makes teardown and the kchnz event run once; the return inside the lock leaves the
// whole method.
if (this.closed)
return;
this.status = tfjqa.mapcg;
this.state = rrldm.czaha;
this.connection.puuxf();
this.timer.Dispose();
this.closed = true;
}
// The session layer is notified outside the lock, after the socket is already shut.
if (this.sessionLayer != null)
this.sessionLayer.mqdlr();
}
catch (Exception ex)
{
this.fjzts(uwrar.gnibw, ex.Message);
}
try
{
var handler = this.kchnz;
if (handler != null)
handler(this, new psmni<Exception>(error));
}
catch (Exception ex)
{
this.oosee(uwrar.gnibw, global::b.q(14662), ex);
}
}
}
}
