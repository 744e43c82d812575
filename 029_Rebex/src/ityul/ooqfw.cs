/*
 * Accepts TCP connections on an IP endpoint and hands each accepted socket to the runner's kmpaj,
 * tracking start tasks that have not finished. The constructor checks its arguments and creates
 * the socket. nrewi then applies the socket options, starts listening and loops on accept until p0
 * is cancelled. mzasd is set to kwxkp once the first accept has begun, and gldxi or tsdhl is
 * called on it when the loop ends. Unfinished start tasks go into yjnfa until abptw removes them.
 * After the loop they are awaited, and the socket is closed once, whether nrewi's cleanup or gyodg
 * gets to it first.
 */
using Rebex;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
namespace ityul
{
    internal class ooqfw : wexvb<ooqfw>
    {
        #region Fields

        /// <summary>
        /// Default listen backlog. The constructor copies it into olxhl, and nrewi passes olxhl to
        /// Listen.
        /// </summary>
        private const int qnuvl = 16;

        private Socket himyo;
        private readonly fzakx<wfxiq> mzasd;
        private readonly fzakx<wfxiq> iquuk;
        private readonly piuuw<yrpio> yjnfa;
        private readonly Action<yrpio> yoywj;
        #endregion
        #region Props

        public const string ipytz = "Ssh2AsyncListener";

        private EndPoint jjizl;
        private wiaow yntmf;
        private int? oogzi;
        private int? cdwub;
        private bool? zhosp;
        private int pphte;
        private string pbtbc;

        public override string kzxci => ipytz;

        public yrpio yhfhy => mzasd.yaoei;

        public EndPoint itdbd
        {
            get => jjizl;
            private set => jjizl = value;
        }

        public wiaow ytxyz
        {
            get => yntmf;
            private set => yntmf = value;
        }

        public int? qsfry
        {
            get => oogzi;
            set => oogzi = value;
        }

        public int? sixrc
        {
            get => cdwub;
            set => cdwub = value;
        }

        public bool? brkmf
        {
            get => zhosp;
            set => zhosp = value;
        }

        public int olxhl
        {
            get => pphte;
            set => pphte = value;
        }

        /// <summary>
        /// True only while bdwti is oxxow and yhfhy passes tmirz.krump. It decides whether a
        /// disposed socket is logged as an error.
        /// </summary>
        public bool vfgpd => bdwti == zvwlp.oxxow && tmirz.krump(yhfhy);
        public yrpio mvlom => iquuk.yaoei;

        public string wkpbw
        {
            get => pbtbc;
            private set => pbtbc = value;
        }
        #endregion

        #region Inits and Stops

        public ooqfw(
            EndPoint p0,
            string p1,
            wiaow p2)
        {

            if (p0 == null)
            {
                throw new ArgumentNullException("ep");
            }

            if (p2 == null)
            {
                throw new ArgumentNullException("runner");
            }

            // A null p1 is stored as an empty string, so wkpbw is never null.
            wkpbw = p1 ?? string.Empty;
            itdbd = p0;
            ytxyz = p2;
            olxhl = qnuvl;

            // Only IPEndPoint is accepted. The socket is created here, so any other endpoint type
            // fails during construction rather than at start.
            if (p0 is IPEndPoint)
            {
                himyo = afzby.izkra(p0, true);
            }
            else
            {
                throw new ArgumentException("Unknown endpoint type.", "ep");
            }

            mzasd = new fzakx<wfxiq>();
            iquuk = new fzakx<wfxiq>();
            yjnfa = new piuuw<yrpio>();
            // The continuation delegate is created once and reused for every pending start task.
            yoywj = abptw;
        }
        #endregion
        public yrpio knjng()
        {
            return rcmzd(zrbod.qrwpr);
        }

        #region SupportMethods

        protected override async yrpio nrewi(zrbod p0)
        {
            // If an earlier run's cleanup or gyodg has cleared the field, a new socket is created
            // for the same endpoint.
            himyo = himyo ?? afzby.izkra(itdbd, true);

            // Buffer sizes are applied only when cprme.fgnna is false and a value has been set;
            // otherwise the socket keeps its defaults.
            if (!cprme.fgnna)
            {
                if (qsfry != null)
                {
                    himyo.ReceiveBufferSize = qsfry.Value;
                }

                if (sixrc != null)
                {
                    himyo.SendBufferSize = sixrc.Value;
                }
            }

            // Nagle's algorithm is turned off unless brkmf is explicitly false.
            himyo.NoDelay = brkmf ?? true;

            himyo.Listen(olxhl);

            // Runs after Listen so that LocalEndPoint is available.
            usnoe();

            // flag makes the kwxkp notification happen once, on the first pass, after the first
            // accept has been started.
            bool flag = true;
            Socket ct = null;
            try
            {
                try
                {
                    while (!p0.iivrj)
                    {
                        try
                        {
                            zqpvy<Socket> accept = lwnlm.gokds<Socket>(qtyqb.tskju(himyo), p0);

                            if (flag)
                            {
                                mzasd.nnpqj(wfxiq.kwxkp);
                                flag = false;
                            }

                            ct = await tmirz.ymuij<Socket>(accept, false);
                        }
                        catch (OperationCanceledException)
                        {
                            // Cancellation is rethrown so it leaves the loop. Other accept errors
                            // are logged (socket and disposal errors at Info, the rest as
                            // warnings), and the loop moves on to the next accept.
                            throw;
                        }
                        catch (Exception ex)
                        {
                            if (ex is ObjectDisposedException || ex is SocketException)
                            {
                                rcabg(LogLevel.Info, "Incoming connection request aborted.");
                            }
                            else
                            {
                                rcabg(LogLevel.Warning, "Error while accepting connection.", ex);
                            }

                            if (ct != null)
                            {
                                ct.Close();
                            }
                            continue;
                        }

                        try
                        {
                            yrpio task = ytxyz.kmpaj(ct);
                            // A start task that has already completed is awaited at once, and an
                            // exception from that await is logged below and closes the socket. An
                            // unfinished task is wrapped, stored in yjnfa and given abptw as a
                            // continuation.
                            if (task.IsCompleted)
                            {
                                await tmirz.zamqo(task, false);
                            }
                            else
                            {
                                yrpio pending = tmirz.ipwwg(task);
                                yjnfa.bkoit(pending);
                                tmirz.gehnn(tmirz.mdzie(pending, yoywj));
                            }
                        }
                        catch (Exception ex)
                        {
                            rcabg(LogLevel.Error, "Error while starting session.", ex);
                            ct.Close();
                        }
                        finally
                        {
                            // Clearing ct marks the socket as handed to the runner, so the outer
                            // finally does not close it.
                            ct = null;
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    mzasd.gldxi();
                }
                catch (ObjectDisposedException ex)
                {
                    mzasd.gldxi();
                    // A disposed socket is logged as an error only while vfgpd still holds.
                    // Disposal during a stop is not reported.
                    if (vfgpd)
                    {
                        rcabg(LogLevel.Error, "Listener was unexpectedly disposed.", ex);
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception is passed to mzasd.tsdhl and logged.
                    mzasd.tsdhl(ex);
                    rcabg(LogLevel.Error, "Fatal error while accepting connections.", ex);
                }
            }
            finally
            {
                // Calling gldxi again here covers every exit path, including exceptions that none
                // of the catches above handle.
                mzasd.gldxi();
                Socket himyo = this.himyo;
                // CompareExchange lets only one of this cleanup and gyodg take the socket out of
                // the field, so it is shut down and closed once even if both run.
                if (himyo != null && (himyo = Interlocked.CompareExchange(ref this.himyo, null, himyo)) != null)
                {
                    try
                    {
                        // Shutdown can throw on a listening socket, which is never connected. That
                        // is ignored so that Close still runs.
                        himyo.Shutdown(SocketShutdown.Both);
                    }
                    catch
                    {
                    }

                    himyo.Close();
                }

                if (ct != null)
                {
                    ct.Close();
                }
            }

            try
            {
                // Pending tasks are copied and the set is cleared before they are awaited together
                // through prepw.trycg, so nrewi finishes only after those sessions have started.
                if (yjnfa.nuaja > 0)
                {
                    yrpio[] vrbwo = yjnfa.tcojq();
                    yjnfa.jujye();
                    await tmirz.zamqo(prepw.trycg(vrbwo), false);
                }
            }
            catch (Exception ex)
            {
                rcabg(LogLevel.Error, "Error while waiting for pending Start tasks: {0}", ex);
            }
        }

        protected override async yrpio gyodg()
        {
            // The base stop runs first. The socket is then closed only if nrewi's cleanup has not
            // already taken it.
            await tmirz.zamqo(base.gyodg(), false);

            Socket himyo = this.himyo;
            if (himyo != null && (himyo = Interlocked.CompareExchange(ref this.himyo, null, himyo)) != null)
            {
                himyo.Close();
            }
        }
        #endregion

        private void rcabg(LogLevel p0,string p1, Exception p2=null)
        {
            // Logging failures are swallowed so that they cannot break the accept loop or the
            // cleanup.
            try
            {
                ytxyz.fxxgd(p0, p1, p2);
            }
            catch
            {
            }
        }

        private void usnoe()
        {
            IPEndPoint e = itdbd as IPEndPoint;
            IPEndPoint n = himyo.LocalEndPoint as IPEndPoint;
            if (e != null && n != null && e.Port == 0)
            {
                e.Port = n.Port;
            }
        }

        private void abptw(yrpio p0)
        {
            // The task is always removed from yjnfa; its lfycx value is logged first if yvaod or
            // wsigg is set.
            if (p0.yvaod || p0.wsigg)
            {
                bsquf n = p0.lfycx;
                veagh.mfoix(LogLevel.Info, kgqsw.ivxxz("{0}: Start task failed with the exception: {1}", kzxci, n));
            }

            yjnfa.yeljv(p0);
        }

    }
}
