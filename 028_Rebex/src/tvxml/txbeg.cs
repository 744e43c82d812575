/*
 * Creates and tracks SSH server sessions for accepted connections and routes channel requests to
 * bound subsystem modules. Modules are stored under their sivam name. Subsystem starts look a
 * module up by the requested name, and every tunnel request goes through the entry named
 * "tunneling". elhws screens each accepted socket with the host, uzvju reserves a session id and
 * builds the session, and RunSessionAsync drives the session to completion before disposing it and
 * dropping its id from the shared sessions dictionary. The nested SessionServices object answers
 * the sessions' questions about bindings, access times and host keys, and picks keys through
 * FindHostKey.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Servers.Core;
using Rebex.Security.Certificates;

namespace tvxml
{
    // Summary:
    //     Represents a factory for sessions on SSH or SFTP server.
    internal class txbeg : bykrj
    {
        /// <summary>
        /// Host key algorithm values created by casting numbers. Each one is a distinct single bit,
        /// so fqvdo and AddCertificateAlgorithm can OR them into flag sets, and FindHostKey can
        /// compare them with mtzef.
        /// </summary>
        private const SshHostKeyAlgorithm EcdsaSecp256k1Algorithm = (SshHostKeyAlgorithm)128;
        private const SshHostKeyAlgorithm MLDsa44Algorithm = (SshHostKeyAlgorithm)256;
        private const SshHostKeyAlgorithm MLDsa65Algorithm = (SshHostKeyAlgorithm)512;
        private const SshHostKeyAlgorithm MLDsa87Algorithm = (SshHostKeyAlgorithm)1024;
        /// <summary>
        /// Key algorithm value created by casting a number. AddCertificateAlgorithm uses it as a
        /// case label for certificates whose lgcze equals it.
        /// </summary>
        private const KeyAlgorithm MLDsaKeyAlgorithm = (KeyAlgorithm)5;

        /// <summary>
        /// Guards two things: the snapshot-and-clear in jcfum and nnobb, and the nulling of
        /// sessions during disposal. This keeps those steps from interleaving.
        /// </summary>
        private readonly object syncRoot = new object();
        private readonly fbijh host;
        private readonly Type hostType;
        private readonly int sessionOption;
        /// <summary>
        /// The last session id handed out. It changes only through Interlocked.CompareExchange in
        /// uzvju, and masking keeps it between 0 and 0xFFFFF.
        /// </summary>
        private int lastSessionId;
        /// <summary>
        /// Active sessions by id. A reserved id first holds default(oftco) and later the item with
        /// its context and run task. Disposal sets the field to null, and nhsid then treats it as
        /// empty.
        /// </summary>
        private ConcurrentDictionary<int, oftco> sessions;
        /// <summary>
        /// One SessionServices instance is shared by every session this factory creates.
        /// </summary>
        private readonly SessionServices services;
        /// <summary>
        /// Bound subsystem modules keyed by sivam. bnxix uses TryAdd, so each key holds at most one
        /// module.
        /// </summary>
        private readonly ConcurrentDictionary<string, toyxs> modules;

        // Summary:
        //     Initializes a new instance of the session factory.
        //
        // Parameters:
        //   host:
        //     Host for sessions.
        public txbeg(fbijh host) : base(host)
        {
            this.host = host;
            hostType = this.host.GetType();
            // onbgl is read once here and passed unchanged to every xcvee built in uzvju.
            sessionOption = this.host.onbgl;
            sessions = new ConcurrentDictionary<int, oftco>();
            // SessionServices gets this factory so that its host key lookup can call the private
            // FindHostKey.
            services = new SessionServices(host, this);
            modules = new ConcurrentDictionary<string, toyxs>();
        }

        //
        // Summary:
        //     Binds a subsystem module to this host.
        //
        // Parameters:
        //   module:
        //     Provides the module to bind.
        //
        // Exceptions:
        //   T:System.InvalidOperationException:
        //     Module of same kind is already bound.
        //
        //   T:System.NotSupportedException:
        //     Module cannot be hosted as an SSH subsystem.
        protected internal override void bnxix(kphsh module)
        {
            // Only toyxs modules can be hosted. Any other kphsh is refused before anything is
            // registered.
            toyxs subsystemModule = module as toyxs;
            if (subsystemModule == null)
            {
                throw new NotSupportedException(shyef.sbrqz("The {0} module cannot be hosted as an SSH subsystem.", module.dvjqi));
            }

            // The key check runs before base.bnxix. A second module with the same sivam is
            // therefore rejected without reaching the base registration.
            if (!modules.TryAdd(subsystemModule.sivam, subsystemModule))
            {
                throw new InvalidOperationException("Module of same kind is already bound.");
            }
            base.bnxix(module);
        }

        //
        // Summary:
        //     Unbinds a subsystem module from this host.
        //
        // Parameters:
        //   module:
        //     Provides the module to unbind.
        //
        // Returns:
        //     True if the module was unbound; otherwise false.
        protected internal override bool dcsnd(kphsh p0)
        {
            // The module is removed from the lookup only when the base reports that it was bound,
            // so unbinding an unknown module leaves modules untouched.
            bool result = base.dcsnd(p0);
            if (result)
            {
                toyxs module;
                modules.TryRemove(((toyxs)(object)p0).sivam, out module);
            }
            return result;
        }

        // Summary:
        //     Creates a new session for a requested subsystem.
        //
        // Parameters:
        //   context:
        //     Request context.
        //
        //   c:
        //     Client session.
        //
        //   request:
        //     Requested subsystem.
        //
        //   faultReason:
        //     Response to the subsystem start request.
        //
        // Returns:
        //     Newly created session; null reference if session was not created and faultReason
        //     provides the error message.
        internal override tsqay pielx(tledx context, aeljp c, string request, out string faultReason)
        {
            // A request without a name is treated as "shell", so it is served by whatever module
            // is bound under that key.
            if (request == null)
            {
                request = "shell";
            }

            tsqay subsystem = null;
            toyxs module;
            modules.TryGetValue(request, out module);
            // If no module is bound under the name, the request fails with a not-enabled reason.
            // If one is bound, the module may still return null, and it may set faultReason or
            // leave it null.
            if (module != null)
            {
                dprzs subsystemContext = new dprzs(host, module, this, c, context);
                host.uxakg(fqkvi.Info, hostType, c.mfgig, "Starting {0}({1}) subsystem.", new object[] { module.GetType().Name, subsystemContext.aelyw });
                subsystem = module.CreateSubsystem(subsystemContext, out faultReason);
            }
            else
            {
                faultReason = "The '" + request + "' subsystem is not enabled.";
            }

            if (subsystem == null)
            {
                // A module that returns null without a reason gets a generic one, so a rejection
                // always carries a message. On success, faultReason is forced to null whatever the
                // module set.
                if (faultReason == null)
                {
                    faultReason = "Unable to initialize '" + request + "' subsystem.";
                }

                host.uxakg(fqkvi.Info, hostType, c.mfgig, "Rejected '{0}' subsystem.", new object[] { request });
            }
            else
            {
                faultReason = null;
            }

            return subsystem;
        }

        // Summary:
        //     Notifies that a direct tunnel open request has started.
        //
        // Parameters:
        //   context:
        //     Session context.
        //
        //   c:
        //     Client session.
        //
        //   remoteHost:
        //     Remote host.
        //
        //   remotePort:
        //     Remote port.
        //
        // Returns:
        //     True if request is handled; otherwise false.
        internal override bool duyop(tledx context, aeljp c, string remoteHost, int remotePort)
        {
            toyxs module;
            modules.TryGetValue("tunneling", out module);
            // A direct tunnel is handled only when all of these hold: the tunneling module is
            // bound, the host settings exist with liyhd set, and ovrzc.zkbqj accepts the request.
            // Otherwise the method returns false and the request counts as unhandled.
            if (module is TunnelingModule)
            {
                rjegy settings = host.xopix;
                if (settings != null && settings.liyhd)
                {
                    if (ovrzc.zkbqj(host, context, c, remoteHost, remotePort))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // Summary:
        //     Notifies that a reverse tunnel open request has started.
        //
        // Parameters:
        //   context:
        //     Session context.
        //
        //   c:
        //     Client session.
        //
        //   channel:
        //     Provides channel.
        //
        //   listenPort:
        //     Listen port.
        //
        // Returns:
        //     True if request is handled; otherwise false.
        internal override bool hgmmi(tledx context, aeljp c, Socket channel, out int listenPort)
        {
            // The out value must be assigned on every path. It stays 0 when tunneling is unbound
            // or ovrzc.vdwsk declines.
            listenPort = 0;
            toyxs module;
            modules.TryGetValue("tunneling", out module);
            if ((module is TunnelingModule) && ovrzc.vdwsk(host, context, c, channel))
            {
                // The reported listen port comes from dprzs.xxtit, not from the socket passed in.
                listenPort = dprzs.xxtit();
                return true;
            }
            return false;
        }

        // Summary:
        //     Notifies that a reverse tunnel has been closed.
        //
        // Parameters:
        //   c:
        //     Client session.
        //
        //   listenEndPoint:
        //     Listen endpoint of the tunnel that was closed.
        //
        //   listenPort:
        //     Listen port of the tunnel that was closed.
        internal override void jflpz(aeljp c, EndPoint listenEndPoint, int listenPort)
        {
            toyxs module;
            modules.TryGetValue("tunneling", out module);
            // Nothing is logged or raised when tunneling is unbound. Otherwise the rejection is
            // logged under the "Tunnel" prefix and reported to the host through rgsme, using the
            // emkti.kwvpy kind.
            if (module is TunnelingModule)
            {
                Type moduleType = typeof(TunnelingModule);
                string logPrefix = "Tunnel";
                host.wchqe(fqkvi.Info, moduleType, listenPort, logPrefix, "Client rejected reverse tunnel from '{0}'.", new object[] { listenEndPoint });
                lstja eventArgs = new lstja(c, listenEndPoint, listenPort, emkti.kwvpy);
                host.rgsme(c, eventArgs);
            }
        }

        // Summary:
        //     Opens a channel to an SSH client for sending forwarded connections.
        //
        // Parameters:
        //   context:
        //     Client context.
        //
        //   channelConnection:
        //     Connection created by TCP listener.
        //
        //   listenPort:
        //     Listen port.
        //
        // Returns:
        //     Open channel; null reference if tunneling is not enabled.
        internal override flohg oivov(aeljp context, Socket channelConnection, int listenPort)
        {
            toyxs module;
            modules.TryGetValue("tunneling", out module);
            // Returns null when tunneling is unbound, so the caller gets no channel for the
            // forwarded connection.
            if (module is TunnelingModule)
            {
                host.uxakg(fqkvi.Info, hostType, context.mfgig, "Starting {0}({1}) subsystem.", new object[] { module.GetType().Name, listenPort });
                lnvaz networkStream = new lnvaz(channelConnection);
                // The remote endpoint is read once at open, so the close handler can log and
                // report it without going back to the socket.
                EndPoint forwardedEndPoint = channelConnection.RemoteEndPoint;
                flohg channel = new flohg("forwarded-tcpip", networkStream, forwardedEndPoint, listenPort, typeof(TunnelingModule), host.tiomb);
                Type logSource = typeof(TunnelingModule);
                string logPrefix = "Tunnel";
                // Runs when the channel stops. It logs the stop, including e.ewbsd when that is
                // set, then raises the same host event that jflpz raises, for this endpoint and
                // port.
                channel.wqkue((sender, e) =>
                {
                    if (e.ewbsd != null)
                    {
                        host.wchqe(fqkvi.Info, logSource, listenPort, logPrefix, "Stopped reverse tunnel from '{0}': {1}", new object[] { forwardedEndPoint, e.ewbsd });
                    }
                    else
                    {
                        host.wchqe(fqkvi.Info, logSource, listenPort, logPrefix, "Stopped reverse tunnel from '{0}'.", new object[] { forwardedEndPoint });
                    }
                    lstja eventArgs = new lstja(context, forwardedEndPoint, listenPort, emkti.kwvpy);
                    host.rgsme(context, eventArgs);
                });

                return channel;
            }
            return null;
        }

        // Summary:
        //     Notifies that a session open request is received.
        //
        // Parameters:
        //   context:
        //     Session context.
        //
        //   c:
        //     Client session.
        //
        //   remoteHost:
        //     Remote host.
        //
        //   remotePort:
        //     Remote port.
        //
        // Returns:
        //     Result of the tunnel open request; administratively prohibited if tunneling is not enabled.
        internal async override Task<iksyc<SSH_OPEN_RESULT, tsqay>> fekic(tledx context, aeljp c, string remoteHost, int remotePort)
        {
            toyxs module;
            modules.TryGetValue("tunneling", out module);
            if (module is TunnelingModule)
            {
                // A port from dprzs.xxtit labels the log line and is passed to ovrzc.epnws
                // together with the target host and port.
                int listenPort = dprzs.xxtit();
                host.uxakg(fqkvi.Info, hostType, c.mfgig, "Starting {0}({1}) subsystem.", new object[] { module.GetType().Name, listenPort });
                return await ovrzc.epnws(host, context, c, listenPort, remoteHost, remotePort).ConfigureAwait(false);
            }
            // With no tunneling module, the request is refused with
            // SSH_OPEN_ADMINISTRATIVELY_PROHIBITED rather than an exception.
            host.uxakg(fqkvi.Info, hostType, c.mfgig, "Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", new object[] { remoteHost, remotePort });
            return new iksyc<SSH_OPEN_RESULT, tsqay>(SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED);
        }

        //
        // Summary:
        //     Closes all opened sessions without waiting for them to finish.
        internal override void jcfum()
        {
            KeyValuePair<int, oftco>[] activeSessions;
            // The dictionary is copied and cleared under syncRoot, so closing works on a fixed
            // snapshot. The later TryRemove in each RunSessionAsync then finds its id already
            // gone.
            lock (syncRoot)
            {
                activeSessions = sessions.ToArray();
                sessions.Clear();
            }

            try
            {
                foreach (KeyValuePair<int, oftco> pair in activeSessions)
                {
                    // Entries that still hold the reservation placeholder from uzvju have no
                    // context yet and are skipped.
                    if (pair.Value.cxxqt == null)
                    {
                        continue;
                    }
                    // The dispose task and the run task are handed to grbml.rwfwv and not awaited,
                    // so this method returns without waiting for the sessions to end.
                    grbml.rwfwv(pair.Value.cxxqt.DisposeAsync().AsTask());
                    grbml.rwfwv(pair.Value.oclrk);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at Verbose level and not rethrown.
                host.cskie(fqkvi.Verbose, "Error while closing session: {0}", ex);
            }
        }

        //
        // Summary:
        //     Closes all opened sessions.
        internal async override Task nnobb()
        {
            KeyValuePair<int, oftco>[] activeSessions;
            lock (syncRoot)
            {
                activeSessions = sessions.ToArray();
                sessions.Clear();
            }

            try
            {
                if (activeSessions.Length > 0)
                {
                    // Each session contributes two tasks, its run task and its dispose task, so
                    // the list is sized for twice the snapshot length.
                    List<Task> tasks = new List<Task>(activeSessions.Length * 2);
                    // request cancellation of all dispatchers async so we don't wait one by one.
                    foreach (KeyValuePair<int, oftco> pair in activeSessions)
                    {
                        aeljp session = pair.Value.cxxqt;
                        if (session == null)
                        {
                            continue;
                        }
                        // Every session's dispose is started before anything is awaited, so
                        // sessions shut down in parallel. The wait below covers the whole list,
                        // run tasks included.
                        tasks.Add(pair.Value.oclrk);
                        tasks.Add(session.DisposeAsync().AsTask());
                    }

                    // wait for all dispatchers to terminate
                    await hcrrp.utkek(tasks).ConfigureAwait(false);

                }
            }
            catch (Exception ex)
            {
                // As in jcfum, a failure during shutdown is only logged at Verbose level.
                host.cskie(fqkvi.Verbose, "Error while closing session: {0}", ex);
            }
        }

        // Summary:
        //     Registers a connection.
        //
        // Parameters:
        //   socket:
        //     Accepted socket.
        //
        //   localEndPoint:
        //     Local endpoint the connection was accepted at.
        //
        //   remoteEndPoint:
        //     Remote endpoint.
        internal override void elhws(Socket p0, EndPoint p1, EndPoint p2)
        {
            try
            {
                // check users IP address
                host.cskie(fqkvi.Info, "Accepted connection from {0}.", p2);
                object userIdentifier;
                string rejectReason;
                int rejectCode;
                // host.kdsib decides using both endpoints. On acceptance it supplies
                // userIdentifier, which uzvju stores as the context's costo.
                if (!host.kdsib(p2, p1, out userIdentifier, out rejectReason, out rejectCode))
                {
                    host.cskie(fqkvi.Info, "Rejecting connection from {0}.", p2);

                    // if we can't even establish the basic network connection, let's close it
                    if (rejectReason == null)
                    {
                        // The socket is closed directly, with no SSH exchange.
                        p0.Close();
                        return;
                    }

                    // if we handle the rejection by SSH, we start the session with telling the reason and close the session
                    lnvaz networkStream = new lnvaz(p0);
                    // The rejection is sent over SSH with the current bindings, reason and code.
                    // The task from ujmym.khykt goes to grbml.cxunb unawaited, so the accept path
                    // returns at once.
                    sswwp bindings = host.xopix.mncgi;
                    Task t = ujmym.khykt(networkStream, p1, p2, rejectReason, rejectCode, bindings);
                    grbml.cxunb(t);
                    return;
                }

                // An accepted connection gets the same lnvaz wrapper and continues into session
                // registration.
                lnvaz networkStream2 = new lnvaz(p0);
                uzvju(networkStream2, userIdentifier, p1, p2);
            }
            catch (Exception ex)
            {
                // Any failure while screening or registering is logged at Debug level, and the
                // socket is closed so it does not stay open.
                host.cskie(fqkvi.Debug, "Error while accepting session: {0}", ex);
                p0.Close();
            }
        }

        // Summary:
        //     Registers a secured connection.
        //
        // Parameters:
        //   stream:
        //     Stream with TCP connection.
        //
        //   userIdentifier:
        //     Any object that uniquely identifies a particular user.
        //
        //   localEndPoint:
        //     Local endpoint the connection was accepted at.
        //
        //   remoteEndPoint:
        //     Remote endpoint.
        internal override void uzvju(sfvgb p0, object p1, EndPoint p2, EndPoint p3)
        {
            xcvee session = null;
            aeljp context = null;
            // -1 means no id has been chosen yet.
            int id = -1;
            Exception initException = null;

            Task task;
            oftco item;
            try
            {
                // select id for the session
                int oldIdValue = lastSessionId;
                // Example: with lastSessionId at 0xFFFFF, the next value is (0xFFFFF+1) & 0xFFFFF
                // = 0. The CAS stores 0 but 0 is not used. The next pass fails its CAS against the
                // stored 0, reloads 0, and takes 1.
                while (true)
                {
                    int newIdValue = oldIdValue;
                    newIdValue = newIdValue + 1 & 0xfffff;
                    // skip 0
                    id = newIdValue;
                    // Only the thread whose CAS succeeds owns the new value; a losing thread
                    // retries from the value another thread stored. If the id is still held by an
                    // earlier session after wrap-around, TryAdd fails and the loop moves on to the
                    // next value.
                    int currentIdValue = Interlocked.CompareExchange(ref lastSessionId, id, oldIdValue);
                    if (currentIdValue == oldIdValue)
                    {
                        if (id != 0)
                        {
                            // prealocate "null" value for id. This must be done in synchronized code.
                            if (sessions.TryAdd(id, default(oftco)))
                            {
                                // we have successfully allocated value, so break
                                break;
                            }
                        }
                    }
                    // try to read next value
                    oldIdValue = currentIdValue;
                }

                // The session is built with the reserved id, the shared services and the current
                // bindings. Settings are copied onto it before a context is attached.
                sswwp bindings = host.xopix.mncgi;
                session = new xcvee(p0, p2, p3, hostType, sessionOption, id, services, bindings);
                ApplySessionSettings(session);
                // The context wraps the session, and the session's vhrko points back at the
                // context. SessionServices and OnSessionClosed rely on this to get the aeljp back
                // from a gmxay.
                context = new aeljp(session);
                context.costo = p1;
                ((bnfny)session).vhrko = context;
            }
            catch (Exception ex)
            {
                initException = ex;
                host.cskie(fqkvi.Debug, "Error while initializing session: {0}", ex);
                // remove "null" value for id prealocated above. This must be done in syncronized code.
                oftco removedSession;
                // The reserved id is released so that it can be taken again.
                sessions.TryRemove(id, out removedSession);
            }

            if (initException != null)
            {
                // Whichever of the two objects was created is disposed in the background. The
                // context is preferred when it exists. No task is stored for this connection.
                if (context != null)
                {
                    // return result asynchronously
                    grbml.cxunb(context.DisposeAsync().AsTask());
                }
                else if (session != null)
                {
                    // return result asynchronously
                    grbml.cxunb(((bnfny)session).DisposeAsync().AsTask());
                }
                return;
            }

            // The run task is started first. The placeholder is then overwritten under the same id
            // with the context and that task.
            task = RunSessionAsync(session, context, id, p3);
            // update session with valid task. This must be done in synchronized code.
            item = new oftco(context, task);
            sessions[id] = item;
        }

        // Summary:
        //     Runs the session until it completes, then disposes it and removes it from the
        //     collection of sessions.
        private async Task RunSessionAsync(gmxay session, aeljp context, int id, EndPoint remoteEndPoint)
        {
            // The session's ztdcf labels the completion logs, while the factory id labels the
            // start and failure logs.
            int sessionId = session.ztdcf;
            bool started = true;
            try
            {
                host.uxakg(fqkvi.Debug, hostType, id, "Started on connection from {0}.", new object[] { remoteEndPoint });
                session.kniuw = host.tiomb;
                // wmsln performs the start-up. If it throws, the session never counts as started,
                // and cleanup for that case happens in the catch block.
                await session.wmsln().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                started = false;
                oftco removedSession;
                sessions.TryRemove(id, out removedSession);
                SocketException socketException = ex as SocketException;
                // A non-socket exception yields code 0, which matches neither abort code. Such
                // exceptions are logged with details and reported through host.brbpw, while a
                // client abort or reset is only logged.
                int errorCode = socketException == null ? 0 : kimzl.kbvan(socketException);
                if (errorCode == (int)SocketError.ConnectionAborted || errorCode == (int)SocketError.ConnectionReset)
                {
                    host.uxakg(fqkvi.Debug, hostType, id, "Connection from {0} aborted by client before negotiation.", new object[] { remoteEndPoint });
                }
                else
                {
                    host.uxakg(fqkvi.Debug, hostType, id, "Connection from {0} failed before negotiation: {1}", new object[] { remoteEndPoint, ex });
                    host.brbpw(context, hostType, ex);
                }
                host.uxakg(fqkvi.Debug, hostType, id, "Closed connection from {0}.", new object[] { context.wnfxw });
                // host.lxtrj is called either here or in OnSessionClosed, depending on whether the
                // session started, so it is reached at most once per session.
                host.lxtrj(context);
            }

            if (started)
            {
                Exception completionError = null;
                try
                {
                    // zlerr completes when the session ends. A fault there is kept as
                    // completionError rather than thrown.
                    await session.zlerr.ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    completionError = ex;
                    host.uxakg(fqkvi.Debug, hostType, id, "An exception occurred while waiting for session {0} completion: {1}", new object[] { sessionId, ex });
                }

                try
                {
                    // The session's own mpyan takes precedence, and completionError is used only
                    // when mpyan is null. The call is wrapped so that disposal and removal still
                    // run if it fails.
                    OnSessionClosed(session, new qupdf<Exception>(session.mpyan ?? completionError));
                }
                catch (Exception ex)
                {
                    host.uxakg(fqkvi.Debug, hostType, id, "An exception occurred while calling OnClosed for session {0} : {1}", new object[] { sessionId, ex });
                }
            }

            // Disposal and removal run whether or not the session started. After a start failure
            // the id was already removed, so TryRemove returns false and the log says not found.
            // The same happens when jcfum or nnobb cleared the dictionary first.
            await ((IAsyncDisposable)session).DisposeAsync().ConfigureAwait(false);
            oftco removedItem;
            bool removed = sessions.TryRemove(id, out removedItem);
            host.wqysd(fqkvi.Info, "StartSessionAsync: Session {0} {1}.", new object[] { sessionId, removed ? "removed from Sessions collection" : "not found. Already removed from Sessions collection" });
        }

        // Summary:
        //     Reports the closing of a session to the host.
        private void OnSessionClosed(object sender, qupdf<Exception> e)
        {
            // sender must be a gmxay whose vhrko holds the aeljp set in uzvju.
            gmxay session = (gmxay)sender;
            aeljp context = (aeljp)session.vhrko;
            int sessionId = session.ztdcf;
            Exception error = e.ewbsd;
            svfwb closeError = error as svfwb;
            if (error != null)
            {
                // A null error reports nothing. Any other error is reported through host.brbpw,
                // unless it is an svfwb with wnayv set.
                if (closeError == null || !closeError.wnayv)
                {
                    host.brbpw(context, hostType, e.ewbsd);
                }
            }
            host.uxakg(fqkvi.Debug, hostType, sessionId, "Closed connection from {0}.", new object[] { context.wnfxw });
            host.lxtrj(context);
        }

        // Summary:
        //     Copies the host's session settings to a new session.
        private void ApplySessionSettings(xcvee session)
        {
            // Called from uzvju before the session is wrapped in a context and before
            // RunSessionAsync starts it.
            rjegy settings = host.xopix;
            session.sjwtp = settings.mdjhu;
            session.whjzz = settings.ctnsd;
            ((bnfny)session).eadsw = settings.texvd;
            ((bnfny)session).gylqz = settings.widzh;
            ((bnfny)session).hczcw = settings.lvfem;
            ((bnfny)session).gfhmb = settings.biacp;
            ((bnfny)session).kycbc = settings.xrssw;
            ((bnfny)session).rwcbq = settings.voqvo;
            ((bnfny)session).dbxqq = settings.wlcyp;
            ((bnfny)session).mswvj = settings.vurws;
        }

        // Summary:
        //     Finds a host key for the specified algorithm and kind of key.
        //
        // Returns:
        //     Matching host key; null reference if none is available.
        private puflg FindHostKey(SshHostKeyAlgorithm algorithm, HostKeyKind kind = HostKeyKind.Plain)
        {
            // Keys are tried in host.ybqun order, and the first match wins. A key without vavkw
            // can match only Plain or OpenSshCertificate lookups, decided by rybdf being false or
            // true. A key with vavkw can match only X509 lookups, checked by hhuvp.tlfvm.
            foreach (puflg key in host.ybqun)
            {
                zjqsy certificate = key.vavkw;
                if (certificate == null)
                {
                    if (((rbrbk)key).mtzef != algorithm)
                    {
                        continue;
                    }
                    // Example: an RSA key with rybdf false satisfies a Plain RSA lookup, but an
                    // OpenSshCertificate RSA lookup skips it.
                    if (kind == HostKeyKind.Plain)
                    {
                        if (!key.rybdf)
                        {
                            return key;
                        }
                    }
                    else if (kind == HostKeyKind.OpenSshCertificate && key.rybdf)
                    {
                        return key;
                    }
                }
                else if (kind == HostKeyKind.X509 && hhuvp.tlfvm(certificate, algorithm))
                {
                    return key;
                }
            }

            // X509 lookups fall back to host.vrscd when no ybqun entry matched. Other kinds return
            // null here.
            if (kind == HostKeyKind.X509)
            {
                foreach (puflg key in host.vrscd)
                {
                    if (hhuvp.tlfvm(key.vavkw, algorithm))
                    {
                        return key;
                    }
                }
            }
            return null;
        }

        // Summary:
        //     Gets all active sessions.
        //
        // Returns:
        //     Collection with currently active sessions.
        internal override IEnumerable<aeljp> nhsid()
        {
            // Placeholder entries without a context are filtered out. After disposal sessions is
            // null, so an empty sequence is returned instead.
            return sessions?.Values.Select(t => t.cxxqt).Where(t => t != null) ?? Enumerable.Empty<aeljp>();
        }

        //
        // Summary:
        //     Disposes this object and resources it uses.
        //
        // Parameters:
        //   disposing:
        //     True if invoked from System.IDisposable.Dispose(); False if invoked from destructor.
        protected override void hfbeu(bool disposing)
        {
            // Base disposal runs first, then sessions is dropped under syncRoot.
            base.hfbeu(disposing);
            lock (syncRoot)
            {
                sessions = null;
            }
        }

        // Summary:
        //     Disposes this object and resources it uses.
        protected async override ValueTask xizsd()
        {
            // dispose and cleanup
            await base.xizsd().ConfigureAwait(false);

            // The asynchronous path ends the same way as the synchronous one: base first, then
            // sessions is nulled under the lock.
            lock (syncRoot)
            {
                sessions = null;
            }
        }

        /// <summary>
        /// Signs with one host key under the signature algorithm name the client asked for. This
        /// lets one key serve several names, such as rsa-sha2-256 and rsa-sha2-512.
        /// </summary>
        private class HostKeySigner : wvrtj
        {
            private readonly puflg key;
            private readonly string algorithmName;
            public HostKeySigner(puflg key, string algorithmName)
            {
                this.key = key;
                this.algorithmName = algorithmName;
            }
            public byte[] spbgg()
            {
                // Returns the bytes that hmqpc produces for this key and the stored algorithm
                // name.
                return ((rbrbk)key).hmqpc(algorithmName);
            }
            public byte[] lahrv(byte[] data)
            {
                // Signs data with the key under the stored algorithm name.
                return key.vghmw(data, algorithmName, false);
            }
        }
        /// <summary>
        /// Services shared by all sessions of one factory: bindings, access restrictions, the
        /// signing algorithm list, host key lookup, and creation of zjzkl objects.
        /// </summary>
        private class SessionServices : dzxkn, dylal
        {
            private readonly fbijh host;
            private readonly txbeg factory;

            public SessionServices(fbijh host, txbeg factory)
            {
                this.host = host;
                this.factory = factory;
            }
            protected override sswwp yqfsr()
            {
                // Reads host.xopix.mncgi on every call instead of caching it.
                return host.xopix.mncgi;
            }

            public async Task<vemrk> fwbto(gmxay args, bool gssapiExchangeCompleted)
            {
                // args.vhrko holds the aeljp attached in uzvju. The decision itself is made by
                // host.isqkj.
                aeljp c = (aeljp)args.vhrko;
                return await host.isqkj(c, gssapiExchangeCompleted).ConfigureAwait(false);
            }

            public override string[] yddyl(string sshUsername)
            {
                sswwp bindings = yqfsr();
                // exposeNegative is what qvifk reports for the whole action code range from bxtlq
                // to pzxir(). It is passed to mffoo along with the user name.
                bool exposeNegative = host.xopix.ullhe.qvifk(bindings.bxtlq, bindings.pzxir());
                return bindings.mffoo(sshUsername, exposeNegative);
            }

            public override bool cnxeu(int actionCode, out rbgev acceptableTimeOfDays)
            {
                // check arguments
                sswwp bindings = yqfsr();
                // The range is inclusive at both ends. Example: with bxtlq 1 and pzxir() 5, code 6
                // returns false with a default out value, while code 5 returns true with ftskw(5).
                if (actionCode < bindings.bxtlq || actionCode > bindings.pzxir())
                {
                    acceptableTimeOfDays = default;
                    return false;
                }

                smklo accessRestrictions = host.xopix.ullhe;

                acceptableTimeOfDays = accessRestrictions.ftskw(actionCode);
                return true;
            }

            public override int[] lpywu()
            {
                sswwp bindings = yqfsr();
                // Uses the same inclusive range as cnxeu and yddyl.
                return host.xopix.ullhe.nqzyz(bindings.bxtlq, bindings.pzxir());
            }

            // Summary:
            //     Gets available signing algorithms as string array.
            //
            // Returns:
            //     Array of signing algorithms available for the configured host keys.
            public override string[] fqvdo()
            {
                sswwp bindings = yqfsr();
                // Keys without a certificate contribute their own mtzef flags. Certificates from
                // ybqun and from host.dfvbm contribute through AddCertificateAlgorithm. Both sets
                // and certMaxHashBytes go to tfjxi, which builds the names.
                SshHostKeyAlgorithm pubkeyAlgorithms = 0;
                SshHostKeyAlgorithm certAlgorithms = 0;
                int certMaxHashBytes = 0;
                foreach (puflg key in host.ybqun)
                {
                    zjqsy cert = key.vavkw;
                    if (cert == null)
                    {
                        pubkeyAlgorithms |= ((rbrbk)key).mtzef;
                    }
                    else
                    {
                        AddCertificateAlgorithm(cert, ref certAlgorithms, ref certMaxHashBytes);
                    }
                }
                foreach (yzwyl item in host.dfvbm)
                {
                    zjqsy cert2 = item.iujkb;
                    if (cert2 != null)
                    {
                        AddCertificateAlgorithm(cert2, ref certAlgorithms, ref certMaxHashBytes);
                    }
                }
                return bindings.tfjxi(pubkeyAlgorithms, certAlgorithms, certMaxHashBytes);
            }

            private static void AddCertificateAlgorithm(zjqsy cert, ref SshHostKeyAlgorithm certAlgorithms, ref int certMaxHashBytes)
            {
                // Maps a certificate's key algorithm to host key flags. Only RSA sets
                // certMaxHashBytes, taking nfvos() of the last RSA certificate seen. EC and ML-DSA
                // certificates are told apart by the OID from maide(). An unlisted OID or key
                // algorithm adds nothing.
                KeyAlgorithm keyAlgorithm = cert.lgcze;
                switch (keyAlgorithm)
                {
                    case KeyAlgorithm.RSA:
                        certAlgorithms |= SshHostKeyAlgorithm.RSA;
                        certMaxHashBytes = cert.nfvos();
                        break;

                    case KeyAlgorithm.ECDsa:
                        switch (pmzdz.fvgba(cert.maide()))
                        {
                            case "1.2.840.10045.3.1.7":      // nistP256
                                certAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP256;
                                break;
                            case "1.3.132.0.34":   // nistP384
                                certAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP384;
                                break;
                            case "1.3.132.0.35": // nistP521
                                certAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP521;
                                break;
                        }
                        break;

                    case MLDsaKeyAlgorithm:
                        switch (pmzdz.fvgba(cert.maide()))
                        {
                            case "2.16.840.1.101.3.4.3.17": // ML-DSA-44
                                certAlgorithms |= MLDsa44Algorithm;
                                break;
                            case "2.16.840.1.101.3.4.3.18":   // ML-DSA-65
                                certAlgorithms |= MLDsa65Algorithm;
                                break;
                            case "2.16.840.1.101.3.4.3.19":      // ML-DSA-87
                                certAlgorithms |= MLDsa87Algorithm;
                                break;
                        }
                        break;

                    case KeyAlgorithm.DSA:
                        certAlgorithms |= SshHostKeyAlgorithm.DSS;
                        break;
                }
            }

            // Summary:
            //     Returns the signing key for the requested host key algorithm.
            //
            // Parameters:
            //   algorithmName:
            //     Host key signature algorithm.
            //
            // Returns:
            //     SSH signing key for the requested algorithm; null reference if the requested
            //     algorithm is not supported.
            public override wvrtj giokn(string algorithmName)
            {
                // Null means the name is unknown or no key of the needed kind is configured, so
                // the caller gets no signer.
                puflg key = GetHostKey(algorithmName);
                if (key == null)
                {
                    return null;
                }

                return new txbeg.HostKeySigner(key, algorithmName);
            }

            // Summary:
            //     Finds the host key matching the key type requested by the client.
            //
            // Parameters:
            //   keyType:
            //     Key type requested by the client.
            //
            // Returns:
            //     Host key for the requested key type; null reference if none is available.
            private puflg GetHostKey(string keyType)
            {
                // Several names lead to the same lookup. The RSA names differ only in signature
                // hash, which HostKeySigner applies through algorithmName, so they all find the
                // same plain RSA key. x509v3 names search certificate keys, -cert-v01 names search
                // OpenSSH certificate keys, and any other name returns null.
                switch (keyType)
                {
                    case "rsa-sha2-512":
                        return factory.FindHostKey(SshHostKeyAlgorithm.RSA);
                    case "rsa-sha2-256":
                    case "ssh-rsa-sha256@ssh.com":
                        return factory.FindHostKey(SshHostKeyAlgorithm.RSA);
                    case "ssh-rsa":
                        return factory.FindHostKey(SshHostKeyAlgorithm.RSA);
                    case "ssh-dss":
                        return factory.FindHostKey(SshHostKeyAlgorithm.DSS);
                    case "x509v3-sign-rsa-sha256@ssh.com":
                    case "x509v3-rsa2048-sha256":
                    case "x509v3-sign-rsa":
                        return factory.FindHostKey(SshHostKeyAlgorithm.RSA, HostKeyKind.X509);
                    case "x509v3-ecdsa-sha2-nistp256":
                        return factory.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP256, HostKeyKind.X509);
                    case "x509v3-ecdsa-sha2-nistp384":
                        return factory.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP384, HostKeyKind.X509);
                    case "x509v3-ecdsa-sha2-nistp521":
                        return factory.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP521, HostKeyKind.X509);
                    case "x509v3-sign-dss":
                        return factory.FindHostKey(SshHostKeyAlgorithm.DSS, HostKeyKind.X509);
                    case "ssh-ed25519":
                        return factory.FindHostKey(SshHostKeyAlgorithm.ED25519);
                    case "ssh-mldsa-44":
                    case "ssh-mldsa44":
                    case "mldsa-44":
                        return factory.FindHostKey(MLDsa44Algorithm);
                    case "ssh-mldsa-65":
                    case "ssh-mldsa65":
                    case "mldsa-65":
                        return factory.FindHostKey(MLDsa65Algorithm);
                    case "ssh-mldsa-87":
                    case "ssh-mldsa87":
                    case "mldsa-87":
                        return factory.FindHostKey(MLDsa87Algorithm);
                    case "x509v3-mldsa-44":
                        return factory.FindHostKey(MLDsa44Algorithm, HostKeyKind.X509);
                    case "x509v3-mldsa-65":
                        return factory.FindHostKey(MLDsa65Algorithm, HostKeyKind.X509);
                    case "x509v3-mldsa-87":
                        return factory.FindHostKey(MLDsa87Algorithm, HostKeyKind.X509);
                    case "ecdsa-sha2-nistp256":
                        return factory.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP256);
                    case "ecdsa-sha2-nistp384":
                        return factory.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP384);
                    case "ecdsa-sha2-nistp521":
                        return factory.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP521);
                    case "ecdsa-sha2-1.3.132.0.10":
                        return factory.FindHostKey(EcdsaSecp256k1Algorithm);
                    case "rsa-sha2-256-cert-v01@openssh.com":
                    case "rsa-sha2-512-cert-v01@openssh.com":
                        return factory.FindHostKey(SshHostKeyAlgorithm.RSA, HostKeyKind.OpenSshCertificate);
                    case "ssh-ed25519-cert-v01@openssh.com":
                        return factory.FindHostKey(SshHostKeyAlgorithm.ED25519, HostKeyKind.OpenSshCertificate);
                    case "ecdsa-sha2-nistp256-cert-v01@openssh.com":
                        return factory.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP256, HostKeyKind.OpenSshCertificate);
                    case "ecdsa-sha2-nistp384-cert-v01@openssh.com":
                        return factory.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP384, HostKeyKind.OpenSshCertificate);
                    case "ecdsa-sha2-nistp521-cert-v01@openssh.com":
                        return factory.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP521, HostKeyKind.OpenSshCertificate);
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Builds a zjzkl for the session's aeljp, taken from vhrko. The endpoint and the two
            /// strings are passed through unchanged.
            /// </summary>
            pzzyg dylal.eaunn(gmxay p0, System.Net.EndPoint p1, string p2, string p3)
            {
                aeljp context = (aeljp)p0.vhrko;
                return new zjzkl(host, factory, context, p1, p2, p3);
            }

            afkym dylal.jvxkw()
            {
                // Returns this same object, so the afkym implementation is shared with the other
                // services.
                return this;
            }
        }
        /// <summary>
        /// Selects which host keys FindHostKey accepts. Plain covers keys without vavkw and with
        /// rybdf false, X509 covers keys with vavkw, and OpenSshCertificate covers keys without
        /// vavkw and with rybdf set.
        /// </summary>
        private enum HostKeyKind
        {
            Plain = 0,
            X509 = 1,
            OpenSshCertificate = 2
        }
    }
}
