/*
 * Abstract base for a TLS 1.3 connection that buffers received application bytes, tracks the
 * records and requests it has in flight, and starts a closing exchange built from a prebuilt
 * alert. Incoming packets, notifications and requests arrive through kpslp, wnnsh and lvijh. Bytes
 * are copied to callers from currentBuffer and then queuedBuffers by jxltf, and new reads are
 * issued through zwljf. Work is queued through hddcy/tarjs into the abstract efabr. Every failure
 * path runs through rhkbm and then mccgy, which records the error in the shared jgnbo state,
 * cancels and retires active items, and reports to the dagub callback.
 */
namespace przdo;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using Rebex;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Rebex.Net.Tls13;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.Compatibility;


/// <summary>
/// Subclasses supply the transport side through the abstract members at the end; this class owns
/// buffering, item bookkeeping and error routing.
/// </summary>
internal abstract class qevhe
    : fapns, eqafg, ltoor, oivfz, IDisposable, IAsyncDisposable, fnztm, jpieq, pxbco
{
    public const string orowd = "Send operation failed. Data for handshake message/alert should not be empty.";

    public const int hkyce = 3;

    /// <summary>
    /// Built in the static constructor and read only by the DEBUG-only clflw.
    /// </summary>
    static readonly string packetLogFormat;

    /// <summary>
    /// Alert message serialized once in the static constructor and shared by all instances; twfsj
    /// sends it to begin the closing exchange.
    /// </summary>
    protected static readonly eclpi gkefv;

    /// <summary>
    /// Exception factory handed to sharedState by yljpx, vijhf and zwljf.
    /// </summary>
    protected static readonly Func<Exception, Exception> zufwi;

    #region Fields

    /// <summary>
    /// Unread remainder of the buffer being drained; jxltf advances it with Skip, so it is a moving
    /// slice of currentBufferOwner.
    /// </summary>
    ArrayView<byte> currentBuffer;

    /// <summary>
    /// Whole view behind currentBuffer, kept so it can be released through rhbov.senhn once the
    /// slice is exhausted, or by yuupy.
    /// </summary>
    ArrayView<byte> currentBufferOwner;

    /// <summary>
    /// Starts at -1 so that the first muobr call returns 0.
    /// </summary>
    long sequenceNumber;

    /// <summary>
    /// Copied from the pqvex of the last request seen in kpslp and passed to foasl for every new
    /// read.
    /// </summary>
    bool packetFlag;

    /// <summary>
    /// Last record created by ubmum; cleared in cdyyh when an item with the same wsyxa finishes,
    /// and used by qpkid.
    /// </summary>
    bhbni pendingRecord;

    /// <summary>
    /// Items moved out of activeItems by wtqyu.
    /// </summary>
    IEnumerable<tlkwo> retiredItems;

    readonly jgnbo sharedState;

    readonly Func<tlkwo, tbijx> recordConverter;

    /// <summary>
    /// Received buffers waiting behind currentBuffer, kept in arrival order.
    /// </summary>
    readonly Queue<ArrayView<byte>> queuedBuffers;

    /// <summary>
    /// Items added by dhtjn as they are created and removed by gufls when cdyyh finishes them.
    /// </summary>
    readonly List<zdsvb> activeItems;

    /// <summary>
    /// hahsy is the default timeout for eizmr and rttxc; pwmcq bounds the waits in xcifa and
    /// DisposeAsync.
    /// </summary>
    readonly gjvqc settings;

    readonly int identity;

    #endregion Fields

    #region Constructors

    protected qevhe(aieub options)
    {
        if (options == null)
            throw new ArgumentNullException(gp.he(43602));

        int id = options.cdopi;
        identity = id;

        sharedState = new jgnbo();
        moxpq = krgyz<yhxoa>.snfsr;
        pbrbp = options.imrne;
        recordConverter = options.eqntl;
        dagub = lwknm.snrdv<wsiwv, tbijx>(options.sctec);
        settings = options.mnboh.emkaj;
        queuedBuffers = new Queue<ArrayView<byte>>();
        lsetj = new fvzva<Task>(rlpyr.ehaej);
        // muobr pre-increments, so new items are numbered from 0.
        sequenceNumber = -1L;

        activeItems = new List<zdsvb>();
        ezgqx = false;

        // Cancelled in the finally block of xcifa.
        bgqcb = new CancellationTokenSource();

        // Cancelled by wtqyu and given to each udheo made by wqzrr; cdyyh never disposes this
        // source or bgqcb.
        mlnki = new CancellationTokenSource();

        retiredItems = Enumerable.Empty<tlkwo>();
        // Both views start empty, so yrsvj reports no buffered data until jxltf stores a buffer.
        currentBuffer = currentBufferOwner = ArrayView<byte>.Empty;
    }
    #endregion Constructors

    #region Properties

    public int mbghs => identity;

    protected jgnbo mohdj => sharedState;

    protected CancellationTokenSource mlnki
    {
        get;
        private set;
    }

    public CancellationTokenSource bgqcb
    {
        get;
        private set;
    }

    protected Func<tlkwo, tbijx> anvbm => recordConverter;

    protected Queue<ArrayView<byte>> hmyzj => queuedBuffers;

    protected Func<wsiwv, tbijx, Task> dagub
    {
        get;
        private set;
    }

    protected krgyz<yhxoa> moxpq
    {
        get;
        set;
    }

    protected wgbsj pbrbp
    {
        get;
        private set;
    }

    protected fvzva<Task> lsetj
    {
        get;
        private set;
    }

    protected bool ezgqx
    {
        get;
        set;
    }

    protected long slgvi
    {
        get => sequenceNumber;
        set => sequenceNumber = value;
    }

    protected IEnumerable<tlkwo> pauyi
    {
        get => retiredItems;
        set => retiredItems = value;
    }

    protected gjvqc vlsre => settings;

    #endregion Properties

    #region SendReceive

    /// <summary>
    /// An empty segment returns rlpyr.pgzja without reaching qfcpm.
    /// </summary>
    public virtual Task<int> eizmr(ArraySegment<byte> data) =>
        data.Count == 0
            ? rlpyr.pgzja
            : qfcpm((ArrayView<byte>)data, zcsit.ptxca, CancellationToken.None, settings.hahsy);

    /// <summary>
    /// Wraps the segment in an outgoing packet with a fixed type code and empty configurations, and
    /// sends it through pfvhy.
    /// </summary>
    public virtual Task<int> ltgxy(ArraySegment<byte> data) =>
        pfvhy(new eclpi(data, (emyfj)23), krgyz<yhxoa>.snfsr, krgyz<yhxoa>.snfsr, false);

    public virtual async Task xcifa()
    {
        var completion = default(afmuv<int>);

        // When necdr returns false, the call only awaits sharedState.jyyfh and starts nothing.
        if (!sharedState.necdr())
        {
            await sharedState.jyyfh.ConfigureAwait(continueOnCapturedContext: false);
            return;
        }

        try
        {
            try
            {
                pbrbp.nlbcj((jvmqm)0, gp.he(55376), gp.he(43242));

                try
                {
                    // A failure here is logged and the shutdown continues.
                    await lsetj.iihbw.ConfigureAwait(continueOnCapturedContext: false);
                }
                catch (Exception ex)
                {
                    pbrbp.nlbcj((jvmqm)0, gp.he(55376), ex.ToString());
                }

                completion = new afmuv<int>();

                // Queues twfsj through efabr, with completion as the item's completion.
                await tarjs(async () => await twfsj(completion).ConfigureAwait(continueOnCapturedContext: false), completion, zcsit.ptxca).ConfigureAwait(continueOnCapturedContext: false);

                // WaitAsync throws a TimeoutException after pwmcq, and the catch below logs it.
                await sharedState.jyyfh.WaitAsync(settings.pwmcq).ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception ex)
            {
                dulks.hdjwl(pbrbp, (jvmqm)0, gp.he(55376), gp.he(43224), (object)ex);
            }
        }
        finally
        {
            // Runs on success and after a logged failure alike, so bgqcb is always cancelled once
            // this path is entered.
            sharedState.mwskm();
            bgqcb.Cancel();
        }
    }

    public virtual Task<int> rttxc(zcsit mode) => huqxm(mode, settings.hahsy);

    public Task<int> huqxm(zcsit mode, TimeSpan timeout) => qfcpm(ArrayView<byte>.Empty, mode, CancellationToken.None, timeout);

    public async Task kpslp(mmgcp packet)
    {
        // The subclass hook runs before the null check, so it also runs for a null packet.
        bufiu();

        if (packet == null)
            throw new ArgumentNullException(gp.he(43864));

        // A packet in the cwfuy state completes with -1 without touching the buffers.
        if (packet.kcmvb.pcvmi == ekdns.cwfuy)
        {
            packet.kcmvb.xcluz(-1);
            return;
        }

        var request = packet.ynkxc;

        packetFlag = request.pqvex;

        Exception error = null;

        try
        {
            sharedState.cvbxx = true;

            var payload = packet.jtsnx;

            var result = 0;

            if (packet.pjjai == emyfj.voxtq)
            {
                if (payload.IsEmpty)
                {
                    pbrbp.nlbcj((jvmqm)0, gp.he(55376), gp.he(43176));

                    // The empty payload is not delivered; jcozp chooses between issuing a fresh
                    // read through zwljf/ujqfg and completing the request with -2.
                    if (jcozp)
                    {
                        var write = zwljf(request.cjyze, moxpq, request.afecy, request.dalcq, request.idhzw);

                        await ujqfg((nhffi<aplef>)write.brtjt, write.ppbpc).ConfigureAwait(continueOnCapturedContext: false);
                    }
                    else
                        request.xcluz(-2);

                    // This return and the one below skip qnrps, so ezgqx keeps the value zwljf
                    // set.
                    return;
                }

                // result is still 0 here and the payload is not empty, so ujnpt returns
                // request.ymoyu: when true, the payload is queued and -255 reported; otherwise
                // bytes are copied into the request's buffer.
                if (ujnpt(request, result, payload))
                {
                    result = -255;
                    qiqme(payload);
                }
                else
                    result = jxltf(packet.kcmvb.cjyze, payload);

                request.vpkrc();
            }
            else
            {
                // Packets of other types carry no data; the result is +1 or -1 from request.llbaw.
                result = request.llbaw
                    ? +1
                    : -1;

                if (IsNotFinished(request))
                {
                    if (jcozp)
                    {
                        var write = zwljf(request.cjyze, moxpq, request.afecy, request.dalcq, request.idhzw);

                        await ujqfg((nhffi<aplef>)write.brtjt, write.ppbpc).ConfigureAwait(continueOnCapturedContext: false);
                    }
                    else
                        request.xcluz(-2);

                    return;
                }
            }

            request.xcluz(result);

            // Clears ezgqx once the request has completed.
            await qnrps().ConfigureAwait(continueOnCapturedContext: false);
        }
        catch (Exception ex)
        {
            error = ex;
        }

        if (error != null)
        {
            // The request is faulted first; rhkbm then also faults request.afecy with the wrapped
            // error.
            request.stexa(error);

            await rhkbm(error, request.afecy, null).ConfigureAwait(continueOnCapturedContext: false);
        }
    }

    public async Task wnnsh(owfpr notification)
    {
        bufiu();

        if (notification == null)
            throw new ArgumentNullException(gp.he(43158));

        var record = notification.yxrck;
        Exception error = null;

        try
        {
            sharedState.cvbxx = true;

            // Completes the notification's record with the notification's own value.
            record.xcluz(notification.yzgqh);
        }
        catch (Exception ex)
        {
            error = ex;
        }

        if (error != null)
            await rhkbm(error, record.afecy, null).ConfigureAwait(continueOnCapturedContext: false);
    }

    public async Task lvijh(mepcy request)
    {
        bufiu();

        Exception error = null;

        if (request == null)
            throw new ArgumentNullException(gp.he(16046));

        try
        {
            await request.ewtdg().ConfigureAwait(continueOnCapturedContext: false);
        }
        catch (Exception ex)
        {
            error = ex;
        }

        if (error != null)
        {
            // Routed with the record from jjmqd so that dagub receives it.
            await rhkbm(error, request.ftrfx, request.jjmqd()).ConfigureAwait(continueOnCapturedContext: false);

            request.ftrfx.vepmk(error);
        }

        try
        {
            // Called on success and failure alike; its exceptions are swallowed.
            request.cepbp();
        }
        catch (Exception)
        {
        }
    }

    public virtual Task<int> pfvhy(eclpi packet, krgyz<yhxoa> config, krgyz<yhxoa> reply, bool debetween)
    {
        // Checks shared state through yljpx before handing off to the subclass.
        yljpx();

        return qxrsz(packet, config, reply, debetween);
    }

    public Task<int> gzoqz(eclpi packet, krgyz<yhxoa> config, krgyz<yhxoa> reply)
        => pfvhy(packet, config, reply, false);

    public virtual async Task<tbijx> smdwz()
    {
        tbijx result = null;

        bufiu();

        // result is captured by the closure and assigned when efabr runs the action; the new item
        // is registered in activeItems before the call returns.
        await hddcy(() =>
        {
            var item = wqzrr();

            result = recordConverter(item);

            dhtjn(item);

            return rlpyr.ehaej;
        }, zcsit.ptxca).ConfigureAwait(continueOnCapturedContext: false);

        return result;
    }

    #endregion SendReceive

    #region PostHSCtrl

    public virtual Task qpkid(krgyz<yhxoa> config)
    {
        // Queued with mode gsasc so that the swap follows work already queued.
        return hddcy(() =>
        {
            var current = moxpq;

            if (current.wopni)
            {
                // The old configuration is settled through the pending record if items are active;
                // otherwise its object is disposed directly.
                if (activeItems.Count != 0 && pendingRecord != null)
                    pendingRecord.qqfag();
                else
                    moxpq.zqxrh().yktcm().Dispose();
            }

            moxpq = config;

            return rlpyr.ehaej;
        }, zcsit.gsasc);
    }

    public virtual void qjuyv()
    { }

    #endregion PostHSCtrl

    #region ODispose

    public void Dispose()
    {
        // Blocks the calling thread until DisposeAsync finishes.
        DisposeAsync().AsTask().Wait();
    }

    public async ValueTask DisposeAsync()
    {
        // foclr yields the closing task; each of the two waits is limited to pwmcq, so this can
        // take up to twice that long before a TimeoutException.
        var closing = await foclr().WaitAsync(settings.pwmcq).ConfigureAwait(continueOnCapturedContext: false);

        await closing.WaitAsync(settings.pwmcq).ConfigureAwait(continueOnCapturedContext: false);
    }

    #endregion ODispose

    #region BeginNewHanshake

    protected virtual async Task twfsj(afmuv<int> completion)
    {
        var stateCompletion = sharedState.seryp;

        try
        {
            // Without both shared-state conditions, nothing is sent and both completions get -1.
            if (!sharedState.usvjm || !sharedState.ylncb.fixqq)
            {
                completion.lvrod(-1);
                stateCompletion.lvrod(-1);
                return;
            }

            var target = cplvi();
            // Builds a record from the shared alert message, with an empty configuration and no
            // cancellation.
            var record = pgirj(gkefv, krgyz<yhxoa>.snfsr, completion, CancellationToken.None);
            var converted = recordConverter(record);

            dhtjn(record);

            // When jcozp is false, the send is handed to bakru.zuqzp without awaiting, and
            // completion gets -1 at once.
            if (jcozp)
                await gyizx(target, converted).ConfigureAwait(continueOnCapturedContext: false);
            else
            {
                bakru.zuqzp((Task)gyizx(target, converted));

                completion.otmxh(-1);
            }
        }
        catch (Exception ex)
        {
            // Faults both the caller's completion and the shared-state completion.
            completion.vepmk(ex);
            stateCompletion.vepmk(ex);
        }
    }

    /// <summary>
    /// Wraps a freshly built alert in a wsiwv record for gyizx.
    /// </summary>
    protected nhffi<bhbni> cplvi() => gacax.grrat<bhbni>(new wsiwv(CreateAlert()));

    protected virtual Task qnrps()
    {
        // Clears the flag zwljf sets when it issues a read.
        ezgqx = false;

        return rlpyr.ehaej;
    }

    #endregion BeginNewHanshake

    #region FinalizeCurrentHandshake

    /// <summary>
    /// The vmofg item's own ftrfx is the completion, unlike tarjs, which takes the caller's.
    /// </summary>
    protected virtual Task<int> hddcy(Func<Task> action, zcsit mode)
    {
        var item = new vmofg(action);

        return efabr(item, item.ftrfx, mode);
    }

    protected virtual Task<int> tarjs(Func<Task> action, afmuv<int> completion, zcsit mode) => efabr(new vmofg(action), completion, mode);

    /// <summary>
    /// Logs, then hands the original error to mccgy; the completion receives the
    /// Tls13Exception-wrapped form, or the original if wrapping throws.
    /// </summary>
    protected Task rhkbm(Exception error, afmuv<int> completion, tbijx record = null)
    {
        var wrapped = error;

        try
        {
            dulks.hdjwl(pbrbp, (jvmqm)0, gp.he(55376), gp.he(43961), (object)error);

            wrapped = Tls13Exception.WrapAsTls13Exception(error);

            return mccgy(error, record);
        }
        finally
        {
            completion?.vepmk(wrapped);
        }
    }

    protected void yuupy()
    {
        // Releases the partly read buffer and every queued buffer through rhbov.senhn.
        rhbov.senhn(currentBufferOwner);

        while (queuedBuffers.Count > 0)
            rhbov.senhn(queuedBuffers.Dequeue());
    }

    protected Task mccgy(Exception error, tbijx record)
    {
        try
        {
            // A failure in cleanup is logged, and the finally block still stores the error and
            // runs mwskm.
            sharedState.cigax();
            wtqyu();
        }
        catch (Exception ex)
        {
            dulks.hdjwl(pbrbp, (jvmqm)0, gp.he(55376), gp.he(44009), (object)ex);
        }
        finally
        {
            sharedState.tolsj = (krgyz<Exception>)error;
            sharedState.mwskm();
        }

        // When no record is given, vegtk.uirga is passed to dagub.
        return dagub((wsiwv)error, record ?? vegtk.uirga);
    }

    protected virtual void wtqyu()
    {
        var cts = mlnki;

        cts.Cancel();

        // ToArray is needed because Concat is lazy; without a copy, retiredItems would still read
        // the list that Clear empties next.
        if (activeItems.Count > 0)
            retiredItems = retiredItems.Concat<tlkwo>((IEnumerable<tlkwo>)activeItems.ToArray());

        activeItems.Clear();
    }
    #endregion FinalizeCurrentHandshake

    #region Profiling

    protected int kinha()
    {
        // Counts unread bytes only: with queued buffers of 100 and 50 bytes and 20 left in
        // currentBuffer, this gives 170.
        var result = queuedBuffers.Sum(buffer => buffer.Length) + currentBuffer.Length;
        return result;
    }

    #endregion Profiling

    #region Collection defaults

    protected virtual void dhtjn(zdsvb item) { activeItems.Add(item); }
    protected virtual void gufls(zdsvb item) { activeItems.Remove(item); }

    #endregion Collection defaults

    #region Factories

    /// <summary>
    /// Each new item gets empty data, this connection's identity, the next sequence number and the
    /// shared mlnki source.
    /// </summary>
    protected virtual udheo wqzrr() => new(default(ArrayView<byte>), mbghs, muobr(), mlnki);

    protected virtual long muobr() => ++sequenceNumber;

    #endregion Factories

    #region Delayed data

    protected virtual void qiqme(ArrayView<byte> buffer) => queuedBuffers.Enqueue(buffer);

    /// <summary>
    /// True while unread bytes are buffered; jxltf and zwljf rely on it to decide whether to copy.
    /// </summary>
    protected bool yrsvj() => currentBuffer.IsEmpty is false || queuedBuffers.Count > 0;

    protected virtual Task bhahz(dkiib message, tbijx record)
    {
        try
        {
            // Only exceptions thrown synchronously by deujq are wrapped; a returned task that
            // faults later keeps its own exception.
            return message.deujq(this);
        }
        catch (Exception ex)
        {
            throw Tls13Exception.CreateGeneralTls13Exception(ex);
        }
    }
    #endregion Delayed data

    #region Receive

    protected virtual int jxltf(ArrayView<byte> data, ArrayView<byte> buffer)
    {
        int result = 0;

        bool hasBuffer = yrsvj();

        // A new buffer becomes current only when nothing is buffered; otherwise it goes to the
        // back of the queue, so bytes keep their arrival order.
        if (buffer.IsEmpty is false)
        {
            if (hasBuffer is false)
            {
                currentBuffer = currentBufferOwner = buffer;
                hasBuffer = true;
            }
            else
                qiqme(buffer);
        }

        // Example: data of 10 bytes, 4 left in currentBuffer, one queued 8-byte buffer. The first
        // pass copies 4 and releases the owner. The second dequeues, copies 6, returns 10 and
        // leaves 2 bytes in currentBuffer.
        var total = data.Count;

        while (hasBuffer)
        {
            // If yrsvj is true and currentBuffer is empty, the queue holds at least one buffer.
            if (currentBuffer.IsEmpty is true)
                currentBuffer = currentBufferOwner = queuedBuffers.Dequeue();

            var count = Math.Min(data.Length, currentBuffer.Length);

            currentBuffer.Slice(0, count).CopyTo(data);

            result += count;

            currentBuffer = currentBuffer.Skip(count);

            if (currentBuffer.IsEmpty is true)
            {
                // The owner is released only after its last byte has been copied.
                rhbov.senhn(currentBufferOwner);

                currentBufferOwner = ArrayView<byte>.Empty;
            }

            // With empty data, total is 0, so the first pass returns 0 and the buffered bytes stay
            // in place.
            if (total == result)
                return result;

            data = data.Skip(count);

            hasBuffer = yrsvj();
        }

        return result;
    }
    #endregion Receive

    #region Cancellation

    protected static ejkug dwxqg(CancellationToken token, CancellationTokenSource source)
    {
        var linked = source;

        // A token that cannot be cancelled is not linked, so source serves as both members of the
        // result.
        if (token.CanBeCanceled)
            linked = CancellationTokenSource.CreateLinkedTokenSource(token, source.Token);

        return new ejkug(source, linked);
    }

    /// <summary>
    /// Pairs the owned source (ofmfd) with the source whose token should be observed (hacxd); the
    /// two may be the same object.
    /// </summary>
    protected struct ejkug
    {
        public ejkug(CancellationTokenSource source, CancellationTokenSource linked)
        {
            if (source == null)
                throw new ArgumentNullException(gp.he(43844));

            hacxd = linked;
            ofmfd = source;
        }

        public CancellationTokenSource ofmfd
        {
            get;
            private set;
        }
        public CancellationTokenSource hacxd
        {
            get;
            private set;
        }
    }

    #endregion Cancellation

    #region BP

    [Conditional("DEBUG")]
    protected void clflw() => sharedState.npbne<qevhe>(packetLogFormat);

    protected void yljpx() => sharedState.uwpqj(zufwi);

    /// <summary>
    /// Skips the shared-state check while unread bytes remain, so buffered data can still be read.
    /// </summary>
    protected void vijhf()
    {
        if (yrsvj())
            return;

        sharedState.tvdci(zufwi);
    }
    #endregion BP

    #region Callbacks

    /// <summary>
    /// Empty hook run at the start of kpslp, wnnsh, lvijh and smdwz.
    /// </summary>
    protected virtual void bufiu()
    { }

    protected async Task cdyyh(nhffi<dkiib> messages, tbijx record)
    {
        var item = (object)record.lynui as zdsvb;
        Exception error = null;

        try
        {
            // This early return leaves through the first finally only; the second try block, with
            // its error routing and the disposal of item.mnsyu, does not run on this path.
            if (!record.gpjya && item.ycftj)
                return;

            // Messages flagged wupgt go to eiipx; other messages are dispatched through bhahz, and
            // then the record is marked with ymvtq.
            if (messages.wupgt)
                await eiipx(messages.ikyap, item, record).ConfigureAwait(continueOnCapturedContext: false);
            else
            {
                await bhahz(messages.wtpci, record).ConfigureAwait(continueOnCapturedContext: false);

                record.ymvtq();
            }

            gufls(item);
        }
        catch (Exception ex)
        {
            error = ex;
        }
        finally
        {
            // Clears pendingRecord only when it belongs to the item that just finished.
            if (pendingRecord != null && pendingRecord.wsyxa == item.wsyxa)
                pendingRecord = null;
        }

        try
        {
            if (error != null)
            {
                await rhkbm(error, item.afecy, null).ConfigureAwait(continueOnCapturedContext: false);

                item.stexa(error);
            }
        }
        finally
        {
            // Per-item token sources are disposed here, while the two sources owned by this class
            // are kept.
            if (item.mnsyu != mlnki && item.mnsyu != bgqcb)
                item.mnsyu.Dispose();
        }
    }

    protected virtual async Task eiipx(wsiwv message, zdsvb item, tbijx record)
    {
        Exception error = null;

        try
        {
            dulks.hdjwl(pbrbp, (jvmqm)0, gp.he(55376), gp.he(43961), (object)message);

            // vyzgg builds the exception that is stored on the item at the end, or routed through
            // rhkbm on the final branch.
            Exception wrapped = xirhx.vyzgg(message, item);
            var isFinal = xirhx.lbvtj(message);

            // Branches are checked in order; each of the first three completes the item and
            // returns without calling stexa.
            if (IsAwaitingState(item, isFinal))
            {
                sharedState.keaiq(null);

                item.xcluz(-1);

                return;
            }

            if (xirhx.omphh(message))
            {
                sharedState.tolsj = message.owlcs;

                sharedState.ylncb.feypv();

                ((Tls13DowngradeRequiredException)wrapped).Tls13Completion = (Task)lsetj;

                item.xcluz(-3);

                return;
            }

            if (xirhx.ehaqy(message))
            {
                item.xcluz(0);

                return;
            }

            // The non-short-circuit | makes dttkj run even when isFinal is already true.
            if (xirhx.dttkj(message, item) | isFinal)
            {
                if (item.pcvmi == ekdns.fqwal)
                {
                    if (isFinal)
                    {
                        sharedState.lwhjf();

                        // This completion is local and never observed, so a shutdown started here
                        // reports only through sharedState.
                        var completion = new afmuv<int>();

                        if (sharedState.necdr())
                            await twfsj(completion).ConfigureAwait(continueOnCapturedContext: false);

                        item.xcluz(0);
                    }
                    else
                        await qnrps().ConfigureAwait(continueOnCapturedContext: false);
                }
            }
            else
                await rhkbm(wrapped, item.afecy, record).ConfigureAwait(continueOnCapturedContext: false);

            item.stexa(wrapped);
        }
        catch (Exception ex)
        {
            error = ex;
        }
        finally
        {
            // Resets ezgqx for fqwal items even when a branch above has returned early.
            if (item.pcvmi == ekdns.fqwal)
                ezgqx = false;
        }

        if (error != null)
        {
            await rhkbm(error, item.afecy, null).ConfigureAwait(continueOnCapturedContext: false);

            item.stexa(error);
        }
    }

    protected virtual kwreq zwljf(ArrayView<byte> data, krgyz<yhxoa> config, afmuv<int> completion, CancellationToken token, TimeSpan timeout)
    {
        vijhf();

        // With a non-empty buffer and buffered bytes, the read is served at once and no request is
        // created.
        if (!data.IsEmpty && yrsvj())
        {
            var copied = jxltf(data, ArrayView<byte>.Empty);

            completion?.lvrod(copied);

            return new kwreq { brtjt = null, gnnfe = copied };
        }

        if (data.IsEmpty && !sharedState.imrnn)
            sharedState.tvdci(zufwi);

        // With an empty buffer and bytes pending, the call reports -255 instead of issuing a read.
        if (data.IsEmpty && yrsvj())
        {
            completion?.lvrod(-255);

            return new kwreq { brtjt = null, gnnfe = -255 };
        }

        var request = foasl(data, config, completion, token, timeout, packetFlag);

        var converted = recordConverter(request);

        dhtjn(request);

        // Marks a read as outstanding; qnrps and eiipx clear it.
        ezgqx = true;

        return new kwreq { gnnfe = -1, brtjt = request, ppbpc = converted };
    }

    protected virtual cbmdi ubmum(eclpi outgoing, krgyz<yhxoa> config, afmuv<int> completion, CancellationToken token)
    {
        yljpx();

        if (outgoing == null)
            throw new ArgumentNullException(gp.he(43613));

        ArrayView<byte> payload = outgoing.colnf;

        // An empty payload is rejected for two packet types only; other empty packets go through.
        if (payload.IsEmpty)
        {
            if (outgoing.dxiwb == emyfj.utino
                || outgoing.dxiwb == emyfj.ungto)
                throw new Tls13Exception(gp.he(43816));
        }

        var record = pgirj(outgoing, config, completion, token);

        pendingRecord = record;

        gacax.hbxri<bhbni>(record);

        var converted = recordConverter(record);

        dhtjn(record);

        return new cbmdi { fuatm = record, jernn = converted };
    }

    protected async Task jjils()
    {
        // Runs wtqyu through the same queue as other work rather than directly.
        await hddcy(CloseItemsAsync, zcsit.ptxca).ConfigureAwait(continueOnCapturedContext: false);
    }

    #endregion Callbacks

    #region Helpers

    static bool IsAwaitingState(tlkwo item, bool isFinal)
        => isFinal && item.pcvmi == ekdns.avkgp;

    /// <summary>
    /// Returns false when ymoyu is false or result is non-zero; otherwise it returns true for a
    /// non-empty payload, and for an empty one it reports whether bytes are buffered.
    /// </summary>
    bool ujnpt(tlkwo item, int result, ArrayView<byte> payload)
    {
        if (item.ymoyu is false)
            return false;

        if (result != 0)
            return false;

        if (payload.IsEmpty)
            return yrsvj();

        return true;
    }

    static eclpi CreateAlertMessage()
    {
        var writer = new fblre();

        var stream = sevtm.gricz.vfpzn();
        try
        {
            var alert = CreateAlert();

            writer.jurea(alert, stream);

            // The serialized bytes are paired with the alert object under a fixed type code; the
            // stream is disposed in the finally block.
            return new eclpi((ArrayView<byte>)stream.xneiw(), (emyfj)21, alert);
        }
        finally
        {
            ((IDisposable)stream)?.Dispose();
        }
    }

    static bool IsNotFinished(tlkwo item)
        => item.ymoyu is false;

    static lloyo CreateAlert() => new((mmugo)1, (AlertDescription)0);

    Task CloseItemsAsync()
    {
        wtqyu();

        return rlpyr.ehaej;
    }

    #endregion Helpers

    /// <summary>
    /// Runs once per process; gkefv is serialized here and reused by every instance.
    /// </summary>
    static qevhe()
    {
        var format = roihn.ihwnc(gp.he(57508), (object)gp.he(43901));

        packetLogFormat = format;
        gkefv = CreateAlertMessage();

        zufwi = Tls13Exception.CreateGeneralTls13Exception;
    }

    #region Nested types

    /// <summary>
    /// Result of ubmum: the created record and its converted form.
    /// </summary>
    protected struct cbmdi
    {
        public bhbni fuatm;
        public tbijx jernn;
    }

    /// <summary>
    /// Result of zwljf: gnnfe is the byte count served from the buffer, -255, or -1 when brtjt
    /// holds a new request and ppbpc its converted form.
    /// </summary>
    protected struct kwreq
    {
        public aplef brtjt;
        public int gnnfe;
        public tbijx ppbpc;
    }

    #endregion Nested types

    #region Abstract members

    public abstract string eyheb { get; }

    /// <summary>
    /// Selects between awaiting a send or read and handing it off, in twfsj and kpslp.
    /// </summary>
    protected abstract bool jcozp { get; }

    public abstract Task<int> jdkju();

    /// <summary>
    /// Runs the actions queued by hddcy and tarjs, with mode selecting the queue.
    /// </summary>
    protected abstract Task<int> efabr(dkiib message, afmuv<int> completion, zcsit mode);

    /// <summary>
    /// Called by eizmr and huqxm with a timeout taken from settings or given by the caller.
    /// </summary>
    protected abstract Task<int> qfcpm(ArrayView<byte> data, zcsit mode, CancellationToken token, TimeSpan timeout);

    protected abstract Task<int> qxrsz(eclpi packet, krgyz<yhxoa> config, krgyz<yhxoa> reply, bool debetween);

    protected abstract Task<int> gyizx(nhffi<bhbni> records, tbijx record);

    /// <summary>
    /// Returns the closing task that DisposeAsync awaits in two steps.
    /// </summary>
    protected abstract Task<Task> foclr();

    /// <summary>
    /// Creates the read request for zwljf; flag is packetFlag.
    /// </summary>
    protected abstract aplef foasl(ArrayView<byte> data, krgyz<yhxoa> config, afmuv<int> completion, CancellationToken token, TimeSpan timeout, bool flag);

    /// <summary>
    /// Builds the outgoing record for twfsj and ubmum.
    /// </summary>
    protected abstract bhbni pgirj(eclpi outgoing, krgyz<yhxoa> config, afmuv<int> completion, CancellationToken token);

    protected abstract Task<int> ujqfg(nhffi<aplef> requests, tbijx record);

    #endregion Abstract members
}
