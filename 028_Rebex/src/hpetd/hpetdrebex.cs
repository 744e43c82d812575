/*
 * Wraps a connected socket as a byte channel for an FTP session, either plain (ypshl) or
 * TLS-capable (jryew). The constructor picks the channel and the log writer. EstablishAsync runs
 * the channel's start step and may then keep reading until end of stream or timeout. StartTlsAsync
 * upgrades a TLS-capable channel and records the negotiated cipher, session and protocol.
 * ReadAsync and WriteAsync move data, count bytes and report activity to the shared tracker, and
 * CloseAsync disposes the channel.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace hpetd{internal class ServerConnection{
/// <summary>
/// sequenceCounter is static, so every instance in the process draws from one counter. isSecure
/// turns true only after StartTlsAsync completes, and from then on ReadAsync and WriteAsync stop
/// dumping plaintext data to the verbose log.
/// </summary>
private static long sequenceCounter;private readonly qxnob channel;private readonly jryew tlsSocket;private readonly bool isServer;private readonly System.Net.IPEndPoint localEndPoint;private readonly System.Net.IPEndPoint remoteEndPoint;private readonly wnjvo settings;private readonly hpgee activityTracker;private readonly nwdtk closeGuard;private System.Threading.CancellationToken cancellationToken;private gjdcw logWriter;private long bytesSent;private long bytesReceived;private bool isSecure;private jubaj cipher;private ckguk tlsSession;private lwptj protocol;private const int ReadBufferSize=4096;private const int TlsVersion13=772;
public System.Net.IPEndPoint LocalEndPoint{get{return localEndPoint;}}
public System.Net.IPEndPoint RemoteEndPoint{get{return remoteEndPoint;}}
public System.Threading.CancellationToken CancellationToken{get{return cancellationToken;}set{cancellationToken=value;}}
public gjdcw LogWriter{get{return logWriter;}private set{logWriter=value;}}
public long BytesSent{get{return bytesSent;}private set{bytesSent=value;}}
public long BytesReceived{get{return bytesReceived;}private set{bytesReceived=value;}}
public bool IsSecure{get{return isSecure;}private set{isSecure=value;}}
public bool HasCipher{get{return Cipher!=null;}}
public jubaj Cipher{get{return cipher;}private set{cipher=value;}}
public ckguk TlsSession{get{return tlsSession;}private set{tlsSession=value;}}
public int TlsStatus{get{return tlsSocket.vvxdv;}}
public lwptj Protocol{get {return protocol;}private set{protocol=value;}}
/// <summary>
/// Server connections get a {SEQ:n} prefix on their log writer so that interleaved sessions can be
/// told apart, while clients keep the given log. With TLS, passed parameters go through hjdpa
/// before use, and tcetr is set to the opposite of server. Socket receive and send timeouts of 0
/// mean no limit, so time limits come from the cancellation token and EstablishAsync's own
/// deadline.
/// </summary>
public ServerConnection(System.Net.Sockets.Socket socket,bool useTls,bool server,wnjvo connectionSettings,pgsub tlsParameters,hpgee tracker,gjdcw log,System.Threading.CancellationToken token){localEndPoint=(System.Net.IPEndPoint)socket.LocalEndPoint;remoteEndPoint=(System.Net.IPEndPoint)socket.RemoteEndPoint;isServer=server;activityTracker=tracker;settings=connectionSettings;closeGuard=new nwdtk();CancellationToken=token;string sequencePrefix=server?$"{{SEQ:{NextSequenceNumber()}}} ":null;LogWriter=server?mdxla.bkvek(log,sequencePrefix,0):log;socket.ReceiveTimeout=0;socket.SendTimeout=0;if(useTls){tlsSocket=new jryew(socket,true);if(tlsParameters!=null){tlsSocket.srzma=tlsParameters.hjdpa();}else if(tlsSocket.srzma==null){tlsSocket.srzma=new pgsub();}tlsSocket.srzma.tcetr=!server;tlsSocket.xndog=(lwioo)mdxla.bkvek(log,server?sequencePrefix:"{SEQ} ",10);tlsSocket.glabw=0;tlsSocket.irrms=0;tlsSocket.Timeout=0;channel=tlsSocket;}else channel=new ypshl(socket);}
/// <summary>
/// Wraps at 10000 and skips 0. If the counter reaches 10000, 10000 % 10000 is 0, so it increments
/// again to 10001 and returns 1. Interlocked keeps concurrent constructors from reading the same
/// increment.
/// </summary>
private long NextSequenceNumber(){long number=System.Threading.Interlocked.Increment(ref sequenceCounter) %10000L;if(number==0){number=System.Threading.Interlocked.Increment(ref sequenceCounter) %10000L;}return number;}
/// <summary>
/// Needs a TLS-capable connection that is not yet secure, plus at least one protocol. The result
/// fields are set only after hyjeh completes, so a cancelled or failed handshake leaves IsSecure
/// false.
/// </summary>
public async Task StartTlsAsync(lwptj[]protocols){if(tlsSocket==null)throw new Rebex.Net.Servers.Ftp.FtpSessionException("Starting implicit SSL handshake on a non-SSL connection.",isServer);if(IsSecure)throw new Rebex.Net.Servers.Ftp.FtpSessionException("Resumption of SSL session is not allowed",isServer);if(protocols.Length==0)throw new Rebex.Net.Servers.Ftp.FtpSessionException(" At least one supported protocol must be defined when calling StartSsl (otherwise the connection is closed).",isServer);tlsSocket.srzma.vbpgp=protocols;await tlsSocket.hyjeh().WaitAsync(CancellationToken).ConfigureAwait(false);IsSecure=true;Cipher=tlsSocket.najzz;TlsSession=tlsSocket.hsamk;Protocol=tlsSocket.otagl;activityTracker.yjjyb(isServer?ctpoi.svvtx:ctpoi.rjcgl);}
/// <summary>
/// Client only. When the negotiated cipher's kthbw equals TlsVersion13, it awaits whcnq and reports
/// activity. For any other value it returns without doing anything.
/// </summary>
public async Task ShutdownTlsAsync(){if(isServer)throw new Rebex.Net.Servers.Ftp.FtpSessionException("The Shutdown method is not supported on the server session.",true);if(tlsSocket==null)throw new Rebex.Net.Servers.Ftp.FtpSessionException("Starting implicit SSL handshake on a non-SSL connection.",isServer);if(!IsSecure)throw new Rebex.Net.Servers.Ftp.FtpSessionException("Shutdown of SSL session is not allowed",isServer);if((int)Cipher.kthbw==TlsVersion13){await tlsSocket.whcnq().WaitAsync(CancellationToken).ConfigureAwait(false);activityTracker.yjjyb(isServer?ctpoi.svvtx:ctpoi.rjcgl);}}
/// <summary>
/// Returns whatever the channel read, possibly 0. Bytes are counted and activity is reported even
/// for a 0-byte read.
/// </summary>
public async Task<int> ReadAsync(System.ArraySegment<byte>buffer){int read=await kstag.pxlfk((htwlt)channel,buffer,CancellationToken).ConfigureAwait(false);if(!IsSecure&&read>0&&wnrwh.jkpgn(LogWriter,qfhoo.Verbose))mdxla.ovmfj(LogWriter,"Read: ",buffer.Slice(0,read));BytesReceived+=read;activityTracker.yjjyb(isServer?ctpoi.svvtx:ctpoi.rjcgl);return read;}
/// <summary>
/// Advances the segment by each partial write until it is empty. A write of 0 ends the loop with
/// the rest of the buffer unsent.
/// </summary>
public async Task WriteAsync(System.ArraySegment<byte>buffer){while(buffer.Count>0){int written=await kstag.uquiy((dbhdg)channel,buffer,CancellationToken).ConfigureAwait(false);if(written==0)break;if(!IsSecure&&written>0&&wnrwh.jkpgn(LogWriter,qfhoo.Verbose))mdxla.ovmfj(LogWriter,"Write: ",buffer.Slice(0,written));BytesSent+=written;buffer=buffer.Slice(written);activityTracker.yjjyb(isServer?ctpoi.svvtx:ctpoi.rjcgl);}}
/// <summary>
/// Runs lddni under the kdmqd limit, mapping aborts and other failures to tmlpo and timeouts to
/// nrcpa. If smhnx is off, it returns yiiyn at once. Otherwise it keeps reading into one reused
/// buffer until end of stream (yiiyn) or the deadline. Example: started at tick 1000 with a 5000 ms
/// limit, the deadline is 6000. Once 1 ms or less remains, it allows one last 1 ms read, and the
/// next pass reports a timeout.
/// </summary>
public async Task<jhtis> EstablishAsync(){mdxla.wowyh(LogWriter,"Establishing ",isServer?"SERVER ":"CLIENT ");int startTime=Environment.TickCount;try{await ((dbhdg)channel).lddni().WaitAsync(settings.kdmqd,CancellationToken).ConfigureAwait(false);}catch(Exception ex){if(mdxla.aviay(ex)){mdxla.kjtms(LogWriter,"Session aborted.");return jhtis.tmlpo;}if(mdxla.ykvzo(ex)){mdxla.kjtms(LogWriter,"Session timed out.");return jhtis.nrcpa;}mdxla.jkaaz(LogWriter,qfhoo.Info,"Session failed to start",ex,true);return jhtis.tmlpo;}if(!settings.smhnx)return jhtis.yiiyn;System.ArraySegment<byte>buffer=new System.ArraySegment<byte>(new byte[ReadBufferSize]);bool deadlinePassed=false;int deadline=startTime+(int)settings.kdmqd.TotalMilliseconds;while(true){int remaining=deadline-Environment.TickCount;if(remaining<=1){if(deadlinePassed){mdxla.kjtms(LogWriter,"Session timed out.");return jhtis.nrcpa;}else{remaining=1;deadlinePassed=true;}}mdxla.kjtms(LogWriter,"Reading Async ASYNC...");int read;try{read=await kstag.wcufw((htwlt)channel,buffer,remaining,CancellationToken).ConfigureAwait(false);}catch(Exception ex){if(mdxla.aviay(ex)){mdxla.kjtms(LogWriter,"Session aborted.");return jhtis.tmlpo;}else if(mdxla.ykvzo(ex)){mdxla.kjtms(LogWriter,"Session timed out.");return jhtis.nrcpa;}else{mdxla.jkaaz(LogWriter,qfhoo.Info,"Session failed to start",ex,true);return jhtis.tmlpo;}}if(read<=0){mdxla.kjtms(LogWriter,"Read got 0 bytes.");return jhtis.yiiyn;}activityTracker.yjjyb(isServer?ctpoi.svvtx:ctpoi.rjcgl);}}
/// <summary>
/// Disposal of the channel depends on closeGuard.urzfa returning true.
/// </summary>
public async Task CloseAsync(){if(closeGuard.urzfa())await ((IAsyncDisposable)channel).DisposeAsync().ConfigureAwait(false);}}}
