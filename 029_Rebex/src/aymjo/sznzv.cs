/*
 * Wraps a lower layer in a channel whose sender, receiver and handshake parts all come from one
 * data flow that a factory builds during construction. Send and receive calls wait for the
 * handshake task (vtawj) before they reach the sender or receiver, so callers may issue them
 * before the handshake ends. Shutdown and disposal run in a fixed order: sender, then lower layer,
 * then the data flow, then lower-layer disposal. Each step logs and swallows its own exceptions.
 * Socket queries are forwarded to the lower layer when it implements elguj, and reads through
 * mxsjr switch from the lower layer to the receiver once the handshake completes.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
namespace aymjo
{
internal class sznzv : vwaat, pnbca, xmpxh, kmmij, IDisposable, ulygj, cwxms, hubzm, elguj, mxsjr
{
public sznzv(pnbca lowerLayer, ppnjd dataFlowEntryNodesFactory, sqskx channelSettings) : this(lowerLayer, dataFlowEntryNodesFactory, nxctv.mgnwp, channelSettings)
{
}
public sznzv(pnbca lowerLayer, ppnjd dataFlowEntryNodesFactory, krlpd log, sqskx channelSettings)
{
if (lowerLayer == null)
{
throw new System.ArgumentNullException(nameof(lowerLayer));
}
if (dataFlowEntryNodesFactory == null)
{
throw new System.ArgumentNullException(nameof(dataFlowEntryNodesFactory));
}
if (channelSettings == null)
{
throw new System.ArgumentNullException(nameof(channelSettings));
}
// Ids come from one static counter shared by all instances, so the first channel gets 1, the next
// 2, and so on.
this.channelId = NextChannelId();
this.lowerLayer = lowerLayer;
this.dataFlowEntryNodesFactory = dataFlowEntryNodesFactory;
this.channelSettings = channelSettings;
krlpd effectiveLog = log;
if (log == null)
{
effectiveLog = nxctv.mgnwp;
}
this.log = effectiveLog;
// Must run before GetDataFlowSource, which reads the receiver field that InitDataFlow assigns.
this.InitDataFlow(lowerLayer);
this.dataFlowSource = this.GetDataFlowSource();
this.lowerLayerSource = this.GetLowerLayerSource();
this.disposed = false;
}
public virtual Task<gtekp<TlsVersion>> cxwuo(deypo options)
{
return this.handshake.onvsi(options);
}
public Task dqusi()
{
return this.handshake.yqcrj();
}
public virtual Task<int> ReceiveAsync(ArraySegment<byte> data)
{
// While the handshake is pending, the call goes to an async wrapper that awaits it first.
// Afterwards the call is forwarded directly, with no extra state machine.
if (!this.handshake.vtawj.IsCompleted)
{
return this.ReceiveAfterHandshakeAsync(data);
}
xvmgi.tujvl(this.handshake.vtawj);
return ((cwxms)this.receiver).ReceiveAsync(data);
}
public virtual Task<int> SendAsync(ArraySegment<byte> data)
{
if (!this.handshake.vtawj.IsCompleted)
{
return this.SendAfterHandshakeAsync(data);
}
xvmgi.tujvl(this.handshake.vtawj);
return this.sender.SendAsync(data);
}
public async Task<int> iypcz(mknew buffer, System.TimeSpan timeout)
{
// Unlike ReceiveAsync, iypcz and wobxb always await the handshake, even when it has already
// completed.
await this.handshake.vtawj.ConfigureAwait(continueOnCapturedContext: false);
return await this.receiver.iypcz(buffer, timeout).ConfigureAwait(continueOnCapturedContext: false);
}
public async Task<int> wobxb(mknew buffer)
{
await this.handshake.vtawj.ConfigureAwait(continueOnCapturedContext: false);
return await this.receiver.wobxb(buffer).ConfigureAwait(continueOnCapturedContext: false);
}
public virtual async Task ShutdownAsync()
{
this.log.dbvys(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down.");
// Each stage has its own try block, so a failing sender shutdown still lets the lower layer be
// shut down.
try
{
await this.sender.ShutdownAsync().ConfigureAwait(continueOnCapturedContext: false);
}
catch (System.Exception ex)
{
this.log.dbvys(LogLevel.Verbose, "TLS", ex.ToString());
}
try
{
this.log.dbvys(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down lower layer.");
await ((xmpxh)this.lowerLayer).ShutdownAsync().ConfigureAwait(continueOnCapturedContext: false);
}
catch (System.Exception ex)
{
this.log.dbvys(LogLevel.Verbose, "TLS", ex.ToString());
}
}
public virtual void Dispose()
{
// Blocks the calling thread until DisposeAsync finishes.
xvmgi.qwesc(this.DisposeAsync()).Wait();
}
public virtual async Task DisposeAsync()
{
// A second call returns here. The flag is set in finally, so a disposal that threw is not retried
// either.
if (this.disposed)
{
return;
}
try
{
await this.ShutdownAsync().ConfigureAwait(continueOnCapturedContext: false);
try
{
this.log.dbvys(LogLevel.Verbose, "TLS", "Tls13Channel - Disposing tlsDataFlow.");
await this.tlsDataFlow.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
}
catch (System.Exception ex)
{
this.log.dbvys(LogLevel.Verbose, "TLS", ex.ToString());
}
try
{
this.log.dbvys(LogLevel.Verbose, "TLS", "Tls13Channel - Disposing LowerLayer.");
await ((ulygj)this.lowerLayer).DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
}
catch (System.Exception ex)
{
this.log.dbvys(LogLevel.Verbose, "TLS", ex.ToString());
}
}
catch (System.Exception ex)
{
qjone.cclxq(this.log, LogLevel.Verbose, "TLS", "Tls13Channel - Exception while disposing LowerLayer: {0}", ex);
}
finally
{
this.disposed = true;
}
}
ttjij<ISocket> elguj.nqzwm
{
get
{
ttjij<elguj> lowerLayerOption = this.AsLowerLayerSocketProvider();
// The result is empty when the lower layer does not implement elguj. Otherwise it is the lower
// layer's own nqzwm value.
return fmope.ebvgf(fmope.hpoho(lowerLayerOption, (elguj k) => k.nqzwm));
}
}
ttjij<Socket> elguj.hhoey
{
get
{
ttjij<elguj> lowerLayerOption = this.AsLowerLayerSocketProvider();
return fmope.ebvgf(fmope.hpoho(lowerLayerOption, (elguj k) => k.hhoey));
}
}
/// <summary>
/// Calls to this method are removed outside DEBUG builds. It reports the type to zxdjq.gyeth only
/// when the channel was not disposed.
/// </summary>
[Conditional("DEBUG")]
protected void saktb()
{
if (!this.disposed)
{
zxdjq.gyeth(this.GetType());
}
}
private static int NextChannelId()
{
return Interlocked.Increment(ref sznzv.lastChannelId);
}
private void InitDataFlow(pnbca lowerLayer)
{
// Along with the lower layer, log and settings, the factory receives this channel's id (kkufw),
// which was assigned earlier in the constructor.
zxmtb dataFlow = this.dataFlowEntryNodesFactory.buosm(lowerLayer, this.kkufw, this.log, this.channelSettings);
this.tlsDataFlow = dataFlow;
this.sender = this.tlsDataFlow.cvxga;
this.receiver = this.tlsDataFlow.hhphm;
this.handshake = this.tlsDataFlow.nklmz;
}
private ttjij<elguj> AsLowerLayerSocketProvider()
{
elguj provider = this.lowerLayer as elguj;
ttjij<elguj> result;
if (provider == null)
{
result = ttjij<elguj>.easth;
}
else
{
result = idmmd.vhcea(provider);
}
return result;
}
async Task<int> mxsjr.wlcop()
{
return await this.CurrentSource().wlcop().ConfigureAwait(continueOnCapturedContext: false);
}
private mxsjr CurrentSource()
{
// Until vhxvj (the handshake task) completes, reads come from the lower layer. After that they
// come from the receiver. In both cases the option is resolved through jplzw with hfkwe.qxitt as
// its argument.
if (!this.vhxvj.IsCompleted)
{
return this.lowerLayerSource.jplzw((mxsjr)hfkwe.qxitt);
}
return this.dataFlowSource.jplzw((mxsjr)hfkwe.qxitt);
}
private ttjij<mxsjr> GetLowerLayerSource()
{
mxsjr source = this.lowerLayer as mxsjr;
ttjij<mxsjr> result;
if (source == null)
{
result = ttjij<mxsjr>.easth;
}
else
{
result = idmmd.vhcea(source);
}
return result;
}
private ttjij<mxsjr> GetDataFlowSource()
{
// Captured once at construction, so it reflects the receiver chosen by InitDataFlow.
mxsjr source = this.receiver as mxsjr;
ttjij<mxsjr> result;
if (source == null)
{
result = ttjij<mxsjr>.easth;
}
else
{
result = idmmd.vhcea(source);
}
return result;
}
private async Task<int> ReceiveAfterHandshakeAsync(ArraySegment<byte> data)
{
await this.handshake.vtawj.ConfigureAwait(continueOnCapturedContext: false);
return await ((cwxms)this.receiver).ReceiveAsync(data).ConfigureAwait(continueOnCapturedContext: false);
}
private async Task<int> SendAfterHandshakeAsync(ArraySegment<byte> data)
{
await this.handshake.vtawj.ConfigureAwait(continueOnCapturedContext: false);
return await this.sender.SendAsync(data).ConfigureAwait(continueOnCapturedContext: false);
}
/// <summary>
/// Always the constant name, whatever the instance.
/// </summary>
public string dazfj => ChannelName;
public int kkufw => this.channelId;
public pnbca hztsy => this.lowerLayer;
public Task vhxvj => this.handshake.vtawj;
public Task<fbthq> qzgla => this.handshake.hydum();
private const string ChannelName = "Tls13Channel";
/// <summary>
/// Incremented with Interlocked, so concurrent constructors never get the same id.
/// </summary>
private static int lastChannelId;
private readonly ppnjd dataFlowEntryNodesFactory;
private readonly sqskx channelSettings;
private readonly int channelId;
private readonly krlpd log;
private readonly pnbca lowerLayer;
[iiher]
private ttjij<mxsjr> lowerLayerSource;
[iiher]
private ttjij<mxsjr> dataFlowSource;
private bool disposed;
private npwbl handshake;
private hubzm receiver;
private xmpxh sender;
private zxmtb tlsDataFlow;
}
}
