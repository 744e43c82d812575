/*
 * Opens outbound TCP tunnels for server sessions, and wraps a virtual-rooted file system with
 * per-session permission checks, logging and transfer notifications; it also declares numeric
 * enums and channel, authentication and key interfaces. A tunnel request may first pass a
 * FileServer accept check. It then either uses an endpoint at once or resolves the host name
 * asynchronously, starts an asynchronous connect, and hands the resulting channel (or null on
 * failure) to the caller's callback. Each SessionFileSystem operation enters the session scope,
 * checks permission, delegates to the inner file system and logs the outcome from a finally block.
 * Returned file and directory handles count bytes or items and report them when closed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.IO;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;

namespace jikdl
{
    /// <summary>
    /// Flags enum, so values combine with bitwise OR; each member below occupies its own bit.
    /// </summary>
    [System.Flags]
    internal enum SftpOpenFlags : uint
    {
        Read = 1u, 
        Write = 2u, 
        Append = 4u, 
        Create = 8u, 
        Truncate = 16u, 
        Exclusive = 32u, 
        Text = 64u, 
        /// <summary>
        /// All is the union of every bit above: 1+2+4+8+16+32+64 = 127.
        /// </summary>
        All = 127u
    }

    internal static class TunnelHelper
    {
        /// <summary>
        /// A true result means the connect attempt has started, not that it succeeded. The outcome
        /// arrives later through callback: it receives a channel on success or null on failure. A
        /// false result means the request was refused or failed synchronously, and in that case
        /// callback is not invoked by this method.
        /// </summary>
        public static bool OpenTunnel(Rebex.Net.Servers.Core.Server server, Rebex.Net.Servers.ServerUser user, Rebex.Net.Servers.ServerSession session, int sessionId, string host, int port, Action<IServerChannel> callback)
        {
            TunnelRequest request = new TunnelRequest();
            request.server = server;
            request.sessionId = sessionId;
            request.host = host;
            request.port = port;
            request.callback = callback;
            request.moduleType = typeof(Rebex.Net.Servers.Core.TunnelingModule);
            request.area = "Tunnel";

            // Only a FileServer gets the accept check; any other server type goes straight to
            // connecting.
            Rebex.Net.Servers.FileServer fileServer = server as Rebex.Net.Servers.FileServer;
            if ((object)fileServer != null)
            {
                Rebex.Net.Servers.TunnelRequestedEventArgs args = new Rebex.Net.Servers.TunnelRequestedEventArgs(user, session, host, port);
                bool allowed = fileServer.katyp(session, args);
                // Both the value returned by katyp and args.Accept must be true; if either is
                // false, the request is logged at Info and refused.
                if (!args.Accept || !allowed)
                {
                    server.bnqwd(Rebex.LogLevel.Info, request.moduleType, sessionId, request.area, "Rejected tunneling request to '{0}:{1}'.", new object[]
					{
						host,
						port
					});
                    return false;
                }
            }
            try
            {
                // The endpoint from ezusz decides the path: if it is non-null, the connect starts
                // right away; if it is null, the host name is resolved first.
                TunnelDraterior draterior = new TunnelDraterior(request, mudhh.ezusz(host, port));
                if ((object)draterior.endPoint == null)
                {
                    // Resolution is asynchronous, so true is returned before any connect is tried;
                    // any later failure is reported only as callback(null) from OnHostResolved.
                    mudhh.gymjj(host, new System.AsyncCallback(draterior.OnHostResolved));
                    return true;
                }
                return draterior.Connect();
            }
            catch (System.Exception ex)
            {
                // An exception from building the endpoint or starting resolution is passed to
                // ppsnj with the session and module type, and the tunnel is refused.
                server.ppsnj(session, request.moduleType, ex);
                return false;
            }
        }

        /// <summary>
        /// Carries the request data that every later asynchronous stage needs for logging and for
        /// delivering the result.
        /// </summary>
        private sealed class TunnelRequest
        {
            public System.Type moduleType;
            public string area;
            public Rebex.Net.Servers.Core.Server server;
            public int sessionId;
            public string host;
            public int port;
            public Action<IServerChannel> callback;

            /// <summary>
            /// Callback exceptions are caught and logged at Error, so a failing consumer cannot
            /// throw out of the resolve or connect completion that invoked it.
            /// </summary>
            public void InvokeCallback(IServerChannel channel)
            {
                try
                {
                    callback.Invoke(channel);
                }
                catch (System.Exception ex)
                {
                    server.bnqwd(Rebex.LogLevel.Error, moduleType, sessionId, area, "Error while processing channel request: {0}", new object[]
					{
						ex
					});
                }
            }
        }

        /// <summary>
        /// Holds one tunnel attempt across the optional name resolution and the connect.
        /// </summary>
        private sealed class TunnelDraterior
        {
            public readonly TunnelRequest request;
            /// <summary>
            /// Not readonly, because OnHostResolved fills it in when the constructor received null.
            /// </summary>
            public System.Net.IPEndPoint endPoint;
            public readonly Action<IServerChannel> callback;

            public TunnelDraterior(TunnelRequest request, System.Net.IPEndPoint endPoint)
            {
                this.request = request;
                this.endPoint = endPoint;
                // Every invocation from this class and from TunnelConnection goes through
                // InvokeCallback, so all of them get its exception logging.
                callback = new Action<IServerChannel>(request.InvokeCallback);
            }

            public bool Connect()
            {
                try
                {
                    // The socket uses the endpoint's address family, so an IPv6 endpoint gets an
                    // IPv6 socket and an IPv4 endpoint an IPv4 one.
                    System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(endPoint.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                    TunnelConnection connection = new TunnelConnection(this, socket);
                    // Returns before the connect finishes; completion runs
                    // TunnelConnection.OnConnected, which owns the socket from then on.
                    socket.BeginConnect(endPoint, new System.AsyncCallback(connection.OnConnected), null);
                    return true;
                }
                catch (System.Exception ex)
                {
                    request.server.bnqwd(Rebex.LogLevel.Error, request.moduleType, request.sessionId, request.area, "Unable to connect to '{0}:{1}': {2}", new object[]
					{
						request.host,
						request.port,
						ex
					});
                    // The callback is not invoked here; each caller decides whether a synchronous
                    // failure must be reported through it.
                    return false;
                }
            }

            /// <summary>
            /// Completion handler for the asynchronous resolution: it turns the host entry into an
            /// endpoint on request.port and then connects.
            /// </summary>
            public void OnHostResolved(System.IAsyncResult result)
            {
                try
                {
                    System.Net.IPHostEntry hostEntry = mudhh.bamwv(result);
                    endPoint = mudhh.nklfm(hostEntry, request.port);
                }
                catch (System.Exception ex)
                {
                    request.server.bnqwd(Rebex.LogLevel.Error, request.moduleType, request.sessionId, request.area, "Unable to resolve host name '{0}': {1}", new object[]
					{
						request.host,
						ex
					});
                    // OpenTunnel has already returned true, so the callback is the only way left
                    // to report this failure.
                    callback.Invoke(null);
                    return;
                }
                // A synchronous Connect failure is reported through the callback for the same
                // reason.
                if (!Connect())
                {
                    callback.Invoke(null);
                }
            }
        }

        /// <summary>
        /// Completes one connect attempt: it wraps the connected socket as a channel and logs the
        /// tunnel's start and stop.
        /// </summary>
        private sealed class TunnelConnection
        {
            private readonly TunnelDraterior draterior;
            private readonly TunnelRequest request;
            private readonly System.Net.Sockets.Socket socket;

            public TunnelConnection(TunnelDraterior draterior, System.Net.Sockets.Socket socket)
            {
                this.draterior = draterior;
                request = draterior.request;
                this.socket = socket;
            }

            public void OnConnected(System.IAsyncResult result)
            {
                fbnoj channel;
                try
                {
                    // EndConnect throws if the connect failed; the catch then closes the socket
                    // and delivers null, so the caller always gets a result.
                    socket.EndConnect(result);
                    channel = new fbnoj(socket, request.sessionId, request.server.LogWriter);
                    // OnStopped is subscribed before the channel is handed out, so a stop that
                    // happens during or right after the callback is still logged.
                    channel.kfitm += OnStopped;
                }
                catch (System.Exception ex)
                {
                    request.server.bnqwd(Rebex.LogLevel.Error, request.moduleType, request.sessionId, request.area, "Unable to connect to '{0}:{1}': {2}", new object[]
					{
						request.host,
						request.port,
						ex
					});
                    socket.Close();
                    draterior.callback.Invoke(null);
                    return;
                }
                // The channel reaches the consumer before the "Started tunnel" line is logged.
                draterior.callback.Invoke(channel);
                request.server.bnqwd(Rebex.LogLevel.Info, request.moduleType, request.sessionId, request.area, "Started tunnel to '{0}:{1}'.", new object[]
				{
					request.host,
					request.port
				});
            }

            /// <summary>
            /// Logs the stop at Info either way; when e.jqlbc is non-null, it is included in the
            /// message.
            /// </summary>
            public void OnStopped(object sender, zskrk<System.Exception> e)
            {
                if ((object)e.jqlbc != null)
                {
                    request.server.bnqwd(Rebex.LogLevel.Info, request.moduleType, request.sessionId, request.area, "Stopped tunnel to '{0}:{1}': {2}", new object[]
					{
						request.host,
						request.port,
						e.jqlbc
					});
                    return;
                }
                request.server.bnqwd(Rebex.LogLevel.Info, request.moduleType, request.sessionId, request.area, "Stopped tunnel to '{0}:{1}'.", new object[]
				{
					request.host,
					request.port
				});
            }
        }
    }

    /// <summary>
    /// Each member has a fixed explicit integer, so these values must not be renumbered.
    /// </summary>
    internal enum DisconnectReason : int
    {
        HostNotAllowedToConnect = 1, 
        ProtocolError = 2, 
        KeyExchangeFailed = 3, 
        Reserved = 4, 
        MacError = 5, 
        CompressionError = 6, 
        ServiceNotAvailable = 7, 
        ProtocolVersionNotSupported = 8, 
        HostKeyNotVerifiable = 9, 
        ConnectionLost = 10, 
        ByApplication = 11, 
        TooManyConnections = 12, 
        AuthCancelledByUser = 13, 
        NoMoreAuthMethodsAvailable = 14, 
        IllegalUserName = 15
    }

    /// <summary>
    /// Fixed explicit numbers; codes 1–23 and 101–105 form two separate runs, and 200–201 a third.
    /// </summary>
    internal enum SftpPacketType : int
    {
        Init = 1, 
        Version = 2, 
        Open = 3, 
        Close = 4, 
        Read = 5, 
        Write = 6, 
        Lstat = 7, 
        Fstat = 8, 
        Setstat = 9, 
        Fsetstat = 10, 
        Opendir = 11, 
        Readdir = 12, 
        Remove = 13, 
        Mkdir = 14, 
        Rmdir = 15, 
        Realpath = 16, 
        Stat = 17, 
        Rename = 18, 
        Readlink = 19, 
        Symlink = 20, 
        Link = 21, 
        Block = 22, 
        Unblock = 23, 
        Status = 101, 
        Handle = 102, 
        Data = 103, 
        Name = 104, 
        Attrs = 105, 
        Extended = 200, 
        ExtendedReply = 201
    }

    /// <summary>
    /// One object serves arbitrary channel opening and tunnel opening; OpenTunnel takes the same
    /// host, port and callback as TunnelHelper.OpenTunnel.
    /// </summary>
    internal interface IChannelFactory
    {
        object GetContext();

        /// <summary>
        /// Failure text comes back through errorMessage alongside the returned channel.
        /// </summary>
        IServerChannel OpenChannel(string channelType, string data, out string errorMessage);

        bool OpenTunnel(string host, int port, System.Action<IServerChannel> callback);
    }

    /// <summary>
    /// Explicit numeric reasons that can accompany a refused channel.
    /// </summary>
    internal enum ChannelOpenFailureReason : int
    {
        AdministrativelyProhibited = 1, 
        ConnectFailed = 2, 
        UnknownChannelType = 3, 
        ResourceShortage = 4
    }

    /// <summary>
    /// Prompts come out of GetPrompts, answers go back through SetResponses with a bool result, and
    /// Cancel is a separate path.
    /// </summary>
    internal interface IKeyboardInteractiveContext
    {
        void GetPrompts(out string name, out string instruction, out string[] prompts, out bool[] echo);

        jhoxj GetEndPoints();

        bool SetResponses(string[] responses);

        void Cancel();
    }

    /// <summary>
    /// Every entur operation follows the same order: enter session.yeffr(), run CheckPermission,
    /// delegate to innerFileSystem cast to gbyqa, then log success or failure at Info. Because the
    /// log sits in a finally block, a failed call is logged as well.
    /// </summary>
    internal class SessionFileSystem : entur
    {
        private readonly Rebex.Net.Servers.FileServer server;
        private readonly Rebex.Net.Servers.ServerSession session;
        private readonly hxndh innerFileSystem;
        private readonly Rebex.Net.Servers.FileServerUser user;
        private readonly wzrpy context;
        private readonly bool showHiddenItems;
        private readonly Rebex.Net.Servers.FileSystemOperation getItemInfoOperation;

        public SessionFileSystem(Rebex.Net.Servers.FileServer server, Rebex.Net.Servers.ServerSession session, entur baseFileSystem, string virtualRoot, Rebex.Net.Servers.FileServerUser user, wzrpy context)
        {
            this.server = server;
            this.session = session;
            this.user = user;
            this.context = context;
            // Both settings are read once here, so later changes to server.Settings do not affect
            // this instance.
            showHiddenItems = server.Settings.ShowHiddenItems;
            // Getting item info needs List permission when GetItemInfoRequiresListPermission is
            // set, and Read permission otherwise.
            getItemInfoOperation = server.Settings.GetItemInfoRequiresListPermission ? Rebex.Net.Servers.FileSystemOperation.List : Rebex.Net.Servers.FileSystemOperation.Read;
            // The inner file system is constructed inside the session scope, like every later
            // operation.
            using (session.yeffr())
            {
                innerFileSystem = new hxndh(virtualRoot, baseFileSystem);
            }
        }

        /// <summary>
        /// Produces the word used at the end of every log message here.
        /// </summary>
        internal static string FormatResult(bool success)
        {
            if (!success)
            {
                return "failure";
            }
            return "success";
        }

        /// <summary>
        /// Resolves the path to a node and asks nloli whether the action is allowed. Any exception,
        /// whether from node lookup or a handler, is logged at Fatal and counts as a denial. A
        /// denial throws knpnf(PermissionDenied), which stops the operation before it reaches the
        /// inner file system.
        /// </summary>
        private void CheckPermission(string path, Rebex.Net.Servers.FileSystemOperation operation, Rebex.Net.Servers.FileServerAction action)
        {
            bool allowed;
            try
            {
                oggam node = innerFileSystem.bcdjq(path);
                allowed = server.nloli(session, user, node, operation, action);
            }
            catch (System.Exception ex)
            {
                context.qcsmp(Rebex.LogLevel.Fatal, "Error inside custom event handler: {0}.", new object[]
				{
					ex
				});
                allowed = false;
            }
            if (!allowed)
            {
                throw new knpnf(xqwts.PermissionDenied);
            }
        }

        /// <summary>
        /// Exceptions from the download handler are logged at Fatal and swallowed, so they do not
        /// change the result of closing the file.
        /// </summary>
        private void OnFileDownloaded(string path, long bytesRead, bool aborted)
        {
            try
            {
                oggam node = innerFileSystem.bcdjq(path);
                server.lojts(session, user, node, bytesRead, aborted);
            }
            catch (System.Exception ex)
            {
                context.qcsmp(Rebex.LogLevel.Fatal, "Error inside custom event handler: {0}.", new object[]
				{
					ex
				});
            }
        }

        /// <summary>
        /// Swallows handler exceptions the same way OnFileDownloaded does.
        /// </summary>
        private void OnFileUploaded(string path, long bytesWritten, bool aborted)
        {
            try
            {
                oggam node = innerFileSystem.bcdjq(path);
                server.vpssn(session, user, node, bytesWritten, aborted);
            }
            catch (System.Exception ex)
            {
                context.qcsmp(Rebex.LogLevel.Fatal, "Error inside custom event handler: {0}.", new object[]
				{
					ex
				});
            }
        }

        ohlca entur.hrxtk(string path, string pattern)
        {
            using (session.yeffr())
            {
                bool success = false;
                try
                {
                    CheckPermission(path, Rebex.Net.Servers.FileSystemOperation.List, Rebex.Net.Servers.FileServerAction.OpenDirectory);
                    // The pattern goes to the inner listing unchanged.
                    ohlca directory = ((gbyqa)innerFileSystem).hrxtk(path, pattern);
                    success = true;
                    // The handle is wrapped so that reading entries can skip hidden items and
                    // closing can log the item count.
                    return new DirectoryHandle(this, directory, path);
                }
                finally
                {
                    context.qcsmp(Rebex.LogLevel.Info, "Opening directory '{0}': {1}.", new object[]
					{
						path,
						FormatResult(success)
					});
                }
            }
        }

        void entur.jbdfc(string path)
        {
            using (session.yeffr())
            {
                bool success = false;
                try
                {
                    CheckPermission(path, Rebex.Net.Servers.FileSystemOperation.Create, Rebex.Net.Servers.FileServerAction.CreateDirectory);
                    ((gbyqa)innerFileSystem).jbdfc(path);
                    success = true;
                }
                finally
                {
                    context.qcsmp(Rebex.LogLevel.Info, "Creating directory '{0}': {1}.", new object[]
					{
						path,
						FormatResult(success)
					});
                }
            }
        }

        void entur.vpwux(string path)
        {
            using (session.yeffr())
            {
                bool success = false;
                try
                {
                    CheckPermission(path, Rebex.Net.Servers.FileSystemOperation.Delete, Rebex.Net.Servers.FileServerAction.DeleteDirectory);
                    ((gbyqa)innerFileSystem).vpwux(path);
                    success = true;
                }
                finally
                {
                    context.qcsmp(Rebex.LogLevel.Info, "Removing directory '{0}': {1}.", new object[]
					{
						path,
						FormatResult(success)
					});
                }
            }
        }

        void entur.ushvj(string path)
        {
            using (session.yeffr())
            {
                bool success = false;
                try
                {
                    CheckPermission(path, Rebex.Net.Servers.FileSystemOperation.Delete, Rebex.Net.Servers.FileServerAction.DeleteFile);
                    ((gbyqa)innerFileSystem).ushvj(path);
                    success = true;
                }
                finally
                {
                    context.qcsmp(Rebex.LogLevel.Info, "Deleting file '{0}': {1}.", new object[]
					{
						path,
						FormatResult(success)
					});
                }
            }
        }

        ixjsh entur.wwjrj(string path)
        {
            using (session.yeffr())
            {
                ixjsh info = null;
                bool success = false;
                string result;
                try
                {
                    // The required operation was chosen in the constructor, List or Read.
                    CheckPermission(path, getItemInfoOperation, Rebex.Net.Servers.FileServerAction.GetItemInfo);
                    info = ((gbyqa)innerFileSystem).wwjrj(path);
                    success = true;
                }
                finally
                {
                    // Three outcomes: an exception gives "failure", a null result without an
                    // exception gives "not found", and otherwise "success". For example, success
                    // true with info null gives "not found".
                    result = (success && (object)info == null) ? "not found" : FormatResult(success);
                    context.qcsmp(Rebex.LogLevel.Info, "Getting item info on '{0}': {1}.", new object[]
					{
						path,
						result
					});
                }
                return info;
            }
        }

        void entur.lgilq(string path, ixjsh info)
        {
            using (session.yeffr())
            {
                // The check runs before the try, so a denial propagates without the "Setting item
                // info" log line that other failures produce.
                CheckPermission(path, Rebex.Net.Servers.FileSystemOperation.Write, Rebex.Net.Servers.FileServerAction.SetItemInfo);
                bool success = false;
                try
                {
                    ((gbyqa)innerFileSystem).lgilq(path, info);
                    success = true;
                }
                finally
                {
                    context.qcsmp(Rebex.LogLevel.Info, "Setting item info on '{0}': {1}.", new object[]
					{
						path,
						FormatResult(success)
					});
                }
            }
        }

        void entur.fdfwd(string sourcePath, string targetPath)
        {
            using (session.yeffr())
            {
                bool success = false;
                try
                {
                    // The target is checked first; if it is denied, the source is never checked. A
                    // copy needs both Write|Create on the target and Read on the source.
                    CheckPermission(targetPath, Rebex.Net.Servers.FileSystemOperation.Write | Rebex.Net.Servers.FileSystemOperation.Create, Rebex.Net.Servers.FileServerAction.OpenFile);
                    CheckPermission(sourcePath, Rebex.Net.Servers.FileSystemOperation.Read, Rebex.Net.Servers.FileServerAction.OpenFile);
                    ((gbyqa)innerFileSystem).fdfwd(sourcePath, targetPath);
                    success = true;
                }
                finally
                {
                    context.qcsmp(Rebex.LogLevel.Info, "Copying '{0}' to '{1}': {2}.", new object[]
					{
						sourcePath,
						targetPath,
						FormatResult(success)
					});
                }
            }
        }

        void entur.vltkv(string sourcePath, string targetPath)
        {
            using (session.yeffr())
            {
                bool success = false;
                try
                {
                    // Permissions are checked only when icljh is set; otherwise the rename goes
                    // straight to the inner file system.
                    if (server.icljh)
                    {
                        ixjsh info = ((gbyqa)innerFileSystem).wwjrj(sourcePath);
                        // The source's type picks the checks. A null info, for a missing source,
                        // takes the file branch.
                        if ((object)info != null && info.mgphz == Rebex.IO.ItemType.Directory)
                        {
                            // A directory rename needs Create on the target and Delete on the
                            // source.
                            CheckPermission(targetPath, Rebex.Net.Servers.FileSystemOperation.Create, Rebex.Net.Servers.FileServerAction.CreateDirectory);
                            CheckPermission(sourcePath, Rebex.Net.Servers.FileSystemOperation.Delete, Rebex.Net.Servers.FileServerAction.DeleteDirectory);
                        }
                        else
                        {
                            // A file rename needs Write|Create on the target and Read|Delete on
                            // the source.
                            CheckPermission(targetPath, Rebex.Net.Servers.FileSystemOperation.Write | Rebex.Net.Servers.FileSystemOperation.Create, Rebex.Net.Servers.FileServerAction.OpenFile);
                            CheckPermission(sourcePath, Rebex.Net.Servers.FileSystemOperation.Read | Rebex.Net.Servers.FileSystemOperation.Delete, Rebex.Net.Servers.FileServerAction.DeleteFile);
                        }
                    }
                    ((gbyqa)innerFileSystem).vltkv(sourcePath, targetPath);
                    success = true;
                }
                finally
                {
                    context.qcsmp(Rebex.LogLevel.Info, "Renaming '{0}' to '{1}': {2}.", new object[]
					{
						sourcePath,
						targetPath,
						FormatResult(success)
					});
                }
            }
        }

        /// <summary>
        /// Delegates without the session scope, a permission check or logging.
        /// </summary>
        stobb entur.eksiv()
        {
            return ((gbyqa)innerFileSystem).eksiv();
        }

        /// <summary>
        /// Lets the nested handles enter this file system's session scope for each call.
        /// </summary>
        private System.IDisposable EnterSession()
        {
            return session.yeffr();
        }

        /// <summary>
        /// Lets the nested handles write to the same log context.
        /// </summary>
        private void Log(Rebex.LogLevel level, string format, params object[] args)
        {
            context.qcsmp(level, format, args);
        }

        /// <summary>
        /// Wraps a file handle and counts traffic, so that closing can raise download or upload
        /// notifications.
        /// </summary>
        private class FileHandle : myinh, doplg
        {
            private SessionFileSystem owner;
            private readonly myinh inner;
            private readonly string path;
            private long bytesWritten;
            /// <summary>
            /// Stays null until the first read call, so a file that is only written raises no
            /// download notification; even a read that returns 0 sets it to 0.
            /// </summary>
            private System.Nullable<long> bytesRead;
            /// <summary>
            /// When set, an upload notification fires on close even if zero bytes were written.
            /// </summary>
            private readonly bool isNew;

            public myinh Inner
            {
                get
                {
                    return inner;
                }
            }

            public string Path
            {
                get
                {
                    return path;
                }
            }

            public FileHandle(SessionFileSystem owner, myinh inner, string path, bool isNew)
            {
                this.owner = owner;
                this.inner = inner;
                this.path = path;
                this.isNew = isNew;
            }

            public int uohjg(byte[] buffer, int offset, int count)
            {
                using (owner.EnterSession())
                {
                    // Counts what the inner read actually returned, not what was asked for: a
                    // request for 4096 that returns 1000 adds 1000.
                    count = inner.uohjg(buffer, offset, count);
                    bytesRead = new System.Nullable<long>(bytesRead.GetValueOrDefault() + (long)count);
                    return count;
                }
            }

            public void qanuz(byte[] buffer, int offset, int count)
            {
                using (owner.EnterSession())
                {
                    inner.qanuz(buffer, offset, count);
                    // Adds the requested count once the inner write returns without throwing.
                    bytesWritten += (long)count;
                }
            }

            /// <summary>
            /// Seeking leaves both counters unchanged.
            /// </summary>
            public long vnjmp(rooys origin, long offset)
            {
                using (owner.EnterSession())
                {
                    return inner.vnjmp(origin, offset);
                }
            }

            public void izxii(ixjsh info)
            {
                using (owner.EnterSession())
                {
                    bool success = false;
                    try
                    {
                        ((doplg)inner).izxii(info);
                        success = true;
                    }
                    finally
                    {
                        owner.Log(Rebex.LogLevel.Info, "Setting item info on '{0}': {1}.", new object[]
						{
							path,
							FormatResult(success)
						});
                    }
                }
            }

            /// <summary>
            /// The notifications run after the close log and only if the inner close did not throw.
            /// An exception leaves the finally block and skips them. Both notifications pass
            /// !completed as the aborted flag.
            /// </summary>
            public void wcuht(bool completed)
            {
                bool success = false;
                try
                {
                    using (owner.EnterSession())
                    {
                        ((doplg)inner).wcuht(completed);
                    }
                    success = true;
                }
                finally
                {
                    owner.Log(Rebex.LogLevel.Info, "Closing file '{0}': {1}.", new object[]
					{
						path,
						FormatResult(success)
					});
                }
                if (bytesRead.HasValue)
                {
                    owner.OnFileDownloaded(path, bytesRead.Value, !completed);
                }
                // A handle can raise both notifications if it was both read and written.
                if (isNew || bytesWritten > 0)
                {
                    owner.OnFileUploaded(path, bytesWritten, !completed);
                }
            }

            /// <summary>
            /// Passed straight to the inner handle, with no session scope.
            /// </summary>
            public void aqxon()
            {
                inner.aqxon();
            }
        }

        /// <summary>
        /// Wraps a directory listing to hide hidden entries when required and to count entries for
        /// the close log.
        /// </summary>
        private class DirectoryHandle : ohlca, doplg
        {
            private readonly SessionFileSystem owner;
            private readonly ohlca inner;
            private readonly string path;
            /// <summary>
            /// Counts every entry taken from the inner listing, including hidden ones that were
            /// skipped.
            /// </summary>
            private int itemCount;

            public string Path
            {
                get
                {
                    return path;
                }
            }

            public DirectoryHandle(SessionFileSystem owner, ohlca inner, string path)
            {
                this.owner = owner;
                this.inner = inner;
                this.path = path;
            }

            public void izxii(ixjsh info)
            {
                using (owner.EnterSession())
                {
                    bool success = false;
                    try
                    {
                        ((doplg)inner).izxii(info);
                        success = true;
                    }
                    finally
                    {
                        owner.Log(Rebex.LogLevel.Info, "Setting item info on '{0}': {1}.", new object[]
						{
							path,
							FormatResult(success)
						});
                    }
                }
            }

            /// <summary>
            /// Loops past entries with the Hidden attribute unless showHiddenItems is set; null
            /// ends the listing. Example with hiding on: inner yields hidden A, then visible B. A
            /// is counted and skipped, B is returned, and itemCount is 2.
            /// </summary>
            public ixjsh dicvi()
            {
                bool showHidden = owner.showHiddenItems;
                using (owner.EnterSession())
                {
                    ixjsh item;
                    do
                    {
                        item = inner.dicvi();
                        if (item == null)
                        {
                            return null;
                        }
                        itemCount++;
                        if (showHidden)
                        {
                            break;
                        }
                    }
                    while ((item.updii & Rebex.IO.FileAttributes.Hidden) != 0);
                    return item;
                }
            }

            public void wcuht(bool completed)
            {
                bool success = false;
                try
                {
                    using (owner.EnterSession())
                    {
                        ((doplg)inner).wcuht(completed);
                    }
                    success = true;
                }
                finally
                {
                    // The suffix makes the count read correctly: 1 gives "1 item", while 0 or 2
                    // gives "0 items" or "2 items".
                    owner.Log(Rebex.LogLevel.Info, "Closing directory '{0}': {1} ({2} item{3} enumerated).", new object[]
					{
						path,
						FormatResult(success),
						itemCount,
						(itemCount == 1) ? "" : "s"
					});
                }
            }
        }
    }

    /// <summary>
    /// TunnelConnection.OnConnected hands the channel it builds around a connected socket to
    /// callbacks as this type.
    /// </summary>
    internal interface IServerChannel
    {
        string ChannelType
        {
            get;
        }

        int ChannelId
        {
            get;
        }

        void RequestTerminal(string terminal, int columns, int rows);

        void ProcessRequest(qwxej request, string value);

        void StartShell();

        void Write(byte[] buffer, int offset, int count);

        void SendEof();

        void Close();
    }

    /// <summary>
    /// Two byte-array operations: one produces a public value, the other takes the peer's bytes and
    /// returns a shared secret.
    /// </summary>
    internal interface IKeyAgreement
    {
        byte[] CreatePublicValue();

        byte[] ComputeSharedSecret(byte[] peerValue);
    }
}
