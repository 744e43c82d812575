/*
 * Runs one side of a connection as an abstract base: lhvyv starts authentication, waagq creates or
 * reuses the session and runs key exchange, and uffiz loops reading from the channel until the
 * handlers ask for no more bytes. The methods share fields guarded by the lock on tfkgs, notably
 * the state aqcgk, the session bcklr and the authentication adihk. The receive loop keeps its
 * bytes in tkmof, where btcwq is the consumed offset and dybsg is the end of the data.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.IO.Globbing;
using Rebex.IO.Isolation;
using Rebex.Logging;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Resources;
using ntcst;
namespace ntcst {
    internal abstract partial class ahwmh : ztgoa, IAsyncDisposable {
        public async Task lhvyv(lbqsj authentication)
        {
            if(authentication == null){
                throw new ArgumentNullException("authentication");
            }
            // The state check and the assignment share one lock, so a second concurrent call sees
            // adihk already set and throws instead of starting a second authentication.
            lock(tfkgs){
                if(aqcgk != aiihi.rupvv || nxfjx != 0 || adihk != null){
                    throw new InvalidOperationException("Cannot start authentication in the current state.");
                }
                adihk = authentication;
            }
            await authentication.vrmcw().ConfigureAwait(false);
        }
        public async Task<rutlk> waagq()
        {
            string name;
            bool option;
            twmsi state;
            // Settings are copied under the lock, but the session is built outside it, so creation
            // does not block other users of tfkgs.
            lock(tfkgs){
                name = untty;
                option = xlquv;
            }
            rutlk session = ijlpq(name, option);
            rutlk existing = null;
            state = session.lynvh();
            lock(tfkgs){
                // Only the first caller publishes its session and resets the state. A caller that
                // loses the race disposes the session it built and returns the one already stored.
                if(bcklr == null){
                    aqcgk = aiihi.xfjjn;
                    uzqtn = state;
                    ntxnt = 0;
                    bcklr = session;
                } else {
                    existing = bcklr;
                }
            }
            if(existing != null){
                await session.DisposeAsync().ConfigureAwait(false);
                return existing;
            }
            // When sjxyj.ltzad is set, the session gets rlgei() and is returned with no
            // negotiation or key exchange.
            if(sjxyj.ltzad){
                session.rlgei();
                return session;
            }
            nkutf(wktdp.Debug, "Performing algorithm negotiation and key exchange.");
            Exception failure = null;
            try {
                await gezqh(uzqtn).ConfigureAwait(false);
            } catch( Exception ex){
                failure = ex;
            }
            // On a failed exchange, bcklr is cleared before disposal so a later call can build a
            // new session. The failure then goes to oievp.zfdzu.
            if(failure != null){
                lock(tfkgs){
                    bcklr = null;
                }
                await session.DisposeAsync().ConfigureAwait(false);
                oievp.zfdzu(failure);
            }
            return session;
        }
        /// <summary>
        /// Each pass of the outer loop either hands buffered bytes to aehmd() or reads only the
        /// missing bytes and passes them to vabxw. Both return the next required length, and zero
        /// or less ends the loop.
        /// </summary>
        private async Task uffiz(int requiredLength)
        {
            Exception failure = null;
            try {
                int required = requiredLength;
                amgug packet = new amgug();
                do {
                    fdobv<byte> buffered = tkmof.xznzu();
                    fdobv<byte> available = buffered.czjfo(tkmof.btcwq, tkmof.dybsg - tkmof.btcwq);
                    if(available.htaqr >= required){
                        required = await aehmd().ConfigureAwait(false);
                        // Only this path calls kbifw with no error when it stops. A non-positive
                        // length from vabxw just ends the outer loop.
                        if(required <= 0){
                            atrrc(wktdp.Debug, "ProcessSafeAsync returned '{0}' bytes. StartReceiveAsync loop now exits.", required);
                            await kbifw(null, ihcru.ilmxg).ConfigureAwait(false);
                            return;
                        }
                    } else {
                        // Once every buffered byte is consumed, tkmof.rvqmc() is called. Past
                        // 36000 consumed bytes, the offset is passed to pnrcy.
                        if(tkmof.btcwq > 0 && tkmof.dybsg == tkmof.btcwq){
                            tkmof.rvqmc();
                        }
                        if(tkmof.btcwq > 36000){
                            tkmof.pnrcy(tkmof.btcwq);
                        }
                        tkmof.higdp(tkmof.dybsg + required);
                        byte[] buffer = tkmof.psjvu();
                        kbhjd channel = fqhlj;
                        Exception receiveError = null;
                        int received = 0;
                        // Only the shortfall is requested. With required 100 and 30 unconsumed
                        // bytes (dybsg − btcwq), this segment is 70 bytes long, starting at dybsg.
                        fdobv<byte> remaining = wnmze.ntyzp<byte>(buffer, tkmof.dybsg, required - (tkmof.dybsg - tkmof.btcwq));
                        fdobv<byte> target = remaining;
                        bool interrupted = false;
                        do {
                            try {
                                if(!sjxyj.qfnnk){
                                    xqnzn(wktdp.Verbose, "StartReceiveAsync detected closed receive channel. Last required receive length: '{0}' bytes. Received '{1}' bytes.", required, received);
                                    break;
                                }
                                int count = await ((xrnax)channel).rbirh((ArraySegment<byte>)remaining).WaitAsync(frrui.Token).ConfigureAwait(false);
                                // A zero count means the peer sent no more data. The loop ends
                                // with no error even if fewer bytes than required arrived.
                                if(count == 0){
                                    gbhiz(wktdp.Verbose, "StartReceiveAsync received end of data.");
                                    break;
                                }
                                remaining = remaining.ihldr(count);
                                received += count;
                            } catch( Exception ex){
                                receiveError = ex;
                            }
                            // Any caught exception sets receiveError, which ends the inner loop.
                            // Only socket codes 995 and 10053, cancellation and disposal are also
                            // logged as an interrupted channel.
                            if(receiveError is SocketException socketError){
                                if(socketError.ErrorCode == 995 || socketError.ErrorCode == 10053){
                                    interrupted = true;
                                    gbhiz(wktdp.Debug, "StartReceiveAsync receive channel aborted.");
                                }
                                continue;
                            }
                            if(receiveError is OperationCanceledException){
                                interrupted = true;
                                gbhiz(wktdp.Debug, "StartReceiveAsync receive channel canceled.");
                                continue;
                            }
                            if(receiveError is ObjectDisposedException){
                                interrupted = true;
                                gbhiz(wktdp.Debug, "StartReceiveAsync receive channel disposed.");
                            }
                        } while (!remaining.hyocr && receiveError == null && sjxyj.qfnnk );
                        if(interrupted){
                            xqnzn(wktdp.Verbose, "Last required receive length: '{0}' bytes. Received '{1}' bytes.", required, received);
                        }
                        // The handler receives just the new bytes and the whole buffer from index
                        // 0 through them. It also gets the requested length and any receive error,
                        // so it can act on a short read.
                        fdobv<byte> data = target.czjfo(0, received);
                        fdobv<byte> whole = wnmze.ntyzp<byte>(buffer, 0, tkmof.dybsg + data.htaqr);
                        packet.agsvl(data, whole, required, receiveError);
                        required = await vabxw(packet).ConfigureAwait(false);
                        // These locals are cleared before the next pass. The amgug packet is
                        // reused for every read.
                        buffer = null;
                        channel = null;
                        receiveError = null;
                        remaining = default;
                        target = default;
                    }
                } while (required > 0 && sjxyj.qfnnk);
                gbhiz(wktdp.Verbose, "StartReceiveAsync loop is about to exit.");
                packet = null;
            } catch( Exception ex){
                failure = ex;
                atrrc(wktdp.Error, "An error occurred in StartReceiveAsync: {0}", ex);
            }
            if(failure != null){
                await kbifw(failure, ihcru.ilmxg).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// The close is logged by cause: a null error names the side in gfjhs, a socket error is
        /// described by oxbjx.pkgwg, and anything else is logged at Error level. It always returns
        /// zero after calling kbifw.
        /// </summary>
        private async ValueTask<int> qjqri(Exception error)
        {
            if(error == null){
                atrrc((wktdp)iqnzn, "Connection closed by the {0}.", gfjhs);
            } else if(error is SocketException socketError){
                gbhiz((wktdp)iqnzn, oxbjx.pkgwg(socketError));
            } else {
                atrrc(wktdp.Error, "Connection failed due to error: {0}", error);
            }
            await kbifw(error, ihcru.ilmxg).ConfigureAwait(false);
            return 0;
        }
    }
}
