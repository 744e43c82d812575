// Written from its callers (CommandSet, CommandHandler, CommandReader, DataTransfer): one FTP control connection and its commands (RFC 959, 2428, 3659).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Security.Certificates;

namespace Peltalor.Commands;

/// <summary>
/// An FTP session: reads the commands of the control connection, runs them through CommandSet on the
/// logged-on user's file system, and moves files and listings over data connections.
/// A transfer runs in the background while the session still reads ABOR and STAT; any other command
/// waits for it to end. With a server certificate, the control connection is secured by AUTH TLS (or from
/// its first byte, implicit TLS) and data connections after PROT P (RFC 4217).
/// </summary>
internal sealed class FtpSession
{
    /// <summary>
    /// Longest wait for a data connection, in seconds.
    /// </summary>
    const int DataConnectionTimeout = 30;

    const int BufferSize = 65536;

    static readonly Encoding Utf8 = new UTF8Encoding(false);

    readonly Connection control;
    readonly CommandReader reader;
    readonly Func<string, string, MPA> logon;
    readonly CertificateChain certificate;
    readonly bool moduleRequiresTls;
    readonly bool implicitTls;
    readonly int idleTimeout;
    readonly Rebex.Net.PortRange dataPortRange;
    readonly IPAddress serverAddress;
    readonly DataTransfer data = new DataTransfer();
    readonly SemaphoreSlim replyLock = new SemaphoreSlim(1, 1);

    string userName;
    string loggedOnUser;
    MPA fileSystem;
    string currentDirectory = "/";
    string renameFrom;
    Socket passiveListener;
    volatile bool closing;
    volatile bool aborted;
    bool quit;
    bool bufferSizeSet;

    /// <param name="control">The control connection.</param>
    /// <param name="logon">Checks a user name and password: the user's file system, or null when refused.</param>
    /// <param name="certificate">The server's certificate chain for TLS; null when TLS is not offered.</param>
    /// <param name="moduleRequiresTls">Whether the module requires TLS (commands flagged RequireTls are then refused on a plain connection).</param>
    /// <param name="implicitTls">Whether TLS starts with the connection's first byte (implicit FTPS).</param>
    /// <param name="idleTimeout">Longest wait of a data connection read in seconds; 0 or less waits for ever.</param>
    /// <param name="dataPortRange">The ports PASV/EPSV listen on; null for any free port.</param>
    /// <param name="serverAddress">The address the 227 reply advertises; null for the control connection's local address.</param>
    public FtpSession(Connection control, Func<string, string, MPA> logon, CertificateChain certificate, bool moduleRequiresTls, bool implicitTls, int idleTimeout,
        Rebex.Net.PortRange dataPortRange, IPAddress serverAddress)
    {
        this.control = control;
        this.logon = logon;
        this.certificate = certificate;
        this.moduleRequiresTls = moduleRequiresTls;
        this.implicitTls = implicitTls;
        this.idleTimeout = idleTimeout;
        this.dataPortRange = dataPortRange;
        this.serverAddress = serverAddress;
        reader = new CommandReader(control, Utf8, true);
    }

    LogWriter Log => control.Log;

    #region command loop

    /// <summary>
    /// Greets the client and runs its commands until QUIT, the end of the connection, an idle timeout or Close.
    /// </summary>
    public async Task Run()
    {
        try
        {
            if (implicitTls)
                await control.Secure(certificate).ConfigureAwait(false);
            await Reply(220, "Service ready for new user.").ConfigureAwait(false);
            while (!quit)
            {
                CommandReader.ReadResult read = await reader.ReadLine().ConfigureAwait(false);
                switch (read.Result)
                {
                    case CommandReader.Kind.Command:
                        await Execute(read.Line).ConfigureAwait(false);
                        continue;
                    case CommandReader.Kind.LineTooLong:
                        // The reader's buffer stays full, so the session can't go on.
                        await Reply(500, "Command line too long.").ConfigureAwait(false);
                        return;
                    case CommandReader.Kind.TimeoutExpired:
                        await Reply(421, closing ? "Service not available, closing control connection." : "Idle timeout expired, closing control connection.").ConfigureAwait(false);
                        return;
                    default:
                        return;
                }
            }
        }
        catch (Exception ex) when (closing || ex is IOException || ex.IsCancel() || ex.FindException<SocketException>() != null)
        {
            // the connection was closed under the session
            Log.Debug("Control connection closed: " + ex.Message);
        }
        finally
        {
            await EndTransfer(true).ConfigureAwait(false);
            DropPendingChannel();
            control.Dispose();
        }
    }

    /// <summary>
    /// Closes the session: a waiting read ends and the session replies 421.
    /// </summary>
    public void Close()
    {
        closing = true;
        control.Cancel();
        data.DataConnection?.Dispose();
        ClosePassiveListener();
    }

    async Task Execute(string line)
    {
        // Telnet IP and Synch sent before ABOR (RFC 959 4.1.3) come as bytes over 0x7F before the
        // command name (decoded as U+FFFD); they are dropped.
        line = line.TrimStart('\uFFFD', '\u00FF', '\u00F4', '\u00F2');
        string name = line;
        string args = null;
        int space = line.IndexOf(' ');
        if (space >= 0)
        {
            name = line.Substring(0, space);
            args = line.Substring(space + 1);
        }
        name = name.ToUpperInvariant();

        CommandHandler handler;
        if (!CommandSet.Standard.TryGetValue(name, out handler))
            handler = CommandSet.Unknown;

        // ABOR and STAT act on the running transfer; any other command waits for it to end.
        if (handler.Name != "ABOR" && handler.Name != "STAT")
            await EndTransfer(false).ConfigureAwait(false);

        await Run(handler, name, args).ConfigureAwait(false);
    }

    /// <summary>
    /// Runs a handler when its flags allow it; a file system error ends it with its reply.
    /// </summary>
    async Task Run(CommandHandler handler, string name, string args)
    {
        if (closing && !handler.AllowAfterCloseConnection)
        {
            await Reply(421, "Service not available, closing control connection.").ConfigureAwait(false);
            quit = true;
            return;
        }
        // Where the module requires TLS, the commands that require it are refused until AUTH has
        // secured the control connection (RFC 4217 534); AUTH, flagged so itself, is what secures it.
        if (handler.RequireTls && moduleRequiresTls && !control.IsSecured && handler.Name != "AUTH")
        {
            await Reply(534, "Policy requires TLS.").ConfigureAwait(false);
            return;
        }
        // The server's users are all named users with passwords: no logon is anonymous, so
        // AllowAnonymous refuses nothing here.
        if (handler.RequireAuth && fileSystem == null)
        {
            await Reply(530, "Please log in with USER and PASS.").ConfigureAwait(false);
            return;
        }

        try
        {
            await handler.Action(this, name, args).ConfigureAwait(false);
        }
        catch (Exception ex) when (!(ex is IOException) || ex is FileNotFoundException || ex is DirectoryNotFoundException)
        {
            FtpError error = ToError(ex);
            Log.Debug(string.Format(CultureInfo.InvariantCulture, "{0} failed: {1}", name, ex.Message));
            await Reply(error).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// A file system error's reply (RFC 959 550 and 553); other errors are local processing errors (451).
    /// </summary>
    static FtpError ToError(Exception ex)
    {
        if (ex is NPA npa)
        {
            switch (npa.Status)
            {
                case QPA.M:
                    return new FtpError(550, "Access denied.");
                case QPA.A:
                    return new FtpError(550, "No such file or directory.");
                case QPA.C:
                    return new FtpError(553, "The item already exists.");
                default:
                    return new FtpError(550, npa.Message);
            }
        }
        if (ex is UnauthorizedAccessException)
            return new FtpError(550, "Access denied.");
        if (ex is FileNotFoundException || ex is DirectoryNotFoundException)
            return new FtpError(550, "No such file or directory.");
        return new FtpError(451, "Requested action aborted: local error in processing.");
    }

    #endregion

    #region replies

    Task Reply(FtpError error)
    {
        return Reply(error.Code, error.Message);
    }

    /// <summary>
    /// Sends a reply; a text of several lines is sent as a multi-line reply (RFC 959 4.2): the first
    /// line after "code-", the others as they are, the last after "code ".
    /// </summary>
    async Task Reply(int code, string text)
    {
        string[] lines = text.Split('\n');
        StringBuilder reply = new StringBuilder();
        for (int i = 0; i < lines.Length; i++)
        {
            string line = lines[i].TrimEnd('\r');
            if (i == lines.Length - 1)
                reply.Append(code.ToString(CultureInfo.InvariantCulture)).Append(' ');
            else if (i == 0)
                reply.Append(code.ToString(CultureInfo.InvariantCulture)).Append('-');
            reply.Append(line).Append("\r\n");
        }
        byte[] bytes = Utf8.GetBytes(reply.ToString());
        await replyLock.WaitAsync().ConfigureAwait(false);
        try
        {
            if (Log.Is(LogLevel.Info))
                Log.WriteCommand("Response", reply.ToString().TrimEnd('\r', '\n'));
            await control.Write(bytes, 0, bytes.Length).ConfigureAwait(false);
        }
        finally
        {
            replyLock.Release();
        }
    }

    #endregion

    #region logon and session commands

    public Task SetUser(string args)
    {
        if (string.IsNullOrEmpty(args))
            return Reply(501, "Syntax error in parameters or arguments.");
        // A new USER starts a new logon (RFC 959 4.1.1).
        userName = args;
        loggedOnUser = null;
        fileSystem = null;
        currentDirectory = "/";
        return Reply(331, "Password required for " + args + ".");
    }

    public Task SetPass(string args)
    {
        if (userName == null)
            return Reply(503, "Login with USER first.");
        if (fileSystem != null)
            return Reply(230, "User logged in.");
        MPA userFileSystem = logon(userName, args ?? "");
        if (userFileSystem == null)
        {
            userName = null;
            return Reply(530, "Login incorrect.");
        }
        fileSystem = userFileSystem;
        loggedOnUser = userName;
        currentDirectory = "/";
        return Reply(230, "User logged in, proceed.");
    }

    public Task SetUserAccount(string args)
    {
        return Reply(202, "Command not implemented, superfluous at this site.");
    }

    public Task SetClientSoftwareIdentification(string args)
    {
        return Reply(200, "Noted.");
    }

    public Task SetClientServerIdentification(string args)
    {
        return Reply(200, "Name=FTP server;");
    }

    public Task Noop()
    {
        return Reply(200, "NOOP command successful.");
    }

    public async Task CloseConnection()
    {
        quit = true;
        await Reply(221, "Service closing control connection.").ConfigureAwait(false);
    }

    public Task ReportSystemInfo(string args)
    {
        return Reply(215, "UNIX Type: L8");
    }

    public Task ReplyFeat()
    {
        string tls = certificate != null ? "\n AUTH TLS\n PBSZ\n PROT" : "";
        return Reply(211, "Features:" + tls + "\n EPRT\n EPSV\n MDTM\n MFMT\n MLST type*;size*;modify*;perm*;\n PASV\n REST STREAM\n SIZE\n UTF8\nEnd");
    }

    public Task ReplyHelp(string args)
    {
        if (!string.IsNullOrEmpty(args))
        {
            if (!CommandSet.Standard.TryGetValue(args.Trim(), out CommandHandler handler))
                return Reply(502, "Unknown command '" + args.Trim() + "'.");
            return Reply(214, handler.Name + ": " + handler.Description);
        }
        return Reply(214, HelpText("The following commands are recognized:", CommandSet.Standard.Keys) + "\nHelp OK.");
    }

    public Task ReplySiteHelp(string args)
    {
        StringBuilder text = new StringBuilder("The following SITE commands are recognized:");
        foreach (CommandHandler handler in CommandSet.Site.Values.OrderBy(h => h.Name, StringComparer.Ordinal))
            text.Append("\n ").Append(handler.Name).Append(" - ").Append(handler.Description);
        return Reply(214, text.Append("\nHelp OK.").ToString());
    }

    static string HelpText(string title, IEnumerable<string> names)
    {
        StringBuilder text = new StringBuilder(title);
        int column = 0;
        foreach (string name in names.OrderBy(n => n, StringComparer.Ordinal))
        {
            if (column++ % 8 == 0)
                text.Append('\n');
            text.Append(' ').Append(name.PadRight(5));
        }
        return text.ToString();
    }

    public Task SetOption(string args)
    {
        string[] words = (args ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Command lines and paths are always UTF-8 (RFC 2640); OPTS UTF8 ON confirms it.
        if (words.Length == 2 && words[0].Equals("UTF8", StringComparison.OrdinalIgnoreCase) && words[1].Equals("ON", StringComparison.OrdinalIgnoreCase))
            return Reply(200, "UTF8 mode enabled.");
        return Reply(501, "Option not understood.");
    }

    /// <summary>
    /// SITE: runs a command of the SITE table under its own flags.
    /// </summary>
    public Task SetSite(string args)
    {
        string name = args ?? "";
        string rest = null;
        int space = name.IndexOf(' ');
        if (space >= 0)
        {
            rest = name.Substring(space + 1);
            name = name.Substring(0, space);
        }
        if (!CommandSet.Site.TryGetValue(name, out CommandHandler handler))
            return Reply(500, "Unknown SITE command '" + name + "'.");
        return Run(handler, name.ToUpperInvariant(), rest);
    }

    /// <summary>
    /// SITE PSWD: the server has no way to change a user's password.
    /// </summary>
    public Task ChangePassword(string args)
    {
        return Reply(502, "Password change is not supported.");
    }

    public Task UnknownCommand(string name)
    {
        return Reply(500, "'" + name + "': command not understood.");
    }

    #endregion

    #region TLS commands (RFC 4217)

    /// <summary>
    /// AUTH TLS: 234, then the control connection is negotiated as the TLS server.
    /// </summary>
    public async Task StartAuthorization(string args)
    {
        if (certificate == null)
        {
            await Reply(431, "TLS is not available.").ConfigureAwait(false);
            return;
        }
        if (control.IsSecured)
        {
            await Reply(503, "The control connection is already secured.").ConfigureAwait(false);
            return;
        }
        if (!string.Equals(args, "TLS", StringComparison.OrdinalIgnoreCase))
        {
            await Reply(504, "Only AUTH TLS is supported.").ConfigureAwait(false);
            return;
        }
        await Reply(234, "Using authentication type TLS.").ConfigureAwait(false);
        await control.Secure(certificate).ConfigureAwait(false);
    }

    public Task SetProtectionBufferSize(string args)
    {
        if (!control.IsSecured)
            return Reply(503, "PBSZ needs a secured control connection (AUTH).");
        // TLS protects a stream: the buffer size is always 0.
        bufferSizeSet = true;
        return Reply(200, "PBSZ=0");
    }

    /// <summary>
    /// PROT C (clear) or P (private: data connections are negotiated as the TLS server).
    /// </summary>
    public Task SetDataConnectionProtection(string name, string args)
    {
        if (!control.IsSecured)
            return Reply(503, "PROT needs a secured control connection (AUTH).");
        if (!bufferSizeSet)
            return Reply(503, "PBSZ first.");
        string level = (args ?? "").Trim().ToUpperInvariant();
        if (level == "C" || level == "P")
        {
            data.Protected = level == "P";
            return Reply(200, "Protection level set to " + level + ".");
        }
        if (level == "S" || level == "E")
            return Reply(536, "Protection level not supported.");
        return Reply(504, "Protection level not understood.");
    }

    #endregion

    #region transfer parameters

    public Task SetRepresentationType(string args)
    {
        string[] words = (args ?? "").ToUpperInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return Reply(501, "Syntax error in parameters or arguments.");
        if (words[0] == "A" && (words.Length == 1 || words[1] == "N"))
        {
            data.Representation = RepresentationType.Ascii;
            return Reply(200, "Type set to A.");
        }
        if (words[0] == "I" && words.Length == 1 || words[0] == "L" && words.Length == 2 && words[1] == "8")
        {
            data.Representation = RepresentationType.Image;
            return Reply(200, "Type set to I.");
        }
        return Reply(504, "Type not implemented.");
    }

    public Task SetTransferMode(string args)
    {
        if (string.Equals(args, "S", StringComparison.OrdinalIgnoreCase))
            return Reply(200, "Mode set to S.");
        return Reply(504, "Only stream mode is implemented.");
    }

    public Task SetStructure(string args)
    {
        if (string.Equals(args, "F", StringComparison.OrdinalIgnoreCase))
            return Reply(200, "Structure set to F.");
        return Reply(504, "Only file structure is implemented.");
    }

    public Task RestartTransfer(string args)
    {
        if (!long.TryParse(args, NumberStyles.None, CultureInfo.InvariantCulture, out long offset))
            return Reply(501, "Syntax error in parameters or arguments.");
        data.RestartOffset = offset;
        return Reply(350, "Restarting at " + offset.ToString(CultureInfo.InvariantCulture) + ". Send STOR or RETR.");
    }

    #endregion

    #region data connections

    /// <summary>
    /// PASV (227) and EPSV (229, RFC 2428): listens on the control connection's local address for one data connection,
    /// on a port of the module's data port range; 227 advertises the module's server address where one is set.
    /// </summary>
    public Task StartPassiveMode(string name, string args, bool extended)
    {
        IPAddress local = control.LocalEndPoint.Address;
        if (local.IsIPv4MappedToIPv6)
            local = local.MapToIPv4();
        string protocol = local.AddressFamily == AddressFamily.InterNetwork ? "1" : "2";
        if (extended && !string.IsNullOrEmpty(args))
        {
            if (args.Equals("ALL", StringComparison.OrdinalIgnoreCase))
                return Reply(200, "EPSV ALL command successful.");
            if (args != protocol)
                return Reply(522, "Network protocol not supported, use (" + protocol + ").");
        }
        if (!extended && local.AddressFamily != AddressFamily.InterNetwork)
            return Reply(425, "Use EPSV on an IPv6 connection.");

        DropPendingChannel();
        Socket listener = new Socket(local.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        if (!(dataPortRange ?? Rebex.Net.PortRange.Empty).TryBind(listener, local))
        {
            listener.Dispose();
            return Reply(550, "No free port available.");
        }
        listener.Listen(1);
        int port = ((IPEndPoint)listener.LocalEndPoint).Port;
        passiveListener = listener;
        data.Mode = DataMode.Passive;
        data.Endpoint = new DataEndpoint(local, port);
        data.PendingChannel = AcceptDataConnection(listener);

        if (extended)
            return Reply(229, "Entering Extended Passive Mode (|||" + port.ToString(CultureInfo.InvariantCulture) + "|).");
        byte[] address = (serverAddress ?? local).GetAddressBytes();
        return Reply(227, string.Format(CultureInfo.InvariantCulture, "Entering Passive Mode ({0},{1},{2},{3},{4},{5}).",
            address[0], address[1], address[2], address[3], port >> 8, port & 0xFF));
    }

    async Task<ChannelResult> AcceptDataConnection(Socket listener)
    {
        using (CancellationTokenSource wait = new CancellationTokenSource(TimeSpan.FromSeconds(DataConnectionTimeout)))
        {
            try
            {
                Socket socket = await listener.AcceptAsync(wait.Token).ConfigureAwait(false);
                return new Connection(socket, Log, idleTimeout);
            }
            catch (Exception ex)
            {
                Log.Debug("Passive data connection not made: " + ex.Message);
                return new FtpError(425, "Can't open data connection.");
            }
            finally
            {
                listener.Dispose();
            }
        }
    }

    void ClosePassiveListener()
    {
        Socket listener = Interlocked.Exchange(ref passiveListener, null);
        listener?.Dispose();
    }

    /// <summary>
    /// Drops the data connection of a PASV/EPSV that no transfer used: the listener is closed, and
    /// the connection, once accepted, too.
    /// </summary>
    void DropPendingChannel()
    {
        Task<ChannelResult> pending = data.PendingChannel;
        data.PendingChannel = null;
        ClosePassiveListener();
        pending?.ContinueWith(accepted => accepted.Result.Channel?.Dispose(), TaskScheduler.Default);
    }

    /// <summary>
    /// PORT (h1,h2,h3,h4,p1,p2) and EPRT (|proto|address|port|, RFC 2428): the client's address for
    /// the next data connections.
    /// </summary>
    public Task StartActiveMode(string name, string args, bool extended)
    {
        IPAddress address;
        int port;
        if (extended ? !ParseEprt(args, out address, out port) : !ParsePort(args, out address, out port))
            return Reply(501, "Syntax error in parameters or arguments.");
        DropPendingChannel();
        data.Mode = DataMode.Active;
        data.Endpoint = new DataEndpoint(address, port);
        return Reply(200, name + " command successful.");
    }

    static bool ParsePort(string args, out IPAddress address, out int port)
    {
        address = null;
        port = 0;
        string[] parts = (args ?? "").Split(',');
        if (parts.Length != 6)
            return false;
        byte[] values = new byte[6];
        for (int i = 0; i < 6; i++)
        {
            if (!byte.TryParse(parts[i].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out values[i]))
                return false;
        }
        address = new IPAddress(new[] { values[0], values[1], values[2], values[3] });
        port = values[4] << 8 | values[5];
        return port != 0;
    }

    static bool ParseEprt(string args, out IPAddress address, out int port)
    {
        address = null;
        port = 0;
        if (string.IsNullOrEmpty(args))
            return false;
        string[] parts = args.Split(args[0]);
        if (parts.Length != 5 || (parts[1] != "1" && parts[1] != "2"))
            return false;
        if (!IPAddress.TryParse(parts[2], out address)
            || (address.AddressFamily == AddressFamily.InterNetwork) != (parts[1] == "1"))
            return false;
        return int.TryParse(parts[3], NumberStyles.None, CultureInfo.InvariantCulture, out port) && port > 0 && port <= 0xFFFF;
    }

    /// <summary>
    /// The data connection of the next transfer: the one accepted after PASV/EPSV (each serves one
    /// transfer), or one made to the PORT/EPRT address.
    /// </summary>
    async Task<ChannelResult> OpenDataConnection()
    {
        if (data.Mode == DataMode.Passive)
        {
            Task<ChannelResult> pending = data.PendingChannel;
            data.PendingChannel = null;
            data.Mode = DataMode.Default;
            if (pending == null)
                return new FtpError(425, "Use PASV or PORT first.");
            return await pending.ConfigureAwait(false);
        }
        if (data.Mode == DataMode.Active)
        {
            IPEndPoint endPoint = data.Endpoint.EndPoint;
            Socket socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            using (CancellationTokenSource wait = new CancellationTokenSource(TimeSpan.FromSeconds(DataConnectionTimeout)))
            {
                try
                {
                    await socket.ConnectAsync(endPoint, wait.Token).ConfigureAwait(false);
                    return new Connection(socket, Log, idleTimeout);
                }
                catch (Exception ex)
                {
                    socket.Dispose();
                    Log.Debug("Active data connection to " + endPoint + " not made: " + ex.Message);
                    return new FtpError(425, "Can't open data connection.");
                }
            }
        }
        return new FtpError(425, "Use PASV or PORT first.");
    }

    /// <summary>
    /// Starts a transfer in the background: opens the data connection (150), runs the body on it and
    /// replies with its result; cleanup runs in any case (the file handle is closed).
    /// </summary>
    void StartTransfer(TransferOperation operation, string item, string opening, Func<Connection, Task<TransferResult>> body, Action cleanup)
    {
        aborted = false;
        Task<TransferResult> transfer = RunTransfer(opening, body, cleanup);
        data.Start(operation, transfer, item);
    }

    async Task<TransferResult> RunTransfer(string opening, Func<Connection, Task<TransferResult>> body, Action cleanup)
    {
        TransferResult result;
        try
        {
            ChannelResult channel = await OpenDataConnection().ConfigureAwait(false);
            if (channel.Error != null)
            {
                await Reply(channel.Error).ConfigureAwait(false);
                return new TransferResult(channel.Error.Code, channel.Error.Message, 0);
            }
            data.DataConnection = channel.Channel;
            try
            {
                await Reply(150, opening).ConfigureAwait(false);
                if (data.Protected)
                    await channel.Channel.Secure(certificate).ConfigureAwait(false);
                result = await body(channel.Channel).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                if (aborted || closing)
                    result = new TransferResult(426, "Connection closed; transfer aborted.", 0);
                else if (ex is NPA || ex is UnauthorizedAccessException)
                    result = new TransferResult(ToError(ex).Code, ToError(ex).Message, 0);
                else
                {
                    Log.Info("Transfer failed: " + ex.Message);
                    result = new TransferResult(426, "Connection closed; transfer aborted.", 0);
                }
            }
            finally
            {
                data.DataConnection = null;
                channel.Channel.Dispose();
            }
        }
        finally
        {
            data.RestartOffset = 0;
            cleanup?.Invoke();
        }
        if (!closing)
            await Reply(result.Code, result.Message).ConfigureAwait(false);
        return result;
    }

    /// <summary>
    /// Waits for the running transfer (aborting it first when asked) and clears its state.
    /// </summary>
    async Task EndTransfer(bool abort)
    {
        Task<TransferResult> transfer = data.Transfer;
        if (transfer == null)
            return;
        if (abort)
        {
            aborted = true;
            data.DataConnection?.Dispose();
            ClosePassiveListener();
        }
        try
        {
            await transfer.ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            Log.Debug("Transfer ended: " + ex.Message);
        }
        data.Reset();
    }

    /// <summary>
    /// ABOR (RFC 959 4.1.3): a running transfer is closed (426 for it), then 226.
    /// </summary>
    public async Task Abort()
    {
        if (data.Transfer != null && !data.Transfer.IsCompleted)
        {
            await EndTransfer(true).ConfigureAwait(false);
            await Reply(226, "ABOR command successful; transfer aborted.").ConfigureAwait(false);
            return;
        }
        await EndTransfer(false).ConfigureAwait(false);
        DropPendingChannel();
        data.Mode = DataMode.Default;
        await Reply(226, "ABOR command successful.").ConfigureAwait(false);
    }

    #endregion

    #region paths and directories

    string Resolve(string path)
    {
        if (string.IsNullOrEmpty(path))
            return currentDirectory;
        return fileSystem.XD(currentDirectory, path);
    }

    static string Quote(string path)
    {
        return "\"" + path.Replace("\"", "\"\"") + "\"";
    }

    public Task Pwd()
    {
        return Reply(257, Quote(currentDirectory) + " is the current directory.");
    }

    public Task Cwd(string args)
    {
        if (string.IsNullOrEmpty(args))
            return Reply(501, "Syntax error in parameters or arguments.");
        string path = Resolve(args);
        JPA item = fileSystem.MD(path);
        if (item == null || item.O != CPA.Directory)
            return Reply(550, "No such directory.");
        currentDirectory = path;
        return Reply(250, "Directory changed to " + Quote(path) + ".");
    }

    public Task Cdup()
    {
        return Cwd("..");
    }

    public Task Mkd(string args)
    {
        if (string.IsNullOrEmpty(args))
            return Reply(501, "Syntax error in parameters or arguments.");
        string path = Resolve(args);
        fileSystem.DD(path);
        return Reply(257, Quote(path) + " directory created.");
    }

    public Task Rmd(string args)
    {
        if (string.IsNullOrEmpty(args))
            return Reply(501, "Syntax error in parameters or arguments.");
        fileSystem.FD(Resolve(args));
        return Reply(250, "Directory removed.");
    }

    public Task Dele(string args)
    {
        if (string.IsNullOrEmpty(args))
            return Reply(501, "Syntax error in parameters or arguments.");
        fileSystem.AD(Resolve(args));
        return Reply(250, "File deleted.");
    }

    public Task SetSource(string args)
    {
        if (string.IsNullOrEmpty(args))
            return Reply(501, "Syntax error in parameters or arguments.");
        string path = Resolve(args);
        if (fileSystem.MD(path) == null)
        {
            renameFrom = null;
            return Reply(550, "No such file or directory.");
        }
        renameFrom = path;
        return Reply(350, "Ready for RNTO.");
    }

    public Task SetTarget(string args)
    {
        string source = renameFrom;
        renameFrom = null;
        if (source == null)
            return Reply(503, "Bad sequence of commands: RNFR first.");
        if (string.IsNullOrEmpty(args))
            return Reply(501, "Syntax error in parameters or arguments.");
        fileSystem.VD(source, Resolve(args));
        return Reply(250, "Renamed.");
    }

    public Task GetFileSize(string args)
    {
        JPA item = string.IsNullOrEmpty(args) ? null : fileSystem.MD(Resolve(args));
        if (item == null || item.O != CPA.File)
            return Reply(550, "No such file.");
        return Reply(213, item.J.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// MDTM path (RFC 3659 3) gives the time; MDTM time path (the common extension) and MFMT time path set it.
    /// Times are UTC, YYYYMMDDHHMMSS.
    /// </summary>
    public Task GetSetModifyTime(string args, bool set)
    {
        args = args ?? "";
        DateTime time = default;
        string path = args;
        int space = args.IndexOf(' ');
        bool hasTime = space > 0 && TryParseTime(args.Substring(0, space), out time);
        if (hasTime)
            path = args.Substring(space + 1);
        if (set && !hasTime || path.Length == 0)
            return Reply(501, "Syntax error in parameters or arguments.");
        path = Resolve(path);
        if (hasTime)
        {
            fileSystem.SD(path, new JPA(null, null, null, null, null, time, null));
            if (set)
                return Reply(213, "Modify=" + FormatTime(time) + "; " + path);
        }
        JPA item = fileSystem.MD(path);
        if (item == null || item.O != CPA.File)
            return Reply(550, "No such file.");
        return Reply(213, FormatTime(item.Z));
    }

    static bool TryParseTime(string text, out DateTime time)
    {
        return DateTime.TryParseExact(text, new[] { "yyyyMMddHHmmss", "yyyyMMddHHmmss.fff" }, CultureInfo.InvariantCulture,
            DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out time);
    }

    static string FormatTime(DateTime time)
    {
        return ToUtc(time).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
    }

    static DateTime ToUtc(DateTime time)
    {
        return time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : DateTime.SpecifyKind(time, DateTimeKind.Utc);
    }

    #endregion

    #region listings

    /// <summary>
    /// LIST, MLSD and NLST: the items of a directory (or the one file named) over a data connection.
    /// </summary>
    public Task ShowDirectory(string name, string args, ListFormat format)
    {
        string path = Resolve(ListPath(args, format));
        List<string> lines;
        JPA target = fileSystem.MD(path);
        if (target == null)
            return Reply(550, "No such file or directory.");
        if (target.O == CPA.Directory)
            lines = List(path).Select(item => FormatItem(item, format)).ToList();
        else if (format == ListFormat.Mlsd)
            return Reply(501, "Not a directory.");
        else
            lines = new List<string> { FormatItem(target, format) };

        byte[] bytes = Utf8.GetBytes(string.Concat(lines.Select(line => line + "\r\n")));
        StartTransfer(TransferOperation.List, path, "Opening data connection for the listing of " + path + ".", async channel =>
        {
            data.ItemCount = lines.Count;
            await channel.Write(bytes, 0, bytes.Length).ConfigureAwait(false);
            return new TransferResult(226, "Transfer complete.", bytes.Length);
        }, null);
        return Task.CompletedTask;
    }

    /// <summary>
    /// The path of a LIST or NLST, its leading options ("-la" as many clients send) left out.
    /// </summary>
    static string ListPath(string args, ListFormat format)
    {
        if (string.IsNullOrEmpty(args) || format == ListFormat.Mlsd)
            return args;
        string path = args.Trim();
        while (path.StartsWith("-", StringComparison.Ordinal))
        {
            int space = path.IndexOf(' ');
            path = space < 0 ? "" : path.Substring(space + 1).TrimStart();
        }
        return path;
    }

    List<JPA> List(string path)
    {
        List<JPA> items = new List<JPA>();
        BPA handle = fileSystem.O(path, "*");
        try
        {
            JPA item;
            while ((item = fileSystem.J(handle)) != null)
                items.Add(item);
        }
        finally
        {
            fileSystem.T(handle);
        }
        return items;
    }

    static string FormatItem(JPA item, ListFormat format)
    {
        switch (format)
        {
            case ListFormat.NameList:
                return item.T;
            case ListFormat.Mlsd:
                return FormatFacts(item) + " " + item.T;
            default:
                return FormatUnixLine(item, DateTime.Now);
        }
    }

    /// <summary>
    /// A unix "ls -l" line in the server's local time: the date with the time for the last six
    /// months, else with the year.
    /// </summary>
    static string FormatUnixLine(JPA item, DateTime now)
    {
        bool directory = item.O == CPA.Directory;
        bool readOnly = (item.C & TPA.I) != 0;
        string permissions = directory
            ? (readOnly ? "dr-xr-xr-x" : "drwxr-xr-x")
            : (readOnly ? "-r--r--r--" : "-rw-r--r--");
        DateTime time = (item.L & WPA.R) != 0 ? ToUtc(item.Z).ToLocalTime() : now;
        string date = time > now.AddMonths(-6) && time <= now.AddDays(1)
            ? time.ToString("MMM dd HH:mm", CultureInfo.InvariantCulture)
            : time.ToString("MMM dd  yyyy", CultureInfo.InvariantCulture);
        return string.Format(CultureInfo.InvariantCulture, "{0} 1 ftp ftp {1,13} {2} {3}",
            permissions, directory ? 0 : item.J, date, item.T);
    }

    /// <summary>
    /// RFC 3659 facts: type, size (files), modify (UTC) and perm.
    /// </summary>
    static string FormatFacts(JPA item)
    {
        bool directory = item.O == CPA.Directory;
        bool readOnly = (item.C & TPA.I) != 0;
        StringBuilder facts = new StringBuilder();
        facts.Append("type=").Append(directory ? "dir" : "file").Append(';');
        if (!directory)
            facts.Append("size=").Append(item.J.ToString(CultureInfo.InvariantCulture)).Append(';');
        if ((item.L & WPA.R) != 0)
            facts.Append("modify=").Append(FormatTime(item.Z)).Append(';');
        facts.Append("perm=").Append(directory ? (readOnly ? "el" : "elcmpdf") : (readOnly ? "r" : "rwadf")).Append(';');
        return facts.ToString();
    }

    /// <summary>
    /// MLST (RFC 3659 7): the facts of one item over the control connection.
    /// </summary>
    public Task Mlst(string args)
    {
        string path = Resolve(args);
        JPA item = fileSystem.MD(path);
        if (item == null)
            return Reply(550, "No such file or directory.");
        return Reply(250, "Listing " + path + "\n " + FormatFacts(item) + " " + path + "\nEnd");
    }

    /// <summary>
    /// STAT: the session's status, or (with a path) its listing over the control connection.
    /// </summary>
    public Task GetStatus(string name, string args)
    {
        if (!string.IsNullOrEmpty(args))
        {
            string path = Resolve(ListPath(args, ListFormat.Default));
            JPA target = fileSystem.MD(path);
            if (target == null)
                return Reply(550, "No such file or directory.");
            IEnumerable<JPA> items = target.O == CPA.Directory ? List(path) : new[] { target };
            return Reply(213, "Status of " + path + ":" + string.Concat(items.Select(item => "\n " + FormatUnixLine(item, DateTime.Now))) + "\nEnd of status.");
        }
        StringBuilder status = new StringBuilder("FTP server status:");
        status.Append("\n Connected to ").Append(control.RemoteEndPoint);
        status.Append("\n Logged in as ").Append(loggedOnUser);
        status.Append("\n TYPE: ").Append(data.Representation == RepresentationType.Ascii ? "ASCII" : "BINARY").Append(", STRUcture: File, MODE: Stream");
        Task<TransferResult> transfer = data.Transfer;
        if (transfer != null && !transfer.IsCompleted)
            status.Append("\n Transfer in progress: ").Append(data.Operation).Append(' ').Append(data.Item);
        else
            status.Append("\n No data connection");
        return Reply(211, status.Append("\nEnd of status.").ToString());
    }

    #endregion

    #region file transfers

    /// <summary>
    /// RETR: sends a file from the REST offset; in ASCII type each LF goes as CRLF.
    /// </summary>
    public Task DownloadFile(string args)
    {
        if (string.IsNullOrEmpty(args))
            return Reply(501, "Syntax error in parameters or arguments.");
        string path = Resolve(args);
        // REST holds for the next transfer command only, whether it fails or not (RFC 959 4.1.3).
        long offset = data.RestartOffset;
        data.RestartOffset = 0;
        BPA handle = fileSystem.C(path, StorageMode.Open, HPA.I);
        try
        {
            if (offset > 0)
                fileSystem.Z(handle, StorageSeekOrigin.Begin, offset);
        }
        catch
        {
            fileSystem.T(handle);
            throw;
        }
        bool ascii = data.Representation == RepresentationType.Ascii;
        StartTransfer(TransferOperation.Download, path, Opening(ascii, path), async channel =>
        {
            byte[] buffer = new byte[BufferSize];
            byte[] converted = ascii ? new byte[BufferSize * 2] : null;
            byte last = 0;
            long total = 0;
            int read;
            while ((read = fileSystem.Q(handle, buffer, 0, buffer.Length)) > 0)
            {
                if (ascii)
                {
                    int length = 0;
                    for (int i = 0; i < read; i++)
                    {
                        if (buffer[i] == '\n' && last != '\r')
                            converted[length++] = (byte)'\r';
                        converted[length++] = last = buffer[i];
                    }
                    await channel.Write(converted, 0, length).ConfigureAwait(false);
                }
                else
                {
                    await channel.Write(buffer, 0, read).ConfigureAwait(false);
                }
                total += read;
            }
            return new TransferResult(226, "Transfer complete.", total);
        }, () => fileSystem.T(handle));
        return Task.CompletedTask;
    }

    /// <summary>
    /// STOR (a new file, or written from the REST offset) and APPE (added at the end); in ASCII type
    /// CRLF is stored as LF.
    /// </summary>
    public Task UploadFile(string name, string args, bool append)
    {
        if (string.IsNullOrEmpty(args))
            return Reply(501, "Syntax error in parameters or arguments.");
        string path = Resolve(args);
        long offset = data.RestartOffset;
        data.RestartOffset = 0;
        BPA handle = fileSystem.C(path, append || offset > 0 ? StorageMode.OpenOrCreate : StorageMode.Create, HPA.D);
        try
        {
            if (append)
                fileSystem.Z(handle, StorageSeekOrigin.End, 0);
            else if (offset > 0)
                fileSystem.Z(handle, StorageSeekOrigin.Begin, offset);
        }
        catch
        {
            fileSystem.T(handle);
            throw;
        }
        bool ascii = data.Representation == RepresentationType.Ascii;
        StartTransfer(TransferOperation.Upload, path, Opening(ascii, path), async channel =>
        {
            byte[] buffer = new byte[BufferSize];
            bool pendingCr = false;
            long total = 0;
            int read;
            while ((read = await channel.Read(new ArraySegment<byte>(buffer)).ConfigureAwait(false)) > 0)
            {
                total += read;
                if (!ascii)
                {
                    fileSystem.N(handle, buffer, 0, read);
                    continue;
                }
                // CR LF becomes LF; a CR at the end of a block waits for the next byte.
                MemoryStream stored = new MemoryStream(read + 1);
                for (int i = 0; i < read; i++)
                {
                    byte b = buffer[i];
                    if (pendingCr && b != '\n')
                        stored.WriteByte((byte)'\r');
                    pendingCr = b == '\r';
                    if (!pendingCr)
                        stored.WriteByte(b);
                }
                fileSystem.N(handle, stored.GetBuffer(), 0, (int)stored.Length);
            }
            if (pendingCr)
                fileSystem.N(handle, new[] { (byte)'\r' }, 0, 1);
            return new TransferResult(226, "Transfer complete.", total);
        }, () => fileSystem.T(handle));
        return Task.CompletedTask;
    }

    static string Opening(bool ascii, string path)
    {
        return "Opening " + (ascii ? "ASCII" : "BINARY") + " mode data connection for " + path + ".";
    }

    #endregion
}
