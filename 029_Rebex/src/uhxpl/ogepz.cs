/*
 * Adapts an SSH session channel to a socket-like interface. Connect opens a channel through the
 * session to a host and port, and Send, Receive, Poll, Shutdown and Close forward to that channel.
 * An instance can also wrap an existing channel and take the session from it. Both endpoints are
 * null, and Timeout is read from the session while writes to it are ignored.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace uhxpl
{
    internal class ogepz : jukwz, IDisposable
    {
        private readonly fydvs session;
        private wiflw channel;

        internal ogepz(fydvs session)
        {
            this.session = session;
        }

        internal ogepz(wiflw channel)
        {
            this.session = channel.qvswd;
            this.channel = channel;
        }

        public igtjw nukjw
        {
            get { return this.session.bxgqo(); }
        }

        public int Timeout
        {
            get { return this.session.okjuh; }
            set { /* no-op */ }
        }

        /// <summary>
        /// Returns the channel's available count when it is positive; otherwise returns ysnfa(0)
        /// clamped at zero, so a negative result reads as 0.
        /// </summary>
        public int ndfhv
        {
            get
            {
                int n = this.channel.ewhup;
                if (n <= 0) return Math.Max(0, this.channel.ysnfa(0));
                return n;
            }
        }

        /// <summary>
        /// False when there is no channel. True when data is waiting, whatever the channel state;
        /// otherwise true only in state ivjdm.
        /// </summary>
        public bool Connected
        {
            get
            {
                var ch = this.channel;

                if (ch == null) return false;
                if (this.ndfhv > 0) return true;

                return this.channel.kamdt == cunom.ivjdm;
            }
        }

        public EndPoint LocalEndPoint
        {
            get { return null; }
        }

        public EndPoint RemoteEndPoint
        {
            get { return null; }
        }

        public bool Poll(int microSeconds, tnrhb mode)
        {
            return this.channel.aelwy(microSeconds, mode);
        }

        /// <summary>
        /// Accepts only an IPEndPoint. The address is turned into a string and passed to the same
        /// session call that the host-name overload uses.
        /// </summary>
        public void Connect(EndPoint remoteEP)
        {
            var ep = remoteEP as IPEndPoint;
            if (ep == null) throw new ArgumentException(ez.fo(524));

            this.channel = this.session.vyadu(ep.Address.ToString(), ep.Port);
        }

        public void Connect(string serverName, int serverPort)
        {
            this.channel = this.session.vyadu(serverName, serverPort);
        }

        /// <summary>
        /// Send and Receive need a channel from Connect or from the channel constructor;
        /// socketFlags is ignored.
        /// </summary>
        public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            if (this.channel == null) throw new InvalidOperationException(ez.fo(4746));
            return this.channel.boqsk(buffer, offset, count);
        }

        public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            if (this.channel == null) throw new InvalidOperationException(ez.fo(4746));
            return this.channel.dbern(buffer, offset, count);
        }

        public void Shutdown(SocketShutdown how)
        {
            if (this.channel != null)
            {
                this.channel.ibgip();
            }
        }

        /// <summary>
        /// Close and Dispose do nothing before a channel exists, so they can be called on an
        /// instance that never connected.
        /// </summary>
        public void Close()
        {
            if (this.channel != null)
            {
                this.channel.fnekv();
            }
        }

        public void Dispose()
        {
            this.Close();
        }
    }
}
