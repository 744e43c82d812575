/*
 * Drives a TLS 1.3 handshake as a client or server over a dataflow channel, exposing its outcome
 * as one shared completion whose task yields the negotiated version. uytrk installs that
 * completion once and starts RunHandshakeAsync, which sends the role-specific initial message
 * through the handshake node. sgvmz then feeds received results and handshake messages into the
 * controller, updating status, flight counting and the completion, while every failure path
 * funnels into CompleteWithError. Once the handshake completes, each new key state is watched so a
 * key update can be sent when its limit task completes; disposal cancels that watcher and waits
 * for the handshake task to settle.
 */
using uauzs = System.Threading.CancellationTokenSource;
using System;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace idwzl
{
/// <summary>
/// Controls the TLS handshake running over a dataflow channel.
/// </summary>
internal class onser : edssb, dfofa, IDisposable
{
/// <summary>
/// Constant identifier of logging category.
/// </summary>
private const string LOG_ID = "DataflowHandshakeController";

/// <summary>
/// Fatal error message - the handshake has not been started yet.
/// </summary>
public const string dpgvx = "Handshake task is not available. Use method StartHandshakeAsync first!";

/// <summary>
/// Fatal error message - Failed to start handshake. Handshake node didn`t accept initial message.
/// </summary>
public const string dynkm = "Could not start handshake. Handshake dataflow node rejected initial message.";

/// <summary>
/// Fatal error message - Handshake failed for unknown reason.
/// </summary>
public const string lddaz = "Handshake failed for unknown reason.";

/// <summary>
/// Fatal error message - Handshake failed.
/// </summary>
public const string lmqkd = "Handshake failed due to: ";

/// <summary>
/// Error message - Handshake has timed out.
/// </summary>
public const string qxvjm = "The handshake has timed out.";

/// <summary>
/// Holder of the handshake completion; stays empty until uytrk wins its compare-and-set, and most
/// members treat an empty holder as "not started".
/// </summary>
private readonly jfetv<clydx<pkmnu<Rebex.Net.TlsVersion>>> handshakeCompletion;

private readonly System.Func<pkmnu<yrfrw>, xaiez, uybxl<int>> handshakeMessageNode;

private string name;

private readonly ioqdg channel;

private volatile bool disposed;

private volatile wdyns status;

/// <summary>
/// Messages still expected in the current flight; null means the count is read again from the flow
/// on the next message.
/// </summary>
private int? pendingFlightMessages;

private readonly bhxnk endPointRole;

private readonly drrxs connectionInfo;

private readonly bool skipReceivedSessionTicket;

/// <summary>
/// First result held back by ProcessResultAsync while the flow is in state ezuja and status is
/// hotif or axqcq; its error is later combined with a subsequent failure.
/// </summary>
private ohuvg postponedResult;

/// <summary>
/// Key state currently watched by WatchKeyUpdate; compared by reference so each state gets a single
/// watcher.
/// </summary>
private ijynx keyUpdateState;

private uauzs keyUpdateCancellation;

private uybxl<pkmnu<Rebex.Net.TlsVersion>> handshakeTask;

private readonly qnulh disposeGuard;

private readonly cwljs timeoutInfo;

/// <summary>
/// Instantiates <see cref="onser" />.
/// </summary>
/// <param name="tlsDataFlowChannel">TLS dataflow channel to perform handshake on</param>
/// <param name="timeoutInfo">Handshake timeout</param>
/// <param name="handshakeMessageNode">Handshake dataflow graph node</param>
/// <param name="endPointRole">Selects endpoint role</param>
/// <param name="tlsConnectionInfo">TLS dataflow connection information</param>
/// <param name="skipReceivedSessionTicket">Indicates whether received session tickets are skipped</param>
/// <exception cref="ArgumentException">If the endpoint role is not set</exception>
/// <exception cref="ArgumentNullException">Any parameter is null</exception>
public onser(ioqdg tlsDataFlowChannel, cwljs timeoutInfo, System.Func<pkmnu<yrfrw>, xaiez, uybxl<int>> handshakeMessageNode, bhxnk endPointRole, drrxs tlsConnectionInfo, bool skipReceivedSessionTicket = false)
{
if (tlsDataFlowChannel == null)
{
throw new ArgumentNullException("tlsDataFlowChannel");
}

if (timeoutInfo == null)
{
throw new ArgumentNullException("timeoutInfo");
}

if (handshakeMessageNode == null)
{
throw new ArgumentNullException("handshakeMessageNode");
}

if (tlsConnectionInfo == null)
{
throw new ArgumentNullException("tlsConnectionInfo");
}

// The default value of the role enum counts as unset and is rejected.
if (endPointRole == default(bhxnk))
{
throw new ArgumentException("endPointRole");
}

channel = tlsDataFlowChannel;
this.timeoutInfo = timeoutInfo;
this.handshakeMessageNode = handshakeMessageNode;
this.endPointRole = endPointRole;
connectionInfo = tlsConnectionInfo;
this.skipReceivedSessionTicket = skipReceivedSessionTicket;
status = wdyns.zmyyd;
handshakeCompletion = new jfetv<clydx<pkmnu<Rebex.Net.TlsVersion>>>();
disposed = false;
pendingFlightMessages = default(int?);
postponedResult = null;
keyUpdateState = null;
keyUpdateCancellation = null;
disposeGuard = new qnulh();
}

/// <inheritdoc />
public virtual uybxl<wdyns> iaghv()
{
tiqop();
wdyns e = status;
return cibgh.gjkht<wdyns>(e);
}

/// <inheritdoc />
public virtual uybxl<pkmnu<Rebex.Net.TlsVersion>> uytrk(zszws handshakeSettings)
{
tiqop();
if (handshakeSettings == null)
{
throw new ArgumentNullException("handshakeSettings");
}

// A handshake already started (or finished) returns its existing task, so repeated calls share one
// handshake.
clydx<pkmnu<Rebex.Net.TlsVersion>> e = handshakeCompletion.hkntc;
if ((object)e != null)
{
return e.rwslw;
}

// The compare-and-set only succeeds while the holder is empty, so among concurrent callers exactly
// one starts RunHandshakeAsync; the others fall through to the task it installed.
if (handshakeCompletion.srrbh(new clydx<pkmnu<Rebex.Net.TlsVersion>>(), (current, value) => (object)current == null))
{
handshakeTask = RunHandshakeAsync(handshakeSettings);
}

return handshakeCompletion.hkntc.rwslw;
}

/// <summary>
/// Passes received messages to the handshake.
/// </summary>
public async uasit sgvmz(pkmnu<zqvmk> messages, xaiez context)
{
try
{
// Messages with retux set are handed over as one item via oooll; otherwise each entry of the batch
// is processed in order, one awaited after another.
if (messages.retux)
{
await cibgh.qxheh(ProcessMessageAsync(ufkpb.bykod<cahte>(messages.oooll), context), false);
}
else
{
zqvmk batch = messages.vmzwh;
int count = batch.zumld.Count;
for (int i = 0; i < count; i++)
{
cahte message = batch.zumld[i];
await cibgh.qxheh(ProcessMessageAsync((pkmnu<cahte>)message, context), false);
}
}

// While the handshake is still running, the flow is told rowau with -2 after the whole batch has
// been handled.
if (!handshakeCompletion.hkntc.rwslw.IsCompleted)
{
context.nmoii.rowau(-2);
}
}
catch (Exception e)
{
nfitb.acecr(context.xtwcu, Rebex.LogLevel.Error, "TLS", "An error occurred during handshake:", e);
CompleteWithError(e);
// The failure is also reported to the flow, after the handshake completion has already been
// failed.
context.nmoii.paxmf(e);
}
}

/// <inheritdoc />
public async uasit fpjnb()
{
tiqop();
// Awaiting xqrvw throws if the handshake was never started and rethrows its failure, so the
// message below is only sent after a successful handshake.
await cibgh.qxheh(xqrvw, false);
try
{
xaiez context = await cibgh.gkcfi<xaiez>(channel.vugev(), false);
await cibgh.gkcfi<int>(handshakeMessageNode.Invoke(ufkpb.sczge<yrfrw>(pmtvs.fftrm), context), false);
await cibgh.gkcfi<int>(context.nmoii.iadld, false);
}
catch (Exception e)
{
hlyon.vucah("HandshakeController-SendNewSessionTicketAsync method failed", e);
throw;
}
}

/// <inheritdoc />
public async uasit fjvuz()
{
await cibgh.qxheh(cfebj(), false);
}

public void Dispose()
{
// Blocks the caller until asynchronous disposal finishes.
cibgh.ormnz(fjvuz()).jzikp();
}

/// <inheritdoc />
public string psczm
{
get
{
tiqop();
return name ?? LOG_ID;
}

set
{
tiqop();
if (string.IsNullOrEmpty(value))
{
throw new ArgumentException("value");
}

name = value;
}
}

/// <inheritdoc />
public uasit xqrvw
{
get
{
tiqop();
// Reads the holder without starting anything; callers must run uytrk first or get dpgvx.
clydx<pkmnu<Rebex.Net.TlsVersion>> e = handshakeCompletion.hkntc;
if ((object)e == null)
{
throw new InvalidOperationException(dpgvx);
}

return e.rwslw;
}
}

/// <inheritdoc />
public override string ToString()
{
tiqop();
return psczm ?? LOG_ID;
}

/// <summary>
/// Checks usage after dispose.
/// </summary>
/// <exception cref="ObjectDisposedException">If called after dispose</exception>
protected virtual void tiqop()
{
if (disposed)
{
hlyon.mtauv(GetType());
}
}

/// <summary>
/// Performs dispose code
/// </summary>
protected virtual async uasit cfebj()
{
// Marks disposal as under way so ProcessMessageAsync cancels the handshake instead of processing
// further messages.
disposeGuard.gdbqo();
uauzs cancellation = keyUpdateCancellation;
if ((object)cancellation != null)
{
cancellation.Cancel();
}

jfetv<clydx<pkmnu<Rebex.Net.TlsVersion>>> completionHolder = handshakeCompletion;
clydx<pkmnu<Rebex.Net.TlsVersion>> completion = (object)completionHolder == null ? null : completionHolder.hkntc;
// No handshake was started, so there is nothing to wait for.
if ((object)completion == null)
{
disposed = true;
return;
}

try
{
// Gives a running handshake up to timeoutInfo.lnsqh to finish; errors and timeouts are ignored and
// the completion is cancelled afterwards in any case.
await cibgh.gkcfi<pkmnu<Rebex.Net.TlsVersion>>(fovsm.dhgpp<pkmnu<Rebex.Net.TlsVersion>>(handshakeTask, timeoutInfo.lnsqh), false);
}
catch (Exception) { }
finally
{
completion.cunss();
}

try
{
// Lets RunHandshakeAsync finish after the cancellation so no handshake work outlives disposal;
// disposed is set only afterwards, so members stay usable until then.
await cibgh.gkcfi<pkmnu<Rebex.Net.TlsVersion>>(handshakeTask, false);
}
catch (Exception) { }

disposed = true;
}

/// <summary>
/// Sends the initial message and waits for the handshake to complete.
/// </summary>
private async uybxl<pkmnu<Rebex.Net.TlsVersion>> RunHandshakeAsync(zszws handshakeSettings)
{
try
{
xaiez context = await cibgh.gkcfi<xaiez>(channel.vugev(), false);
yrfrw initialMessage;
// Role mjawx sends an xsbiv as its opening message; every other role sends a ypqey.
if (endPointRole != bhxnk.mjawx)
{
initialMessage = new ypqey(handshakeSettings);
}
else
{
initialMessage = new xsbiv(handshakeSettings);
}

pkmnu<yrfrw> message = ufkpb.sczge<yrfrw>(initialMessage);
uybxl<int> nodeTask = handshakeMessageNode.Invoke(message, context);
// Waits for whichever ends first, the node call or the handshake completion; if the node ended
// first it is awaited again so its exception reaches the catch.
uasit finishedTask = await cibgh.gkcfi<uasit>(dwxsl.khcqu((uasit)nodeTask, (uasit)handshakeCompletion.hkntc.rwslw), false);
if (object.ReferenceEquals(finishedTask, nodeTask))
{
await cibgh.gkcfi<int>(nodeTask, false);
}
}
catch (Exception e)
{
CompleteWithError(e);
}

// Whatever happened above, the result comes from the shared completion, so a caught error surfaces
// here as the exception set by CompleteWithError.
return await cibgh.gkcfi<pkmnu<Rebex.Net.TlsVersion>>(handshakeCompletion.hkntc.rwslw, false);
}

/// <summary>
/// Processes a received message.
/// </summary>
private async uasit ProcessMessageAsync(pkmnu<cahte> message, xaiez context)
{
try
{
// Messages arriving before uytrk are dropped.
if ((object)handshakeCompletion.hkntc == null)
{
return;
}

if (disposeGuard.rafix)
{
handshakeCompletion.hkntc.cunss();
return;
}

uybxl<pkmnu<Rebex.Net.TlsVersion>> handshake = handshakeCompletion.hkntc.rwslw;
if (handshake.IsCompleted)
{
// After completion only the status is tracked and key updates are watched; results and handshake
// messages are no longer dispatched.
if (message.rjdxr)
{
status = message.vmzwh.deytw;
}

WatchKeyUpdate(message);
return;
}

// Results go to ProcessResultAsync and handshake messages to ProcessHandshakeMessageAsync; if this
// message completed the handshake, its keys are watched right away.
await cibgh.qxheh(message.afjkj<uasit>(result => ProcessResultAsync(result, context.nmoii), handshakeMessage => ProcessHandshakeMessageAsync(handshakeMessage, context)), false);
if (handshake.IsCompleted)
{
WatchKeyUpdate(message);
}
}
catch (Exception e)
{
// prcvx exceptions are logged at Debug level, all others at Error, before the handshake is failed.
Rebex.LogLevel level = e is prcvx ? Rebex.LogLevel.Debug : Rebex.LogLevel.Error;
nfitb.acecr(context.xtwcu, level, "TLS", "An error occurred during handshake:", e);
CompleteWithError(e);
}
}

/// <summary>
/// Starts watching the record limit of new keys to initiate a key update.
/// </summary>
private void WatchKeyUpdate(pkmnu<cahte> message)
{
if (message.retux)
{
return;
}

cahte handshakeMessage = message.vmzwh;
// Messages of type udrtv or wdskz are skipped here; UpdateStatus fails the handshake for both.
if (handshakeMessage.deytw == wdyns.udrtv || handshakeMessage.deytw == wdyns.wdskz)
{
return;
}

kfstl<rhoes> keys = handshakeMessage.ofpmo;
if (keys.cwbhq)
{
return;
}

ijynx state = message.vmzwh.ofpmo.mfxef().vkkyu;
if (object.ReferenceEquals(keyUpdateState, state))
{
return;
}

// A new key state replaces the old watcher: its token is cancelled so the earlier continuation
// sees a cancelled task and sends nothing.
if ((object)keyUpdateCancellation != null)
{
keyUpdateCancellation.Cancel();
}

keyUpdateCancellation = new uauzs();
// Fire-and-forget continuation: when state.ajwzm completes, or the token is cancelled,
// InitiateKeyUpdateAsync runs with the resulting task.
cibgh.rivqq((uasit)cibgh.wdsgy<yvkml, uasit>(fovsm.jwpdm<yvkml>(state.ajwzm, keyUpdateCancellation.Token), InitiateKeyUpdateAsync));
keyUpdateState = state;
}

/// <summary>
/// Sends a key update once the record limit has been reached.
/// </summary>
private async uasit InitiateKeyUpdateAsync(uybxl<yvkml> limitTask)
{
try
{
// A faulted or cancelled limit task, including one cancelled by a newer key state or disposal,
// only gets logged.
if (limitTask.ancjw || limitTask.tbmrl)
{
hlyon.vucah("HandshakeController-initiateKeyUpdate maxRecordsReachedTask failed", limitTask.pfwxy);
return;
}

xaiez context = await cibgh.gkcfi<xaiez>(channel.vugev(), false);
// Sends a vbnpp message through the handshake node; failures are logged and never reach the
// handshake completion.
await cibgh.gkcfi<int>(handshakeMessageNode.Invoke(ufkpb.sczge<yrfrw>(new vbnpp()), context), false);
}
catch (Exception e)
{
hlyon.vucah("HandshakeController-initiateKeyUpdate method failed", e);
}
}

/// <summary>
/// Processes a handshake message and its errors
/// </summary>
private async uasit ProcessHandshakeMessageAsync(cahte message, xaiez context)
{
try
{
wdyns messageType = message.deytw;
status = messageType;
UpdateStatus();
uybxl<pkmnu<Rebex.Net.TlsVersion>> handshake = handshakeCompletion.hkntc.rwslw;
if (handshake.IsCompleted)
{
// With skipReceivedSessionTicket set, context.tecdp is never called for handshake messages.
if (!skipReceivedSessionTicket)
{
context.tecdp();
}

return;
}

// Before completion, tecdp is called and nxaca.ranki is sent on the channel only when this message
// ends the current flight.
if (IsFlightComplete(context) && !skipReceivedSessionTicket)
{
context.tecdp();
await cibgh.gkcfi<int>(((wvbgl)channel).vwpwx(nxaca.ranki), false);
}
}
catch (Exception e)
{
CompleteWithError(e);
}
}

/// <summary>
/// Counts down the messages of the current flight and tells whether the last one was reached.
/// </summary>
private bool IsFlightComplete(xaiez context)
{
if (pendingFlightMessages == null)
{
// Starting a flight: the count comes from the flow's caknd; for example 3 makes the third message
// return true.
pendingFlightMessages = context.nmoii.caknd;
}

pendingFlightMessages = pendingFlightMessages - 1;
// A null count stays null after the decrement, so this returns false for every message in that
// case.
if (pendingFlightMessages.GetValueOrDefault() != 0 || pendingFlightMessages == null)
{
return false;
}

// Reset so the next flight reads its count from the flow again.
pendingFlightMessages = default(int?);
return true;
}

/// <summary>
/// Reflects status changes triggered by a handshake message
/// </summary>
private void UpdateStatus()
{
switch (status)
{
case wdyns.gcxbr:
case wdyns.aoebp:
connectionInfo.tuedb();
// Tries to complete the handshake with TLS13; tuedb has already been called, and cugie runs only
// when setting the result fails because the completion was cancelled or faulted.
if (handshakeCompletion.hkntc.nitcy((pkmnu<Rebex.Net.TlsVersion>)Rebex.Net.TlsVersion.TLS13) || !handshakeCompletion.hkntc.rwslw.tbmrl && !handshakeCompletion.hkntc.rwslw.ancjw)
{
return;
}

connectionInfo.cugie();
break;
case wdyns.wdskz:
case wdyns.udrtv:
// A null error produces the lddaz message through GetFailureMessage.
CompleteWithError(null);
break;
}
}

/// <summary>
/// Processes the result of the handshake node.
/// </summary>
private async uasit ProcessResultAsync(ohuvg result, ftntf flow)
{
try
{
// In flow state ezuja with status hotif or axqcq, results are not acted on; only the first one
// that fails the slykh check is kept.
if (flow.khoea == yvkml.ezuja && (status == wdyns.hotif || status == wdyns.axqcq))
{
if (postponedResult == null && !wiyak.slykh(result))
{
postponedResult = result;
}

return;
}

if (wiyak.kieug(result))
{
// On success, the flow's iadld task is awaited (when present) before the negotiated version is
// set.
if ((object)flow.iadld != null)
{
await cibgh.gkcfi<int>(ogjhp.izkqi<int>(() => flow.iadld), false);
}

handshakeCompletion.hkntc.nitcy((pkmnu<Rebex.Net.TlsVersion>)result);
return;
}

kfstl<Exception> error = result.jvkjj;
kfstl<hmyfa> alert = result.bvcgc;
// Uses the result's exception when present; otherwise a Tls13Exception carrying the alert text, or
// lddaz when there is no alert.
Exception failure = error.xejml((Exception)new Tls13Exception(alert.vgzup<string>(value => value.ToString(), () => lddaz)));
// A postponed error is combined with the current failure, current first and postponed second,
// unless the current result passes slykh.
if (postponedResult != null && postponedResult.jvkjj.znyfr && !wiyak.slykh(result))
{
Exception[] errors = new Exception[2];
errors[0] = failure;
errors[1] = postponedResult.jvkjj.mfxef();
failure = new plktc(errors);
}

CompleteWithError(failure);
}
catch (Exception e)
{
CompleteWithError(e);
}
}

private void CompleteWithError(Exception error)
{
clydx<pkmnu<Rebex.Net.TlsVersion>> e = handshakeCompletion.hkntc;
// Only the first completion counts: calls before the handshake starts or after it has finished are
// ignored.
if ((object)e == null || e.rwslw.IsCompleted)
{
return;
}

if ((object)error != null)
{
hlyon.vucah("Handshake task completed - exception: ", error);
}

// Disposal-related failures cancel the handshake instead of faulting it.
if (error is ObjectDisposedException)
{
handshakeCompletion.hkntc.cunss();
return;
}

Tls13HandshakeException exception;
// Timeouts and remote closes get their own exception statuses; any other error gets the generic
// handshake failure message.
if (valxe.uczxs(error))
{
exception = new Tls13HandshakeException(qxvjm, error, NetworkSessionExceptionStatus.Timeout);
}
else if (valxe.hedns(error))
{
exception = new Tls13HandshakeException("Connection was closed by the remote connection end.", error, NetworkSessionExceptionStatus.ConnectionClosed);
}
else
{
exception = new Tls13HandshakeException(GetFailureMessage(error), error);
}

handshakeCompletion.hkntc.tmcpx(exception);
}

private static string GetFailureMessage(Exception error)
{
if ((object)error != null)
{
// For example, an error with message "x" yields "Handshake failed due to: x".
return buqhy.nltqp("{0}{1}", (object)lmqkd, (object)error.Message);
}

return lddaz;
}
}
}
