/*
 * Abstract base for a TLS 1.3 data-flow channel. It buffers received application data and copies
 * it into callers' buffers, and it hands sending, receiving and closing to abstract members that
 * subclasses implement. Plaintext segments wait in a current slice (peovs) and a FIFO queue
 * (rtpnr), and wsool drains both in order. Every message or operation that is started is recorded
 * in vxzci until it completes. When the channel is invalidated, yjxsi moves the remaining ones
 * into ktraj. Any failure goes through lqwgx and cfnds, which invalidate ohxar and report the
 * error through tpkhq.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Rebex;
using Rebex.Net.Tls13;

namespace ityul
{
    internal abstract class hjpwx : lnltn, cxkll, pqpgf, ytnuq, IDisposable, acjei, iluya, kjlll, zwiyl
    {
        /// <summary>
        /// Thrown by icjbj when a record of type hhqeb.jnigk or hhqeb.ghtmw has an empty payload.
        /// The alert record from pejly uses ghtmw.
        /// </summary>
        public const string kpanv = "Send operation failed. Data for handshake message/alert should not be empty.";
        public const int rphqy = 3;

        /// <summary>
        /// Message used only by the DEBUG-only check in ajyih.
        /// </summary>
        private static readonly string lykgq = kgqsw.clswl("TLS 1.3: Cannot access a disposed instance ({0}).", "TlsDataFlowChannelBase");
        /// <summary>
        /// Close alert built once per type by pejly. iayno reuses it each time it starts a close.
        /// </summary>
        protected static readonly hqqox eanws=pejly();
        /// <summary>
        /// Exception factory handed to the ohxar state checks in keeen and dxeio, so any failed
        /// check raises a Tls13Exception.
        /// </summary>
        protected static readonly System.Func<Exception, Exception> iykuk=Rebex.Net.Tls13.Tls13Exception.CreateGeneralTls13Exception;

        private readonly tlump ohxar;
        private readonly Func<eubww, bdqfm> giqpr;
        /// <summary>
        /// Received segments waiting behind peovs, kept in arrival order.
        /// </summary>
        private readonly Queue<pwext<byte>> rtpnr;
        private readonly List<tahsx> vxzci;
        private readonly zifwf vogaw;
        private readonly int hlpfy;
        /// <summary>
        /// Unread remainder of the segment currently being drained. iypsy holds the whole segment
        /// it was sliced from, so that segment can be released through wwcub.ywihw once peovs is
        /// empty.
        /// </summary>
        private pwext<byte> peovs;
        private pwext<byte> iypsy;
        /// <summary>
        /// Sequence counter for wtowk. It starts at -1, so the first number handed out is 0.
        /// </summary>
        private long opzzt;
        private fitpf heazs;
        private fitpf vkdha;
        private Func<gtdcb, bdqfm, yrpio> ltfzt;
        private ujybb<kfemm> njlxf;
        private jkapw xmdww;
        private ynhmc<yrpio> sebks;
        private bool crvzp;
        private bool ybdqz;
        /// <summary>
        /// Last send message created by icjbj. rmelf clears it when a message with the same zpbjd
        /// finishes, and qxeny uses it to decide how to release the old rytrx.
        /// </summary>
        private vffta sosgb;

        public abstract string kihyg { get; }

        protected abstract bool vqinw { get; }

        public abstract zqpvy<int> etlqo();

        protected abstract zqpvy<int> uakzg(dxuxw p0, fzakx<int> p1, yefnj p2);

        protected abstract zqpvy<int> unxog(pwext<byte> p0, yefnj p1, zrbod p2, TimeSpan p3);

        protected abstract zqpvy<int> pqnml(hqqox p0, ujybb<kfemm> p1, ujybb<kfemm> p2, bool p3);

        protected abstract zqpvy<int> ibuoq(vsxja<vffta> p0, bdqfm p1);

        protected abstract zqpvy<yrpio> dorvc();

        protected abstract dbkdi qnmqq(pwext<byte> p0, ujybb<kfemm> p1, fzakx<int> p2, zrbod p3, TimeSpan p4, bool p5);

        protected abstract vffta eaupv(hqqox p0, ujybb<kfemm> p1, fzakx<int> p2, zrbod p3);

        protected abstract zqpvy<int> aesqw(vsxja<dbkdi> p0, bdqfm p1);

        protected hjpwx(oktns p0)
        {
            // The channel data is required, because every later field is copied from it.
            if (p0==null)
            {
                throw new ArgumentNullException("tlsDataFlowChannelData");
            }
            hlpfy=p0.neldd;
            ohxar=new tlump();
            rytrx=ujybb<kfemm>.cjjzn;
            yxvck=p0.iftzm;
            giqpr=p0.zecdt;
            tpkhq=tcyrr.nnwfh<gtdcb, bdqfm>(p0.wecay);
            vogaw=p0.uwhkd.vvgqa;
            rtpnr=new Queue<pwext<byte>>();
            yppel=new ynhmc<yrpio>(prepw.petod);
            opzzt=-1;
            vxzci=new List<tahsx>();
            ulkzy=false;
            tibfn=new fitpf();
            nudzx=new fitpf();
            ktraj=Enumerable.Empty<eubww>();
            // Both slices start empty, so kxran reports no buffered data until wsool stores the
            // first segment.
            peovs=iypsy=pwext<byte>.bvtdh;
        }

        private static hqqox pejly()
        {
            // Serializes the katnz alert into a fresh writer and wraps the bytes as an hhqeb.ghtmw
            // record. The writer is disposed in the finally block even if serialization throws.
            vfddp alertWriter=new vfddp();
            icgws writer=vmfxb.wiauv.xhgst();
            tccmz alert;
            hqqox result;
            try
            {
                alert=katnz();
                alertWriter.gbdaf(alert, writer);
                result=new hqqox((pwext<byte>)writer.kvkwh(), hhqeb.ghtmw, alert);
            }
            finally
            {
                if (writer!=null)
                {
                    writer.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Used by ycdrj for non-application records: a message without dtkdz causes another
        /// receive to be started instead of completing with a result.
        /// </summary>
        private static bool niicw(eubww p0)
        {
            return !p0.dtkdz;
        }

        /// <summary>
        /// True only while closing and only for messages of kind btrdx.xkswt. zsgju completes such
        /// messages with -1 instead of treating the alert as an error.
        /// </summary>
        private static bool qoqje(eubww p0, bool p1)
        {
            return p1 && p0.bxebg==btrdx.xkswt;
        }

        /// <summary>
        /// ycdrj calls this with result still 0 and non-empty data, so in practice it is true
        /// whenever dtkdz is set. In that case the segment is queued and the message completes with
        /// -255 instead of copying into the request buffer.
        /// </summary>
        private bool jwewx(eubww p0, int p1, pwext<byte> p2)
        {
            return p0.dtkdz && p1==0 && (!p2.dicdw || kxran());
        }

        /// <summary>
        /// Alert with fixed values. It is used both for the cached eanws record and for the receive
        /// completion built in zjhvp.
        /// </summary>
        private static tccmz katnz()
        {
            return new tccmz(elvgl.yadnz, rzxuz.xrkws);
        }

        public virtual zqpvy<int> phksc(ArraySegment<byte> p0)
        {
            // A zero-length buffer completes at once with prepw.kxmhn and never reaches unxog.
            if (p0.Count==0)
            {
                return prepw.kxmhn;
            }
            return unxog((pwext<byte>)p0, yefnj.qnttt, zrbod.qrwpr, vogaw.guwtz);
        }

        public virtual zqpvy<int> jsspn(ArraySegment<byte> p0)
        {
            // Wraps the segment as an hhqeb.faecu record, the type ycdrj treats as application
            // data. It goes through erojg, so the state check in keeen runs first.
            return erojg(new hqqox(p0, hhqeb.faecu), ujybb<kfemm>.cjjzn, ujybb<kfemm>.cjjzn, p3: false);
        }

        public virtual async yrpio cafsu()
        {
            // Only the caller for which ohxar.cdyvi succeeds performs the shutdown. Every other
            // caller just waits for ohxar.rzrpo.
            if (!ohxar.cdyvi())
            {
                await tmirz.zamqo(ohxar.rzrpo, false);
                return;
            }
            try
            {
                try
                {
                    yxvck.sslnt(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - awaiting last send task.");
                    try
                    {
                        // A failed last send is only logged, so the close alert is still sent
                        // afterwards.
                        await tmirz.zamqo(yppel.ywuqg, false);
                    }
                    catch (Exception error)
                    {
                        yxvck.sslnt(LogLevel.Verbose, "TLS", error.ToString());
                    }
                    fzakx<int> completion=new fzakx<int>();
                    // Runs iayno as a scheduled operation with its own completion, then waits for
                    // ohxar.rzrpo for at most vogaw.inrzx.
                    await tmirz.ymuij<int>(cpyvj(async () => { await tmirz.zamqo(iayno(completion), false); }, completion, yefnj.qnttt), false);
                    await tmirz.zamqo(lwnlm.muvfs(ohxar.rzrpo, vogaw.inrzx), false);
                }
                catch (Exception error)
                {
                    jtqnb.wdegb(yxvck, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while shutdown: {0}", error);
                }
            }
            finally
            {
                // Runs whether or not the shutdown steps threw: ohxar is marked and tibfn is
                // triggered.
                ohxar.xyado();
                tibfn.owjsk();
            }
        }

        public virtual zqpvy<int> yryab(yefnj p0)
        {
            return hwijk(p0, vogaw.guwtz);
        }

        public zqpvy<int> hwijk(yefnj p0, TimeSpan p1)
        {
            // Passes an empty buffer, so unxog runs with no payload but with the caller's timeout.
            // yryab supplies the default vogaw.guwtz.
            return unxog(pwext<byte>.bvtdh, p0, zrbod.qrwpr, p1);
        }

        public async yrpio ycdrj(crgcj p0)
        {
            efjvs();
            if (p0==null)
            {
                throw new ArgumentNullException("receivedMessage");
            }
            // Messages whose request is of kind btrdx.beshj complete with -1 immediately and are
            // not otherwise processed.
            if (p0.udbrk.bxebg==btrdx.beshj)
            {
                p0.udbrk.nclla(-1);
                return;
            }
            dbkdi message=p0.sobde;
            // Saved here and later passed to qnmqq by nkbxt when the next receive message is
            // built.
            crvzp=message.xxgoj;
            Exception failure=null;
            try
            {
                ohxar.ezarv=true;
                pwext<byte> data=p0.pszvs;
                int result=0;
                if (p0.zcyig==hhqeb.faecu)
                {
                    // An empty application record is not reported to the reader. When vqinw is
                    // set, a new receive is issued at once through nkbxt and aesqw. Otherwise the
                    // message completes with -2.
                    if (data.dicdw)
                    {
                        yxvck.sslnt(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Received empty application data.");
                        if (vqinw)
                        {
                            lruxw receive=nkbxt(message.tclri, rytrx, message.fgiwn, message.mnwks, message.jdzbq);
                            await tmirz.ymuij<int>(aesqw((vsxja<dbkdi>)receive.bmbhc, receive.vlbfj), false);
                        }
                        else
                        {
                            message.nclla(-2);
                        }
                        return;
                    }
                    if (jwewx(message, result, data))
                    {
                        // -255 matches the value nkbxt returns for an empty request when buffered
                        // data exists. The data stays queued until a later read copies it out.
                        result=-255;
                        rlago(data);
                    }
                    else
                    {
                        // Copies buffered data plus this segment into the request's buffer (tclri)
                        // and returns the number of bytes copied.
                        result=wsool(p0.udbrk.tclri, data);
                    }
                    message.eqmid();
                }
                else
                {
                    // Non-application records yield 1 or -1 depending on pavzo, unless niicw asks
                    // for another receive.
                    result=message.pavzo ? 1 : -1;
                    if (niicw(message))
                    {
                        if (vqinw)
                        {
                            lruxw receive=nkbxt(message.tclri, rytrx, message.fgiwn, message.mnwks, message.jdzbq);
                            await tmirz.ymuij<int>(aesqw((vsxja<dbkdi>)receive.bmbhc, receive.vlbfj), false);
                        }
                        else
                        {
                            message.nclla(-2);
                        }
                        return;
                    }
                }
                message.nclla(result);
                // mlkzw clears the pending-receive flag that nkbxt set.
                await tmirz.zamqo(mlkzw(), false);
            }
            catch (Exception error)
            {
                failure=error;
            }
            // Any failure completes the message with the error and then invalidates the channel
            // through lqwgx.
            if (failure!=null)
            {
                message.uxtio(failure);
                await tmirz.zamqo(lqwgx(failure, message.fgiwn), false);
            }
        }

        public async yrpio lwhis(qilau p0)
        {
            efjvs();
            if (p0==null)
            {
                throw new ArgumentNullException("sendMessage");
            }
            vffta message=p0.amuar;
            Exception failure=null;
            try
            {
                ohxar.ezarv=true;
                // Completes the send message with the value carried by the wrapper. An exception
                // here is routed to lqwgx with the message's own completion.
                message.nclla(p0.orkot);
            }
            catch (Exception error)
            {
                failure=error;
            }
            if (failure!=null)
            {
                await tmirz.zamqo(lqwgx(failure, message.fgiwn), false);
            }
        }

        public async yrpio renbq(ldfvi p0)
        {
            efjvs();
            Exception failure=null;
            if (p0==null)
            {
                throw new ArgumentNullException("message");
            }
            try
            {
                await tmirz.zamqo(p0.zthpk(), false);
            }
            catch (Exception error)
            {
                failure=error;
            }
            // A failure invalidates the channel with the token from qtqne() and then fails the
            // message's completion.
            if (failure!=null)
            {
                await tmirz.zamqo(lqwgx(failure, p0.fthna, p0.qtqne()), false);
                p0.fthna.tsdhl(failure);
            }
            // pyiti always runs afterwards, and any exception it throws is ignored.
            try
            {
                p0.pyiti();
            }
            catch (Exception)
            {
            }
        }

        public virtual zqpvy<int> erojg(hqqox p0, ujybb<kfemm> p1, ujybb<kfemm> p2, bool p3)
        {
            // The state check happens before pqnml, so a disposed or invalidated channel throws
            // instead of scheduling anything.
            keeen();
            return pqnml(p0, p1, p2, p3);
        }

        public zqpvy<int> gbgzy(hqqox p0, ujybb<kfemm> p1, ujybb<kfemm> p2)
        {
            return erojg(p0, p1, p2, p3: false);
        }

        public virtual async zqpvy<bdqfm> qlspp()
        {
            efjvs();
            bdqfm result=null;
            // The closure creates a tuwnv message carrying the next sequence number, obtains its
            // token through giqpr and records it as pending. The token is returned only after the
            // scheduled operation completes.
            await tmirz.ymuij<int>(mcsbd(() =>
            {
                tuwnv message=bfiql();
                result=giqpr(message);
                wasyz(message);
                return prepw.petod;
            }, yefnj.qnttt), false);
            return result;
        }

        protected ynhmc<yrpio> yppel { get { return sebks; } private set { sebks=value; } }

        protected bool ulkzy { get { return ybdqz; } set { ybdqz=value; } }

        protected long hrnxj { get { return opzzt; } set { opzzt=value; } }

        /// <summary>
        /// Operations that yjxsi collected when the channel was invalidated. The sequence only
        /// grows.
        /// </summary>
        protected IEnumerable<eubww> ktraj { get; set; }

        protected System.Collections.Generic.Queue<pwext<byte>> bkoxo { get { return rtpnr; } }

        protected zifwf qfmlp { get { return vogaw; } }

        public int xcxkn { get { return hlpfy; } }

        protected tlump mxwaj { get { return ohxar; } }

        protected fitpf nudzx { get { return heazs; } private set { heazs=value; } }

        public fitpf tibfn { get { return vkdha; } private set { vkdha=value; } }

        protected jkapw yxvck { get { return xmdww; } private set { xmdww=value; } }

        protected Func<eubww, bdqfm> dnhxs { get { return giqpr; } }

        protected Func<gtdcb, bdqfm, yrpio> tpkhq { get { return ltfzt; } private set { ltfzt=value; } }

        protected ujybb<kfemm> rytrx { get { return njlxf; } set { njlxf=value; } }

        public virtual yrpio qxeny(ujybb<kfemm> p0)
        {
            return mcsbd(() =>
            {
                // When the current value is present, it is disposed directly if nothing is pending
                // or no send is outstanding. Otherwise ucioe is called on the outstanding send.
                // Only after this is rytrx replaced with p0, all inside one scheduled operation of
                // kind yefnj.ipeqe.
                if (rytrx.xhgja)
                {
                    if (vxzci.Count==0 || sosgb==null)
                    {
                        rytrx.hryvb().yarva().Dispose();
                    }
                    else
                    {
                        sosgb.ucioe();
                    }
                }
                rytrx=p0;
                return prepw.petod;
            }, yefnj.ipeqe);
        }

        /// <summary>
        /// Empty virtual hook for subclasses.
        /// </summary>
        public virtual void bpszr()
        {
        }

        public void Dispose()
        {
            // Runs jocad through tmirz.ipwwg and blhqj.
            tmirz.ipwwg(jocad()).blhqj();
        }

        public async yrpio jocad()
        {
            // dorvc yields the close task after waiting at most vogaw.inrzx, and that task is then
            // awaited with the same limit. The whole call can therefore take up to twice that
            // timeout.
            yrpio closeTask=await tmirz.ymuij<yrpio>(lwnlm.nosxc<yrpio>(dorvc(), vogaw.inrzx), false);
            await tmirz.zamqo(lwnlm.muvfs(closeTask, vogaw.inrzx), false);
        }

        protected virtual async yrpio iayno(fzakx<int> p0)
        {
            fzakx<int> closeCompletion=ohxar.nhqej;
            try
            {
                // Without wkbbh, or when obikv is not yvydb, no alert is sent: both the caller's
                // completion and the close completion finish with -1.
                if (!ohxar.wkbbh || !ohxar.obikv.yvydb)
                {
                    p0.nnpqj(-1);
                    closeCompletion.nnpqj(-1);
                    return;
                }
                // The receive side waits on a completion built from the same alert that is being
                // sent.
                vsxja<vffta> receive=zjhvp();
                vffta message=eaupv(eanws, ujybb<kfemm>.cjjzn, p0, zrbod.qrwpr);
                bdqfm token=giqpr(message);
                wasyz(message);
                // With vqinw the send is awaited. Otherwise it is started without waiting and the
                // caller's completion is finished with -1 at once.
                if (vqinw)
                {
                    await tmirz.ymuij<int>(ibuoq(receive, token), false);
                }
                else
                {
                    tmirz.gehnn((yrpio)ibuoq(receive, token));
                    p0.zrjgx(-1);
                }
            }
            catch (Exception error)
            {
                p0.tsdhl(error);
                closeCompletion.tsdhl(error);
            }
        }

        protected vsxja<vffta> zjhvp()
        {
            return jnkxj.veslb<vffta>(new gtdcb(katnz()));
        }

        protected virtual yrpio mlkzw()
        {
            // Clears the pending-receive flag that nkbxt sets when it creates a receive message.
            ulkzy=false;
            return prepw.petod;
        }

        protected virtual zqpvy<int> mcsbd(Func<yrpio> p0, yefnj p1)
        {
            // The operation's own fthna serves as the completion. cpyvj differs only in taking the
            // completion from the caller.
            pvhkn operation=new pvhkn(p0);
            return uakzg(operation, operation.fthna, p1);
        }

        protected virtual zqpvy<int> cpyvj(Func<yrpio> p0, fzakx<int> p1, yefnj p2)
        {
            return uakzg(new pvhkn(p0), p1, p2);
        }

        protected yrpio lqwgx(Exception p0, fzakx<int> p1, bdqfm p2=null)
        {
            Exception error = p0;
            try
            {
                jtqnb.wdegb(yxvck, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", p0);
                // If wrapping throws, error keeps the original exception, and that is still
                // delivered to p1 in the finally block. cfnds receives the unwrapped p0.
                error=Rebex.Net.Tls13.Tls13Exception.WrapAsTls13Exception(p0);
                return cfnds(p0, p2);
            }
            finally
            {
                if (p1!=null)
                {
                    // p1 is failed even when cfnds throws.
                    p1.tsdhl(error);
                }
            }
        }

        protected void jvrwo()
        {
            // Releases the segment being drained and every queued segment, leaving the queue
            // empty.
            wwcub.ywihw(iypsy);
            while (rtpnr.Count > 0)
            {
                wwcub.ywihw(rtpnr.Dequeue());
            }
        }

        protected yrpio cfnds(Exception p0, bdqfm p1)
        {
            try
            {
                // Errors while invalidating are only logged. The finally block still records p0 in
                // fjlwv and marks ohxar, so the channel ends up invalidated either way.
                ohxar.rimvu();
                yjxsi();
            }
            catch (Exception error)
            {
                jtqnb.wdegb(yxvck, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while invalidating channel: {0}", error);
            }
            finally
            {
                ohxar.fjlwv=p0;
                ohxar.xyado();
            }
            // Reports the failure through tpkhq, using amcza.nnvyl when no token was given.
            return tpkhq((gtdcb)p0, p1 ?? amcza.nnvyl);
        }

        protected virtual void yjxsi()
        {
            nudzx.owjsk();
            if (vxzci.Count > 0)
            {
                // ToArray takes a snapshot before Clear. Concat is lazy, so without the copy ktraj
                // would see the emptied list.
                ktraj=ktraj.Concat(vxzci.ToArray());
            }
            vxzci.Clear();
        }

        protected int vfovj()
        {
            // Unread byte count. For example, queued segments of 100 and 50 bytes plus 20 bytes
            // left in peovs give 170.
            return rtpnr.Sum((pwext<byte> p0) => p0.arulx)+peovs.arulx;
        }

        protected virtual void wasyz(tahsx p0)
        {
            vxzci.Add(p0);
        }

        protected virtual void crkbd(tahsx p0)
        {
            vxzci.Remove(p0);
        }

        protected virtual tuwnv bfiql()
        {
            return new tuwnv(default(pwext<byte>), xcxkn, wtowk(), nudzx);
        }

        protected virtual long wtowk()
        {
            // Pre-increment: the first call returns 0 because opzzt starts at -1.
            return ++opzzt;
        }

        protected virtual void rlago(pwext<byte> p0)
        {
            rtpnr.Enqueue(p0);
        }

        protected virtual yrpio puyyn(dxuxw p0, bdqfm p1)
        {
            try
            {
                // Only exceptions thrown synchronously by shxmt are wrapped here. A fault in the
                // returned task passes through unchanged.
                return p0.shxmt(this);
            }
            catch (Exception innerException)
            {
                throw Rebex.Net.Tls13.Tls13Exception.CreateGeneralTls13Exception(innerException);
            }
        }

        protected bool kxran()
        {
            // True while the current slice has bytes or any segment is queued.
            return !peovs.dicdw || rtpnr.Count > 0;
        }

        protected virtual int wsool(pwext<byte> p0, pwext<byte> p1)
        {
            int read = 0;
            bool hasData = kxran();
            // A new segment becomes the current slice only when nothing is buffered. Otherwise it
            // is queued behind older data, so bytes are always delivered in arrival order.
            if (!p1.dicdw)
            {
                if (!hasData)
                {
                    peovs=iypsy=p1;
                    hasData=true;
                }
                else
                {
                    rlago(p1);
                }
            }
            int requested = p0.otjtj;
            while (hasData)
            {
                if (peovs.dicdw)
                {
                    peovs=iypsy=rtpnr.Dequeue();
                }
                // Example: with 10 bytes of room in p0 (and otjtj also 10), a 4-byte current slice
                // and an 8-byte segment queued, the first pass copies 4 and releases that segment.
                // The second pass dequeues the 8-byte segment, copies 6 and returns 10, leaving 2
                // bytes in peovs.
                int count = Math.Min(p0.arulx, peovs.arulx);
                peovs.aljyl(0, count).mtajw(p0);
                // checked makes an overflowing total throw OverflowException instead of wrapping.
                read=checked(read+count);
                peovs=peovs.avfqg(count);
                if (peovs.dicdw)
                {
                    wwcub.ywihw(iypsy);
                    iypsy=pwext<byte>.bvtdh;
                }
                if (requested==read)
                {
                    return read;
                }
                p0=p0.avfqg(count);
                hasData=kxran();
            }
            return read;
        }

        protected static lvgdb dsxyt(zrbod p0, fitpf p1)
        {
            fitpf cts=p1;
            // Only when p0.nwvpl is set is a separate source created from p0 and p1.tduts.
            // Otherwise both members of the pair are p1.
            if (p0.nwvpl)
            {
                cts=fitpf.nekyg(p0, p1.tduts);
            }
            return new lvgdb(p1, cts);
        }

        /// <summary>
        /// The Conditional attribute drops every call to this method from builds without DEBUG
        /// defined.
        /// </summary>
        [Conditional("DEBUG")]
        protected void ajyih()
        {
            ohxar.cnmsx<hjpwx>(lykgq);
        }

        protected void keeen()
        {
            ohxar.hyaxr(iykuk);
        }

        protected void dxeio()
        {
            // Skips the check while data is still buffered, so nkbxt can serve that data before a
            // closed state is reported.
            if (!kxran())
            {
                ohxar.bhtxk(iykuk);
            }
        }

        protected virtual void efjvs()
        {
        }

        protected async yrpio rmelf(vsxja<dxuxw> p0, bdqfm p1)
        {
            tahsx message=p1.lvzpu as tahsx;
            Exception failure=null;
            try
            {
                try
                {
                    // A message whose rdyit is set is skipped unless the token reports wgshs. The
                    // finally blocks still run for it.
                    if (!p1.wgshs && message.rdyit)
                    {
                        return;
                    }
                    // An error result goes to zsgju. Otherwise the result is applied through
                    // puyyn, the token is acknowledged with akjiu, and then the message is removed
                    // from the pending list.
                    if (p0.pszbt)
                    {
                        await tmirz.zamqo(zsgju(p0.lijuq, message, p1), false);
                    }
                    else
                    {
                        await tmirz.zamqo(puyyn(p0.srdcw, p1), false);
                        p1.akjiu();
                    }
                    crkbd(message);
                }
                catch (Exception error)
                {
                    failure=error;
                }
            }
            finally
            {
                // Forgets the outstanding send only if this completion belongs to it, matched by
                // zpbjd.
                if (sosgb!=null && sosgb.zpbjd==message.zpbjd)
                {
                    sosgb=null;
                }
            }
            try
            {
                if (failure!=null)
                {
                    await tmirz.zamqo(lqwgx(failure, message.fgiwn), false);
                    message.uxtio(failure);
                }
            }
            finally
            {
                // The shared token sources nudzx and tibfn belong to the channel and must survive.
                // Any other source carried by the message is disposed here.
                if (!object.ReferenceEquals(message.ssewy, nudzx) && !object.ReferenceEquals(message.ssewy, tibfn))
                {
                    message.ssewy.Dispose();
                }
            }
        }

        protected virtual async yrpio zsgju(gtdcb p0, tahsx p1, bdqfm p2)
        {
            Exception failure=null;
            try
            {
                try
                {
                    jtqnb.wdegb(yxvck, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", p0);
                    Exception exception=vygen.gvhll(p0, p1);
                    // Checks are ordered: a close alert on an xkswt message, then the hjufb case,
                    // then jgohe, then zihqg or closing. The first match decides the result.
                    bool closing=vygen.uisbh(p0);
                    if (qoqje(p1, closing))
                    {
                        ohxar.kpvrx(null);
                        p1.nclla(-1);
                        return;
                    }
                    if (vygen.hjufb(p0))
                    {
                        // Records hpglx and attaches yppel to the downgrade exception before
                        // completing with -3. The cast assumes vygen.gvhll produced that exception
                        // type for this case.
                        ohxar.fjlwv=p0.hpglx;
                        ohxar.obikv.pdbqw();
                        ((Rebex.Net.Tls13.Compatibility.Tls13DowngradeRequiredException)exception).Tls13Completion=yppel;
                        p1.nclla(-3);
                        return;
                    }
                    if (vygen.jgohe(p0))
                    {
                        p1.nclla(0);
                        return;
                    }
                    // The non-short-circuit | makes vygen.zihqg run even when closing is already
                    // true.
                    if (vygen.zihqg(p0, p1) | closing)
                    {
                        if (p1.bxebg==btrdx.jpzxh)
                        {
                            if (closing)
                            {
                                // For a jpzxh message during closing, ohxar is marked and iayno
                                // runs only if cdyvi succeeds, so one close alert is sent. The
                                // message then completes with 0.
                                ohxar.gbing();
                                fzakx<int> completion=new fzakx<int>();
                                if (ohxar.cdyvi())
                                {
                                    await tmirz.zamqo(iayno(completion), false);
                                }
                                p1.nclla(0);
                            }
                            else
                            {
                                await tmirz.zamqo(mlkzw(), false);
                            }
                        }
                    }
                    else
                    {
                        await tmirz.zamqo(lqwgx(exception, p1.fgiwn, p2), false);
                    }
                    p1.uxtio(exception);
                }
                catch (Exception error)
                {
                    failure=error;
                }
            }
            finally
            {
                // Messages of kind jpzxh always clear the pending-receive flag, whichever branch
                // was taken.
                if (p1.bxebg==btrdx.jpzxh)
                {
                    ulkzy=false;
                }
            }
            if (failure!=null)
            {
                await tmirz.zamqo(lqwgx(failure, p1.fgiwn), false);
                p1.uxtio(failure);
            }
        }

        protected virtual lruxw nkbxt(pwext<byte> p0, ujybb<kfemm> p1, fzakx<int> p2, zrbod p3, TimeSpan p4)
        {
            dxeio();
            // A non-empty request is served straight from buffered data: p2 gets the byte count
            // and no message is created.
            if (!p0.dicdw && kxran())
            {
                int read = wsool(p0, pwext<byte>.bvtdh);
                if (p2!=null)
                {
                    p2.nnpqj(read);
                }
                return new lruxw { odfts = read, bmbhc = null };
            }
            if (p0.dicdw && !mxwaj.knqhm)
            {
                ohxar.bhtxk(iykuk);
            }
            // An empty request while data is buffered returns -255 without creating a message.
            // ycdrj uses the same value.
            if (p0.dicdw && kxran())
            {
                if (p2!=null)
                {
                    p2.nnpqj(-255);
                }
                return new lruxw { odfts = -255, bmbhc = null };
            }
            // Otherwise a receive message is created and recorded as pending, and ulkzy is set.
            // The returned -1 means the result will arrive through the message.
            dbkdi message=qnmqq(p0, p1, p2, p3, p4, crvzp);
            bdqfm token=giqpr(message);
            wasyz(message);
            ulkzy=true;
            return new lruxw { odfts=-1, bmbhc=message, vlbfj=token };
        }

        protected virtual infkh icjbj(hqqox p0, ujybb<kfemm> p1, fzakx<int> p2, zrbod p3)
        {
            keeen();
            if (p0==null)
            {
                throw new ArgumentNullException("sendDataInfo");
            }
            pwext<byte> plpjl = p0.plpjl;
            // Handshake-type and alert-type records must carry data. Other types, such as
            // application data, may be empty.
            if (plpjl.dicdw && (p0.jeevw==hhqeb.jnigk || p0.jeevw==hhqeb.ghtmw))
            {
                throw new Rebex.Net.Tls13.Tls13Exception(kpanv);
            }
            vffta message = eaupv(p0, p1, p2, p3);
            // Remembered as the outstanding send until rmelf finishes it or qxeny consults it.
            sosgb=message;
            jnkxj.nvmio(message);
            bdqfm token=giqpr(message);
            wasyz(message);
            return new infkh { pwade=message, uithv=token };
        }

        protected async yrpio hcych()
        {
            // Runs yjxsi through mcsbd, as a scheduled operation, rather than directly.
            await tmirz.ymuij<int>(mcsbd(fvfzz, yefnj.qnttt), false);
        }

        private yrpio fvfzz()
        {
            yjxsi();
            return prepw.petod;
        }

        /// <summary>
        /// Pairs the channel's token source (qugpw, required) with the source actually used for the
        /// operation (jcegt), which may be the same object.
        /// </summary>
        protected struct lvgdb
        {
            private fitpf yquqm;
            private fitpf dgpkt;

            public fitpf qugpw { get { return yquqm; } private set { yquqm=value; } }

            public fitpf jcegt { get { return dgpkt; } private set { dgpkt=value; } }

            public lvgdb(fitpf p0, fitpf p1)
            {
                this = default(lvgdb);
                if (p0==null)
                {
                    throw new ArgumentNullException("dataFlowCts");
                }
                dgpkt=p1;
                yquqm=p0;
            }
        }

        /// <summary>
        /// Result of nkbxt: odfts is a byte count, -255 or -1. bmbhc and vlbfj are set only for -1,
        /// when a receive message was created.
        /// </summary>
        protected struct lruxw
        {
            public dbkdi bmbhc;
            public int odfts;
            public bdqfm vlbfj;
        }

        /// <summary>
        /// Result of icjbj: the created send message and the token obtained for it through giqpr.
        /// </summary>
        protected struct infkh
        {
            public vffta pwade;
            public bdqfm uithv;
        }
    }
}
