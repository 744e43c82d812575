/*
 * Completes the command that was left waiting, sets up and tears down data connections, and checks
 * protection settings before the server state is set to running. Each data connection takes two
 * steps: ConnectDataSocketAsync opens a TCP socket and OpenDataChannelAsync wraps it in the xlind
 * channel stored in teasq.btrea. OpenDataChannelAsync also runs a secure handshake when asked and
 * checks the session against the one in blyzv. CloseDataChannelAsync undoes that channel. Errors
 * are passed to pnjns and become a null, false or status result rather than being rethrown, except
 * where noted.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace grcdc
{
    internal partial class vwaoq : gspca, IDisposable, sxnpx, pgsvb
    {
        /// <summary>
        /// Returns true at once when teasq.nitpo holds no pending task. Otherwise it waits for that
        /// task and sends the matching reply through aqrmt. It returns false only when sending that
        /// reply fails.
        /// </summary>
        public async Task<bool> CompletePendingCommandAsync()
        {
            Task<fsuru> pending = this.teasq.nitpo;
            if (pending == null)
            {
                return true;
            }
            // ptiqg is called before the await, so it runs even if the pending task then faults.
            this.teasq.ptiqg();
            fsuru outcome;
            Exception error = null;
            bool continueProcessing;
            try
            {
                try
                {
                    // A faulted task does not leave this method. Its exception is kept in error,
                    // and outcome is set to hbxir so the variable is assigned on every path.
                    outcome = await pending.ConfigureAwait(false);
                }
                catch (Exception caught)
                {
                    outcome = fsuru.hbxir;
                    error = caught;
                }
            }
            finally
            {
                // This finally runs whether or not the await threw. wtyln decides from the error
                // whether processing may continue, and twhpu is awaited on every path. An
                // exception from either one is not caught below and reaches the caller.
                continueProcessing = this.wtyln(error);
                await this.twhpu().ConfigureAwait(false);
            }
            try
            {
                // With an error, the reply depends first on wtyln's verdict and then on
                // wljnx.nruhc. Only the last branch also passes the exception to jkisi.
                if (error != null)
                {
                    if (continueProcessing)
                    {
                        await this.aqrmt(cf.cu(6886)).ConfigureAwait(false);
                    }
                    else if (wljnx.nruhc(error))
                    {
                        await this.aqrmt(cf.cu(6910)).ConfigureAwait(false);
                    }
                    else
                    {
                        this.jkisi(cf.cu(14331), error, true);
                        await this.aqrmt(cf.cu(6859)).ConfigureAwait(false);
                    }
                }
                else
                {
                    switch (outcome)
                    {
                        case fsuru.xvvpy:
                            await this.aqrmt(cf.cu(6413)).ConfigureAwait(false);
                            break;
                        case fsuru.xcqxi:
                            await this.aqrmt(cf.cu(6493)).ConfigureAwait(false);
                            break;
                        case fsuru.ictbj:
                            await this.aqrmt(cf.cu(6468)).ConfigureAwait(false);
                            break;
                        // Any outcome other than the three listed, including hbxir, gets the same
                        // reply as the general error branch.
                        default:
                            await this.aqrmt(cf.cu(6859)).ConfigureAwait(false);
                            break;
                    }
                }
                return true;
            }
            catch (Exception failure)
            {
                // wljnx.swkds filters which send failures reach pnjns. The result is false either
                // way.
                if (!wljnx.swkds(failure))
                {
                    this.pnjns(failure, cf.cu(6803), scnxi.pcfia, false);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the connected socket, or null after reporting the failure through pnjns.
        /// </summary>
        private async Task<Socket> ConnectDataSocketAsync(IPEndPoint remoteEndPoint, CancellationToken cancellationToken)
        {
            uwriz connection = new uwriz();
            connection.fxhim = remoteEndPoint;
            bool connecting = false;
            connection.txpke = new Socket(connection.fxhim.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // When blyzv.ddnfv uses a port below 1024, the socket is bound to that address at
                // one port lower before connecting. For example, 21 gives 20. ReuseAddress is set
                // first so the bind can take the port again.
                if (this.blyzv.ddnfv.Port < 1024)
                {
                    connection.txpke.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    connection.txpke.Bind(new IPEndPoint(this.blyzv.ddnfv.Address, this.blyzv.ddnfv.Port - 1));
                }
                // The flag marks the switch from setup to the connect wait. The catch uses it to
                // pick the message passed to pnjns.
                connecting = true;
                // WaitAsync stops waiting when the token is cancelled, but it does not stop the
                // awaited operation itself. The catch below then closes the socket.
                await wbzif.uksaa<hduvy>(connection.vrfep, connection.ciocl).WaitAsync(cancellationToken).ConfigureAwait(false);
                connection.txpke.NoDelay = true;
                return connection.txpke;
            }
            catch (Exception error)
            {
                try
                {
                    // Errors from Close are swallowed so that the original exception is the one
                    // reported.
                    connection.txpke.Close();
                }
                catch
                {
                }
                string message = connecting ? xtexa.pygjj(cf.cu(6769), connection.fxhim) : xtexa.pygjj(cf.cu(6723), connection.fxhim);
                this.pnjns(error, message, scnxi.pcfia, true);
                return null;
            }
        }

        /// <summary>
        /// The channel is stored in teasq.btrea before any handshake. When secure is false, it is
        /// returned without further checks.
        /// </summary>
        private async Task<zgohz> OpenDataChannelAsync(Socket socket, bool secure, CancellationToken cancellationToken)
        {
            this.teasq.btrea = new xlind(socket, secure, true, this.lfwnv, this.yyqzi, this.odkqz, this.ymuph, cancellationToken);
            if (secure)
            {
                bool succeeded = false;
                try
                {
                    try
                    {
                        await this.teasq.btrea.xobcn(this.vsfux).ConfigureAwait(false);
                        // When lfwnv.xzdlm is set, the data session is compared with blyzv. Under
                        // TLS 1.3 (version 0x0304) the count read from the session must equal
                        // blyzv.zruic. Otherwise the yrggz values must match ordinally, and the
                        // check is skipped if either value is null.
                        if (this.lfwnv.xzdlm)
                        {
                            jaipz session = this.teasq.btrea.wghis;
                            if (session == null)
                            {
                                this.sovss(cf.cu(6693));
                                return pcfia;
                            }
                            qydwn controlSession = this.blyzv.hmklz;
                            bool isTls13 = controlSession != null && (int)controlSession.nomby == 0x0304;
                            if (isTls13)
                            {
                                int? count = session.nfxuy.yvsve(null)?.vjuky?.wqtyt;
                                if (count != this.blyzv.zruic)
                                {
                                    this.sovss(cf.cu(7069));
                                    return pcfia;
                                }
                            }
                            else if (session.yrggz != null)
                            {
                                if (this.blyzv.wghis?.yrggz != null && !session.yrggz.Equals(this.blyzv.wghis.yrggz, StringComparison.Ordinal))
                                {
                                    this.sovss(cf.cu(6693));
                                    return pcfia;
                                }
                            }
                        }
                        succeeded = true;
                    }
                    catch (Exception error)
                    {
                        this.pnjns(error, cf.cu(7019), scnxi.pcfia, true);
                        // The result after a handshake failure depends on wtyln: it is zrjva when
                        // processing may continue, otherwise gxhdg.
                        yggjo result = this.wtyln(error) ? zrjva : gxhdg;
                        return result;
                    }
                }
                finally
                {
                    // succeeded stays false on the early pcfia returns as well as on exceptions,
                    // so each failed path runs kumob(false).
                    if (!succeeded)
                    {
                        await this.kumob(false).ConfigureAwait(false);
                    }
                }
            }
            return this.teasq.btrea;
        }

        /// <summary>
        /// kumob is skipped if jsxfe throws, but nmvoa runs in every case.
        /// </summary>
        private async Task CloseDataChannelAsync()
        {
            try
            {
                await this.jsxfe(false).ConfigureAwait(false);
                await this.kumob(false).ConfigureAwait(false);
            }
            finally
            {
                this.nmvoa();
            }
        }

        /// <summary>
        /// ulckt and xsypq must lie between buxio.None and buxio.Full, and jmdxq must be one of the
        /// three cases below. Otherwise auksr receives the value as an int and false is returned.
        /// </summary>
        private async Task<bool> ValidateProtectionAsync()
        {
            if (this.ulckt < buxio.None || this.ulckt > buxio.Full)
            {
                this.auksr(cf.cu(6921), (int)this.ulckt);
                return false;
            }
            if (this.xsypq < buxio.None || this.xsypq > buxio.Full)
            {
                this.auksr(cf.cu(7362), (int)this.xsypq);
                return false;
            }
            switch (this.jmdxq)
            {
                case eiukm.None:
                    this.hbfhr(cf.cu(7422), this.jmdxq);
                    break;
                // Only Explicit awaits suyjd. A false result returns before the state changes.
                case eiukm.Explicit:
                    this.hbfhr(cf.cu(7422), this.jmdxq);
                    this.hbfhr(cf.cu(7320), wljnx.ipaxh(this.xsypq));
                    if (!await this.suyjd().ConfigureAwait(false))
                    {
                        return false;
                    }
                    break;
                case eiukm.Implicit:
                    this.hbfhr(cf.cu(7422), this.jmdxq);
                    this.hbfhr(cf.cu(7246), wljnx.ipaxh(this.ulckt));
                    this.hbfhr(cf.cu(7320), wljnx.ipaxh(this.xsypq));
                    break;
                default:
                    this.auksr(cf.cu(7281), (int)this.jmdxq);
                    return false;
            }
            // The state is set to Running only after every check above has passed.
            this.kusuv(Rebex.Net.Servers.Ftp.FtpState.Running);
            return true;
        }
    }
}
