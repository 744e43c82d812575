/*
 * Gives socket-style connect, send, receive, shutdown and close calls, and forwards each to a
 * channel object opened through a session rather than to a real socket. A wrapper made from a
 * session alone has no channel until nzooj or oreps opens one. A wrapper made around an existing
 * channel takes that channel's session. Both endpoint properties return null.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace ntcst
{
    internal class guunx : iohti, IDisposable
    {
        private readonly mnegr session;
        private deazj channel;

        internal guunx(mnegr owner)
        {
            session = owner;
        }

        internal guunx(deazj existingChannel)
        {
            session = existingChannel.azykm;
            channel = existingChannel;
        }

        public ckwco oslor => session.cvssa();

        /// <summary>
        /// Reads come from the session, and any assigned value is discarded.
        /// </summary>
        public int qymsc { get => session.ftlgh; set { } }

        public int neaki { get {
            // Uses kchap when it is positive; otherwise fysuq(0) is clamped at zero, so a result
            // of -1 reports 0.
            int pending = channel.kchap; if (pending > 0) return pending; return Math.Max(0, channel.fysuq(0));
        } }

        public bool btpab {
            get {
                // With no channel this is false; otherwise pending data or channel state
                // opapo.ytgbh gives true.
                if (channel == null) return false;
                if (neaki > 0) return true;
                return channel.qctdd == opapo.ytgbh;
            }
        }

        public EndPoint slhqq => null;

        public EndPoint ikpyl => null;

        public bool vglht(int microSeconds, qnrvu mode)
        {
            return channel.innws(microSeconds, mode);
        }

        public void nzooj(EndPoint remoteEndPoint)
        {
            if (!(remoteEndPoint is IPEndPoint endpoint))
            {
                throw new ArgumentException("Only IPEndPoint is supported at the moment.");
            }

            // The address is turned into text and opened the same way oreps opens a host name.
            channel = session.vxvni(endpoint.Address.ToString(), endpoint.Port);
        }

        public void oreps(string host, int port)
        {
            channel = session.vxvni(host, port);
        }

        public int ymwag(byte[] buffer, int offset, int count, SocketFlags flags)
        {
            if (channel == null)
            {
                throw new InvalidOperationException("Socket is not connected.");
            }

            return channel.vzfuq(buffer, offset, count);
        }

        public int pkevc(byte[] buffer, int offset, int count, SocketFlags flags)
        {
            if (channel == null)
            {
                throw new InvalidOperationException("Socket is not connected.");
            }

            return channel.agoqh(buffer, offset, count);
        }

        public void xxdms(SocketShutdown how)
        {
            // The how argument is ignored, and nothing happens when no channel is open.
            channel?.lfwen();
        }

        public void glthn()
        {
            channel?.mhydk();
        }

        public void Dispose()
        {
            glthn();
        }
    }
}
