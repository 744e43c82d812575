/*
 * Prepares, opens and runs data connections for a control session. PrepareDataConnectionAsync
 * checks the allowed modes and state flags, sends a reply through aqrmt and returns false when a
 * transfer cannot start, and otherwise creates teasq.fuppp once. OpenDataConnectionAsync connects
 * out and AcceptDataConnectionAsync waits for an inbound socket, and both hand the socket to
 * piivk. RunDataTransferAsync runs mbbcu, valmu and wvrac in order and always completes its
 * TaskCompletionSource before calling nbfkx.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace grcdc
{
internal partial class vwaoq
        : gspca, IDisposable, sxnpx, pgsvb
{
        private async Task<bool> PrepareDataConnectionAsync(bool extended)
        {
            // hdxud is added when extended is requested or lfwnv.kpkox is set, so the check below
            // passes if teasq.cqnik allows any chosen flag.
            bioqx modes = bioqx.eqdlw;
            if (extended || lfwnv.kpkox)
                modes |= bioqx.hdxud;

            if ((teasq.cqnik & modes) == 0)
            {
                // With only eqdlw chosen and missing from cqnik, the first reply is sent; if hdxud
                // was also chosen, the second one.
                if (modes == bioqx.eqdlw)
                    await aqrmt(cf.cu(7188)).ConfigureAwait(false);
                else
                    await aqrmt(cf.cu(7644)).ConfigureAwait(false);

                return false;
            }

            if (teasq.nscln != 0)
            {
                await aqrmt(cf.cu(7665)).ConfigureAwait(false);
                return false;
            }

            if (teasq.fuppp == null)
            {
                // Building the endpoint requires lfwnv.saqln; without it a reply is sent and false
                // returned.
                if (!lfwnv.saqln)
                {
                    await aqrmt(cf.cu(7594)).ConfigureAwait(false);
                    return false;
                }

                // amisi is awaited before jvdfp's address is read.
                if (blyzv.qfomv)
                    await blyzv.amisi().ConfigureAwait(false);

                // The port is ipdfn when tesvv is set, else ispou; because fuppp is only built
                // while null, later calls reuse it.
                IPEndPoint endPoint = new IPEndPoint(blyzv.jvdfp.Address, teasq.tesvv ? ipdfn : ispou);
                teasq.fuppp = oekgo(thhvw.skyzt, teasq.tesvv, endPoint);
            }

            return true;
        }

        public async Task<zgohz> OpenDataConnectionAsync(IPEndPoint endPoint, CancellationToken cancellationToken, bool receive)
        {
            Socket dataSocket = await oxabd(endPoint, cancellationToken).ConfigureAwait(false);
            // A null socket ends the call early, and wtyln(null) picks altmp or jhsof as the
            // result.
            if (dataSocket == null)
                return wtyln(null) ? altmp : jhsof;

            hbfhr(cf.cu(7550), endPoint);
            return await piivk(dataSocket, receive, cancellationToken).ConfigureAwait(false);
        }

        public async Task<zgohz> AcceptDataConnectionAsync(CancellationToken cancellationToken, bool receive)
        {
            Socket dataSocket = await futzo(cancellationToken).ConfigureAwait(false);
            if (dataSocket == null)
                return wtyln(null) ? altmp : jhsof;

            IPEndPoint remoteEndPoint = dataSocket.RemoteEndPoint as IPEndPoint;
            IPAddress clientAddress = blyzv.jvdfp.Address;
            // The accepted peer must share the control peer's address unless lfwnv.sznso disables
            // the check.
            if (!remoteEndPoint.Address.Equals(clientAddress) && !lfwnv.sznso)
            {
                // the check is optional, but it is recommended by the RFC;
                // mainly as a small extra protection against spoofing

                try
                {
                    dataSocket.Close();
                }
                catch
                {
                    // sgt didn't work, but we don't really care - just proceed
                }

                pyeyz(cf.cu(7467), remoteEndPoint.Address, clientAddress);

                // A rejected socket yields a reply naming both addresses instead of a connection.
                yggjo reply = new yggjo();
                reply.wrgqs(cf.cu(7905), remoteEndPoint.Address, clientAddress);
                reply.hbbft(cf.cu(7843));
                return reply;
            }

            hbfhr(cf.cu(7760), remoteEndPoint);

            return await piivk(dataSocket, receive, cancellationToken).ConfigureAwait(false);
        }

        private async Task RunDataTransferAsync(TaskCompletionSource<object> completion)
        {
            try
            {
                try
                {
                    lqcrt(cf.cu(7692));
                    odkqz.ajhnx();

                    if (!await mbbcu().ConfigureAwait(false))
                        return;

                    if (!await valmu().ConfigureAwait(false))
                        return;

                    lqcrt(cf.cu(7706));
                    await wvrac().ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // The exception is kept in ngqpi only when ofiqw returns false.
                    if (!ofiqw(ex))
                        ngqpi = ex;

                    wyxid(scnxi.qwzwx, cf.cu(7721), ex, true);

                    // No error reply is sent for errors matched by swkds or ezaun, or after
                    // cancellation on opqvj; a failing reply is only logged.
                    if (wljnx.swkds(ex) || opqvj.IsCancellationRequested)
                        return;

                    SocketException socketError = wljnx.powsb<SocketException>(ex);
                    if (socketError != null && wekme.ezaun(socketError))
                        return;

                    try
                    {
                        await derwt.hqxrn(cf.cu(8139)).ConfigureAwait(false);
                    }
                    catch (Exception replyError)
                    {
                        pnjns(replyError, cf.cu(8160), scnxi.ozvxy, false);
                    }
                }
            }
            finally
            {
                // Set in finally so waiters are released even on early returns or errors, before
                // nbfkx(false) runs.
                completion.SetResult(null);
                await nbfkx(false).ConfigureAwait(false);
            }
        }
}
}
