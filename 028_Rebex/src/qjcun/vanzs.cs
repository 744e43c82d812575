/*
 * Accepts incoming sockets for one server and turns each into a numbered session, keeping live
 * sessions in a dictionary guarded by syncRoot. jsdho screens a connection (non-IP endpoint,
 * server veto, implicit SSL without certificates), builds the channel and session, registers the
 * session and then starts the channel. OnChannelClosed unregisters the session and reports its
 * end. The other methods pass authentication and per-session context creation on to the server,
 * and lxkzi calls fxlmp on a snapshot of all sessions.
 */
using Rebex.IO;
using Rebex.Net;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace qjcun
{
    internal class vanzs : kcvjs
    {
        /// <summary>
        /// Static, so ids come from one counter shared by every vanzs instance;
        /// Interlocked.Increment keeps them unique when accepts overlap.
        /// </summary>
        private static int lastSessionId;

        private readonly pfsmt server;

        private readonly System.Type serverType;

        private readonly omkxo module;

        private readonly Rebex.Net.SslMode sslMode;

        /// <summary>
        /// Every access to sessions takes this lock, because jsdho, OnChannelClosed and qtwcn can
        /// touch the dictionary at the same time.
        /// </summary>
        private readonly object syncRoot;

        private readonly Dictionary<int, phbes> sessions;

        private ldmxi settings;

        public ldmxi kptnk
        {
            get { return settings; }
            private set { settings = value; }
        }

        public vanzs(pfsmt server, omkxo module, Rebex.Net.SslMode mode)
            : base(server)
        {
            syncRoot = new object();
            this.server = server;
            this.module = module;
            sslMode = mode;
            serverType = server.GetType();
            sessions = new Dictionary<int, phbes>();
            // Casting through object makes this a runtime check, so a figbt of another type makes
            // the constructor throw.
            kptnk = (ldmxi)(object)server.figbt;
        }

        protected internal override void jsdho(Socket socket)
        {
            System.Net.EndPoint remoteEndPoint;
            jjhhl channel;
            phbes session;
            // Starts at -1 so the catch blocks can call Remove before an id exists; removing an
            // absent key just returns false.
            int id = -1;

            try
            {
                remoteEndPoint = socket.RemoteEndPoint;

                server.ynmln
                    (amfpc.vqubx, bt.cj(23925), new object[] { remoteEndPoint });

                // Only IP endpoints are served; anything else is logged and the socket is closed
                // before any session exists.
                if (!(remoteEndPoint is System.Net.IPEndPoint))
                {
                    server.ynmln
                        (amfpc.vqubx, bt.cj(23895), new object[] { remoteEndPoint });

                    socket.Close();
                    return;
                }

                object state;

                // The server may refuse the connection based on the remote and local endpoints;
                // the returned state is not used afterwards.
                if (!server.mxazj(remoteEndPoint, socket.LocalEndPoint, out state))
                {
                    server.ynmln
                        (amfpc.vqubx, bt.cj(23811), new object[] { remoteEndPoint });

                    socket.Close();
                    return;
                }

                List<bwfjt> certificates = new List<bwfjt>();

                // Items whose poofu returns null are skipped, and an item that is not a qjdul
                // makes the cast throw into the catch below.
                foreach (pcogp item in server.rbttq)
                {
                    bwfjt certificate = ((qjdul)item).poofu();
                    if (certificate != null)
                    {
                        certificates.Add(certificate);
                    }
                }

                // Implicit mode cannot go on without a certificate, so the connection is dropped;
                // other modes continue, even with an empty array.
                if (sslMode == Rebex.Net.SslMode.Implicit && certificates.Count == 0)
                {
                    server.ynmln
                        (amfpc.itdiz, bt.cj(24300), new object[] { remoteEndPoint });

                    socket.Close();
                    return;
                }

                id = Interlocked.Increment(ref lastSessionId);

                channel = new jjhhl(this, id, socket, sslMode, certificates.ToArray());

                session = new phbes(channel);

                channel.brwlo(session);

                // The session is registered before the channel starts, so OnChannelClosed can find
                // it by id.
                lock (syncRoot)
                {
                    sessions.Add(id, session);
                }
            }
            catch (System.Exception error)
            {
                server.ynmln
                    (amfpc.itdiz, bt.cj(12009), new object[] { error });

                // Removes the entry if it was added before the failure; with id still -1 this does
                // nothing.
                lock (syncRoot)
                {
                    sessions.Remove(id);
                }
                return;
            }

            try
            {
                server.twjwu
                    (amfpc.itdiz,
                    serverType,
                    id,
                    bt.cj(11991),
                    new object[] { remoteEndPoint });

                channel.yzbeg = server.sgwuv;

                // Subscribing before odyat means a close raised during or after the start still
                // reaches OnChannelClosed.
                channel.ytyly += OnChannelClosed;
                channel.odyat();
            }
            catch (System.Exception error)
            {
                // If starting fails, the session is unregistered and the error goes to isqwm.
                lock (syncRoot)
                {
                    sessions.Remove(id);
                }

                server.isqwm(session, serverType, error);
            }
        }

        private void OnChannelClosed(object sender, gbgqt<System.Exception> e)
        {
            jjhhl channel = (jjhhl)sender;

            lock (syncRoot)
            {
                // A false result means the session was already removed, for example by a failed
                // start, so nothing is reported a second time.
                if (!sessions.Remove(channel.qbdlv))
                {
                    return;
                }
            }

            phbes session = (phbes)channel.omknp;

            // An error is reported only when the close carried one; the end of the session is
            // logged and xavff called either way.
            if (e.cdyvh != null)
            {
                server.isqwm(session, serverType, e.cdyvh);
            }

            server.twjwu
                (amfpc.itdiz,
                serverType,
                channel.qbdlv,
                bt.cj(11881),
                new object[] { session.yfldv });

            server.xavff(session);
        }

        /// <summary>
        /// True only when the flags that asyfo returns include xbrpd; the user and info it outputs
        /// are discarded.
        /// </summary>
        internal bool cmhnm(phbes session, string userName)
        {
            cmqyz user;
            pkzmj info;

            return (server.asyfo(session, userName, out user, out info) & wsurv.xbrpd) != 0;
        }

        internal cmqyz syywd(phbes session, string userName, string password)
        {
            bool failed = false;

            // muyrc returns a user and sets failed; the two are checked separately below.
            cmqyz user = server.muyrc(session, userName, password, null, ref failed);

            if (user != null && !failed)
            {
                server.twjwu(
                amfpc.itdiz,
                serverType,
                session.iokyt,
                bt.cj(16355),
                new object[] { user.iapew });
            }
            else
            {
                // Logs the account's iapew when a user object came back, otherwise the name that
                // was supplied.
                server.twjwu(
               amfpc.itdiz,
               serverType,
               session.iokyt,
               bt.cj(13924),
               new object[] { user != null ? (object)user.iapew : userName });
            }

            // A user whose check set failed is still returned as null, even if muyrc returned an
            // object.
            if (!failed)
            {
                return user;
            }
            return null;
        }

        internal ycbio wqnxr(phbes session, cmqyz user)
        {
            return new uhiyi(server, module, this, session, user);
        }

        internal pgyvz uvbdr(phbes session, cmqyz user, ycbio context)
        {
            wyios virtualUser = user as wyios;
            qbcvd fileServer = server as qbcvd;
            // The user's own xorxx is used only when the user is a wyios and the server a qbcvd;
            // otherwise a new fakmo is returned.
            if (virtualUser != null && fileServer != null)
            {
                return virtualUser.xorxx(fileServer, session, context);
            }
            return new fakmo();
        }

        internal override IEnumerable<phbes> qtwcn()
        {
            lock (syncRoot)
            {
                // Copies the values under the lock, so callers enumerate a fixed array while
                // sessions are added or removed.
                phbes[] result = new phbes[sessions.Count];

                sessions.Values.CopyTo(result, 0);
                return result;
            }
        }

        internal override void lxkzi()
        {
            // Iterating the snapshot means that, if fxlmp leads to OnChannelClosed removing
            // entries, the loop is not disturbed.
            foreach (phbes session in qtwcn())
            {
                session.fxlmp();
            }
        }
    }
}
