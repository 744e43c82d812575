/*
 * Holds error handling and small data holders for an abstract session class. nfvmp decides which
 * receive-side exceptions are logged and dropped and which are passed back. dqlls hands an
 * exception to the rmrer handlers and keeps handler failures from escaping. Two nested types carry
 * paired values and a buffer result.
 */
namespace ntcst
{
    using System;
    using System.Net.Sockets;
    using System.Threading.Tasks;

    abstract partial class ahwmh : ztgoa, IAsyncDisposable
    {
        /// <summary>
        /// Wraps any exception in an SshException that keeps the original message and passes the
        /// original as the inner exception.
        /// </summary>
        private static readonly Func<Exception, Exception> swudw = p0 => new Rebex.Net.SshException(false, fkgzs.lgfsm, p0.Message, p0);
        /// <summary>
        /// Built once and shared by every instance, so each use returns the same object rather than
        /// a new one.
        /// </summary>
        private static readonly Task dkamq = lsvcx.hnilz(new InvalidOperationException("Session not started!"));

        /// <summary>
        /// A uvlys state always yields zgvqo. In the ilmxg state, known socket errors and
        /// already-logged SshExceptions are logged and also yield zgvqo. Anything else returns p0
        /// unchanged.
        /// </summary>
        bzxfe<Exception> nfvmp(Exception p0, ihcru p1)
        {
            if (p1 == ihcru.uvlys)
                return bzxfe<Exception>.zgvqo;

            if (p1 == ihcru.ilmxg)
            {
                SocketException socketError = p0 as SocketException;
                if (socketError != null)
                {
                    string reason;
                    // For example, a ConnectionReset code appends gfjhs to the message. An
                    // unlisted code leaves reason null and falls through to the SshException
                    // check.
                    switch (oxbjx.hhyxr(socketError))
                    {
                        case (int)SocketError.TimedOut:
                            reason = "Connection timed out.";
                            break;
                        case (int)SocketError.Shutdown:
                            reason = "Connection already closed.";
                            break;
                        case (int)SocketError.OperationAborted:
                        case (int)SocketError.ConnectionAborted:
                            reason = "Connection aborted.";
                            break;
                        case (int)SocketError.ConnectionReset:
                            reason = "Connection was forcibly closed by the " + gfjhs + ".";
                            break;
                        case (int)SocketError.Interrupted:
                            reason = "Connection terminated.";
                            break;
                        default:
                            reason = null;
                            break;
                    }

                    if (reason != null)
                    {
                        gbhiz(wktdp.Info, "Stopped receiving packets. " + reason);
                        return bzxfe<Exception>.zgvqo;
                    }
                }

                Rebex.Net.SshException sshError = p0 as Rebex.Net.SshException;
                // A logged SshException gets only a short note here, so its details are not
                // recorded twice.
                if (sshError != null && sshError.WasLogged)
                {
                    gbhiz(wktdp.Info, "Stopped receiving packets.");
                    return bzxfe<Exception>.zgvqo;
                }
            }

            return p0;
        }

        protected virtual void dqlls(Exception p0)
        {
            // If a handler throws, the error is logged and not rethrown, so the caller continues.
            try
            {
                this.rmrer?.Invoke(this, new ddbhg<Exception>(p0));
            }
            catch (Exception ex)
            {
                atrrc(wktdp.jiqbl, "Error while raising 'Closed' event: {0}", ex);
            }
        }

        private struct yfikh
        {
            /// <summary>
            /// Creates a new structure with given values.
            /// </summary>
            public yfikh(ofedc p0, rutlk p1)
            {
                ftpwh = p0;
                huedp = p1;
            }

            [owggc]
            public ofedc ftpwh;
            [owggc]
            public rutlk huedp;
        }

        private class amgug
        {
            public amgug()
            {
                btnen = fdobv<byte>.esmdg;
                rjaay = fdobv<byte>.esmdg;
                // irvxl starts at nstxw (-1) and agsvl does not change it.
                irvxl = nstxw;
            }

            public fdobv<byte> jvaoc { get { return rjaay; } }
            public fdobv<byte> jeyrz { get { return btnen; } }
            public int irvxl { get { return lkvkx; } private set { lkvkx = value; } }
            public System.Exception qiohb { get { return xhhyp; } private set { xhhyp = value; } }

            public bool zqklj()
            {
                return qiohb != null;
            }

            /// <summary>
            /// The argument order is crossed: p0 becomes jvaoc and p1 becomes jeyrz. Omitting p3
            /// clears qiohb, so zqklj returns false afterwards.
            /// </summary>
            public void agsvl(fdobv<byte> p0, fdobv<byte> p1, int p2, System.Exception p3 = null)
            {
                btnen = p1;
                rjaay = p0;
                qiohb = p3;
            }

            const int nstxw = -1;

            [owggc]
            fdobv<byte> rjaay;
            [owggc]
            fdobv<byte> btnen;
            int lkvkx;
            Exception xhhyp;
        }
    }
}
