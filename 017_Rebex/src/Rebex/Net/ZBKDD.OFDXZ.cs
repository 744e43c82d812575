namespace Rebex.Net {
    using idwzl;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Rebex;
    using Rebex.TerminalEmulation;
    
    
    /// <summary>
    /// Represents a Telnet client.
    /// </summary>
    public class Telnet : Rebex.TerminalEmulation.IShellChannelFactory, idwzl.jkmpo, ILogWriterProvider {
        private enum AsyncMethod {
            StartScripting,
            StartVirtualTerminal,
        }
        
        /// <summary>
        /// Default port used for Telnet connection (23).
        /// </summary>
        public const int DefaultPort = 23;
        
        /// <summary>
        /// Protocol name.
        /// </summary>
        internal const string ProtocolName = "Telnet";
        
        private readonly string hostName;
        
        private readonly int port;
        
        private readonly SslMode security;
        
        private Rebex.ComponentLogger logger;
        
        private ISocketFactory socketFactory;
        
        private TelnetSettings settings;
        
        /// <summary>
        /// The default is 60000 ms. The Timeout setter keeps this at -1 or at least 1000.
        /// </summary>
        private int timeout = 60000;
        
        private idwzl.usfxh pendingResult;
        
        private readonly object syncRoot = new object();
        
        private bool isBusy;
        
        private System.Threading.SynchronizationContext dispatcher;
        
        private static System.Func<string, System.Exception> abortedExceptionFactory;
        
        private const int DefaultColumns = 80;
        
        private const int DefaultRows = 25;
        
        private System.EventHandler<SslCertificateValidationEventArgs> validatingCertificate;
        
        /// <summary>
        /// Gets logger instance for internal purposes.
        /// </summary>
        internal Rebex.ComponentLogger Logger {
            get {
                return this.logger;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Telnet"/> class.
        /// </summary>
        /// <param name="serverName">Name of the server (see <see cref="P:Rebex.Net.Telnet.HostName"/>).</param>
        public Telnet(string serverName) : 
                this(serverName, Telnet.DefaultPort, SslMode.None) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Telnet"/> class.
        /// </summary>
        /// <param name="serverName">Name of the server (see <see cref="P:Rebex.Net.Telnet.HostName"/>).</param>
        /// <param name="serverPort">The port (see <see cref="P:Rebex.Net.Telnet.Port"/>).</param>
        public Telnet(string serverName, int serverPort) : 
                this(serverName, serverPort, SslMode.None) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Telnet"/> class.
        /// </summary>
        /// <param name="serverName">Name of the server (see <see cref="P:Rebex.Net.Telnet.HostName"/>).</param>
        /// <param name="security">Security (SSL/TLS) mode (see <see cref="T:Rebex.Net.SslMode"/>).</param>
        public Telnet(string serverName, SslMode security) : 
                this(serverName, Telnet.DefaultPort, security) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Telnet"/> class.
        /// </summary>
        /// <param name="serverName">Name of the server (see <see cref="P:Rebex.Net.Telnet.HostName"/>).</param>
        /// <param name="serverPort">The port (see <see cref="P:Rebex.Net.Telnet.Port"/>).</param>
        /// <param name="security">Security (SSL/TLS) mode (see <see cref="T:Rebex.Net.SslMode"/>).</param>
        public Telnet(string serverName, int serverPort, SslMode security) {
            // This call runs before any argument check, so it runs even when construction then
            // throws: the process-wide set-up of the text encodings (a terminal's encoding may be a
            // legacy code page, served once the code-pages provider is registered).
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            if ((serverName == null)) {
                throw new System.ArgumentNullException("serverName", "Hostname cannot be null.");
            }
            // The name is trimmed before the checks, so "  host " is stored as "host" and an
            // all-blank name fails the empty check.
            serverName = serverName.Trim();
            if ((serverName.Length == 0)) {
                throw new System.ArgumentException("Hostname cannot be empty.", "serverName");
            }
            if ((System.Uri.CheckHostName(serverName) == System.UriHostNameType.Unknown)) {
                throw new System.ArgumentException("Hostname is invalid.", "serverName");
            }
            // Only ports 1 to 65535 are accepted; 0 is rejected.
            if (((serverPort < 1) 
                        || (serverPort > 65535))) {
                throw new System.ArgumentOutOfRangeException("serverPort", serverPort, "Port is out of range of valid values.");
            }
            SslMode mode = security;
            // This switch only validates. It rejects any integer cast to SslMode that is not one
            // of the three defined modes.
            switch (mode) {
                case SslMode.None:
                    break;
                case SslMode.Implicit:
                    break;
                case SslMode.Explicit:
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("security", security, "Invalid enum value.");
            }
            this.hostName = serverName;
            this.port = serverPort;
            this.security = security;
            this.settings = new TelnetSettings();
            // The logger is created after all validation, with the shared default log writer. The
            // LogWriter property can replace that writer afterwards.
            this.logger = new Rebex.ComponentLogger(typeof(Telnet), default(int?), null);
        }
        
        /// <summary>
        /// Invoked when SSL/TLS session wants to validate server certificate (SSL/TLS connection only).
        /// </summary>
        public event System.EventHandler<SslCertificateValidationEventArgs> ValidatingCertificate {
            add {
                // This is a lock-free add. Combine builds a new delegate, and CompareExchange
                // publishes it only if no other thread changed the field meanwhile. Otherwise the
                // loop retries with the fresh value, so a concurrent add or remove is never lost.
                System.EventHandler<SslCertificateValidationEventArgs> current = this.validatingCertificate;
                System.EventHandler<SslCertificateValidationEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<SslCertificateValidationEventArgs> updated = ((System.EventHandler<SslCertificateValidationEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.validatingCertificate, updated, expected);
                }
                while ((current != expected));
            }
            remove {
                // This is the lock-free remove, mirroring add. The loop repeats until the exchange
                // sees the same delegate it started from.
                System.EventHandler<SslCertificateValidationEventArgs> current = this.validatingCertificate;
                System.EventHandler<SslCertificateValidationEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<SslCertificateValidationEventArgs> updated = ((System.EventHandler<SslCertificateValidationEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.validatingCertificate, updated, expected);
                }
                while ((current != expected));
            }
        }
        
        /// <summary>
        /// Gets the server name (for example: "my-server", "my-server.my-domain.com", "10.0.0.2").
        /// This value is specified in the constructor (see <see cref="M:Rebex.Net.Telnet.#ctor(System.String)"/>).
        /// </summary>
        public string HostName {
            get {
                return this.hostName;
            }
        }
        
        /// <summary>
        /// Gets the server port for this connection.
        /// This value is specified in the constructor (see <see cref="M:Rebex.Net.Telnet.#ctor(System.String)"/>).
        /// </summary>
        public int Port {
            get {
                return this.port;
            }
        }
        
        /// <summary>
        /// Gets or sets log writer.
        /// </summary>
        public Rebex.ILogWriter LogWriter {
            get {
                return this.logger.Logger;
            }
            set {
                this.logger.Logger = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the proxy server used for this connection.
        /// </summary>
        public Rebex.Net.Proxy Proxy {
            get {
                bool lockTaken = false;
                Rebex.Net.Proxy result;
                try {
                    System.Threading.Monitor.Enter(this.syncRoot, ref lockTaken);
                    // The first read lazily creates a Proxy, so the getter never returns null
                    // while no factory is set. If a non-Proxy factory was set through
                    // SetSocketFactory, the "as" cast makes this getter return null instead.
                    if ((this.socketFactory == null)) {
                        this.socketFactory = new Rebex.Net.Proxy();
                    }
                    result = (this.socketFactory as Rebex.Net.Proxy);
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this.syncRoot);
                    }
                }
                return result;
            }
            set {
                // Unlike SetSocketFactory, this setter rejects null. A null factory can only come
                // from SetSocketFactory, after which the next Proxy read creates a fresh Proxy.
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this.syncRoot, ref lockTaken);
                    this.socketFactory = value;
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this.syncRoot);
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets the socket factory used to create underlying socket.
        /// </summary>
        /// <param name="factory">Socket factory instance.</param>
        public void SetSocketFactory(ISocketFactory factory) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this.syncRoot, ref lockTaken);
                // Null is accepted here. Whatever is stored is read by the next StartShell or
                // CreateShellChannel call; already created channels are unaffected.
                this.socketFactory = factory;
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this.syncRoot);
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the amount of time that will elapse before the operation is aborted (in milliseconds, or -1 for infinite)
        /// </summary>
        public int Timeout {
            get {
                // A stored int.MaxValue reads back as -1, so assigning 2147483647 is reported as
                // infinite.
                if ((this.timeout == 2147483647)) {
                    return -1;
                }
                else {
                    return this.timeout;
                }
            }
            set {
                // Values below -1 are rejected. 0 and -1 both store -1 (infinite), and 1 to 999
                // are raised to 1000, so setting 250 reads back as 1000.
                if ((value < -1)) {
                    throw new System.ArgumentOutOfRangeException("value", value, "Timeout is out of range of valid values.");
                }
                else {
                    if ((value < 1)) {
                        this.timeout = -1;
                    }
                    else {
                        if ((value < 1000)) {
                            this.timeout = 1000;
                        }
                        else {
                            this.timeout = value;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets Telnet settings.
        /// </summary>
        public Rebex.Net.TelnetSettings Settings {
            // Replacing the object affects only channels created afterwards; the setter rejects
            // null.
            get {
                return this.settings;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value", "Value cannot be null.");
                }
                this.settings = value;
            }
        }
        
        /// <summary>
        /// This reports whether any handler is attached. It is read from the field directly, so it
        /// reflects the moment of the call.
        /// </summary>
        bool idwzl.jkmpo.ltetb {
            get {
                return (this.validatingCertificate != null);
            }
        }
        
        SslSettings idwzl.jkmpo.ixyxc {
            get {
                return this.Settings;
            }
        }
        
        /// <summary>
        /// The handler list is copied to a local first. A concurrent remove then cannot null the
        /// field between the check and the invoke.
        /// </summary>
        private void OnValidatingCertificate(SslCertificateValidationEventArgs e) {
            System.EventHandler<SslCertificateValidationEventArgs> eventHandler = this.validatingCertificate;
            if ((eventHandler != null)) {
                eventHandler(this, e);
            }
        }
        
        /// <summary>
        /// When nobody subscribed, nothing is dispatched at all. Otherwise the handlers run through
        /// the dispatcher captured by a pending asynchronous call, or inline when there is none.
        /// </summary>
        void idwzl.jkmpo.jgiyq(SslCertificateValidationEventArgs e) {
            if (this.validatingCertificate != null) {
                this.Dispatch<SslCertificateValidationEventArgs>(this.OnValidatingCertificate, e);
            }
        }
        
        /// <summary>
        /// The arguments array must hold options, columns and rows in that order, exactly as the
        /// Begin methods build it. The columns and rows must be boxed int, or the unboxing casts
        /// throw InvalidCastException.
        /// </summary>
        private static object InvokeAsyncMethod(object instance, System.Enum method, object[] arguments) {
            Telnet client = ((Telnet)(instance));
            switch (((AsyncMethod)(method))) {
                case AsyncMethod.StartScripting:
                    return client.StartScriptingCore(((TerminalOptions)(arguments[0])), ((int)(arguments[1])), ((int)(arguments[2])));
                case AsyncMethod.StartVirtualTerminal:
                    return client.StartVirtualTerminalCore(((TerminalOptions)(arguments[0])), ((int)(arguments[1])), ((int)(arguments[2])));
            }
            throw new System.InvalidOperationException("Invalid asynchronous method.");
        }
        
        /// <summary>
        /// With a null client, no busy state or dispatcher is tracked, and the work is invoked
        /// without an instance.
        /// </summary>
        private static System.IAsyncResult BeginAsync(bool synchronous, Telnet client, AsyncMethod method, System.AsyncCallback callback, object state, params object[] arguments) {
            if ((client != null)) {
                return client.BeginAsyncCore(synchronous, method, callback, state, arguments);
            }
            else {
                idwzl.usfxh asyncResult = new idwzl.usfxh(synchronous, new idwzl.usfxh.wnraw(Telnet.InvokeAsyncMethod), null, method, null, callback, state, arguments);
                asyncResult.mdyla();
                return asyncResult;
            }
        }
        
        private System.IAsyncResult BeginAsyncCore(bool synchronous, AsyncMethod method, System.AsyncCallback callback, object state, params object[] arguments) {
            bool lockTaken = false;
            object lockObject = default(object);
            try {
                System.Threading.Monitor.Enter(lockObject = this.syncRoot, ref lockTaken);
                // Only one asynchronous operation may run per instance. The check and the claim
                // happen under the same lock, so two concurrent Begin calls cannot both pass.
                if ((this.isBusy 
                            || (this.pendingResult != null))) {
                    throw new TelnetException("Another operation is pending.");
                }
                try {
                    idwzl.usfxh asyncResult = new idwzl.usfxh(synchronous, new idwzl.usfxh.wnraw(Telnet.InvokeAsyncMethod), this, method, null, callback, state, arguments);
                    this.isBusy = true;
                    this.pendingResult = asyncResult;
                    // The dispatcher is captured before the operation starts, so callbacks raised
                    // while it runs, such as certificate validation, go through it.
                    this.dispatcher = System.Threading.SynchronizationContext.Current;
                    asyncResult.mdyla();
                    return asyncResult;
                }
                catch {
                    // If creating or starting the result throws, the captured dispatcher is
                    // dropped before the exception propagates.
                    this.dispatcher = null;
                    throw;
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(lockObject);
                }
            }
        }
        
        private static void EndAsyncStaticCallback(System.IAsyncResult asyncResult) {
            Telnet.EndAsync(asyncResult, null, null, ((AsyncMethod)(asyncResult.AsyncState)));
        }
        
        private static object EndAsyncCore(System.IAsyncResult asyncResult, Telnet client, string methodName, out System.Exception error, params System.Enum[] methods) {
            // The result is resolved and checked against the client and expected method first.
            // Only then is the busy state released.
            idwzl.usfxh result = idwzl.usfxh.ddduj(asyncResult, client, methodName, methods);
            if ((client != null)) {
                bool lockTaken = false;
                object lockObject = default(object);
                try {
                    System.Threading.Monitor.Enter(lockObject = client.syncRoot, ref lockTaken);
                    // The busy state is cleared even when the operation failed, so a new Begin
                    // call is allowed after every End call.
                    client.pendingResult = null;
                    client.isBusy = false;
                    client.dispatcher = null;
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(lockObject);
                    }
                }
            }
            // Any exception from the operation is handed back rather than thrown here; EndAsync
            // decides how to wrap it.
            error = result.vnzpa;
            return result.kwpcy;
        }
        
        private static object EndAsync(System.IAsyncResult asyncResult, Telnet client, string methodName, params System.Enum[] methods) {
            System.Exception error;
            object value = Telnet.EndAsyncCore(asyncResult, client, methodName, out error, methods);
            // Callers always receive a TelnetException. An inner TelnetException keeps its message
            // and Status, and any other error is wrapped with status AsyncError.
            if ((error != null)) {
                TelnetException telnetError = (error as TelnetException);
                if ((telnetError != null)) {
                    throw new TelnetException(telnetError.Message, telnetError, telnetError.Status);
                }
                throw new TelnetException("Asynchronous call exception.", error, Rebex.Net.NetworkSessionExceptionStatus.AsyncError);
            }
            return value;
        }
        
        private void Dispatch<T>(System.Action<T> action, T argument) {
            // The dispatcher is non-null only between BeginAsyncCore and EndAsyncCore. Outside
            // that window, actions run synchronously on the calling thread.
            if ((this.dispatcher == null)) {
                action(argument);
            }
            else {
                this.dispatcher.Send(state => action(argument), null);
            }
        }
        
        /// <summary>
        /// Starts an interactive shell and returns a <see cref="T:Rebex.TerminalEmulation.Shell"/> instance.
        /// </summary>
        /// <returns>
        /// New <see cref="T:Rebex.TerminalEmulation.Shell"/> instance.
        /// </returns>
        public Shell StartShell() {
            // The socket factory is read here without taking syncRoot, unlike CreateShellChannel.
            // The TLS parameters are built from the settings current at this call.
            return new idwzl.hnjdo(this.socketFactory, this, this.security, this.CreateTlsParameters());
        }
        
        /// <summary>
        /// Starts an interactive shell for scripting purposes and returns a <see cref="T:Rebex.TerminalEmulation.Scripting"/> instance.
        /// </summary>
        /// <returns>
        /// Underlying <see cref="T:Rebex.TerminalEmulation.Scripting"/> instance.
        /// </returns>
        /// <remarks>
        /// This method starts an interactive shell for scripting purposes
        /// with width set to 80 columns and height set to 25 rows and returns
        /// a <see cref="T:Rebex.TerminalEmulation.Scripting"/> instance. Note that <see cref="M:Rebex.TerminalEmulation.Scripting.Close"/> method
        /// or <see cref="P:Rebex.TerminalEmulation.Scripting.Channel"/> property must be used to dispose
        /// the instance when it is no longer used.
        /// 
        /// <para>Note that this method should be used only when scripting over <see cref="T:Rebex.Net.Telnet"/>
        /// connection is necessary (for example when prompt recognition is needed).
        /// For code written in other scripting languages like VBSCript, there is
        /// no advantage of using this method instead of creating instance of <see cref="T:Rebex.TerminalEmulation.Shell"/>
        /// via <see cref="M:Rebex.Net.Telnet.StartShell"/>.</para>
        ///
        /// <para>
        /// Related methods: <see cref="M:Rebex.Net.Telnet.StartVirtualTerminal"/>.
        /// </para>
        /// 
        /// </remarks>
        /// <example>
        /// <code source="Examples.Cs/TelnetExamples.cs" region="StartScripting" lang="C#" title="Telnet" />
        /// <code source="Examples.VBNet/TelnetExamples.vb" region="StartScripting" lang="VB.NET" title="Telnet" />
        /// </example>
        [idwzl.psyet]
        public Scripting StartScripting() {
            // With no options, the terminal is 80 columns by 25 rows.
            return this.StartScripting(null, 80, 25);
        }
        
        /// <of copyFrom="M:Rebex.Net.Telnet.StartScripting(Rebex.TerminalEmulation.TerminalOptions,System.Int32,System.Int32)">
        /// </of>
        [idwzl.psyet]
        public Scripting StartScripting(TerminalOptions options) {
            int columns;
            if ((options != null)) {
                // A Columns value set on the options wins over the default 80, and Rows likewise
                // over 25. For example, Columns 132 with Rows unset gives 132 by 25.
                System.Nullable<int> optionColumns = options.Columns;
                columns = ((optionColumns != null) ? optionColumns.GetValueOrDefault() : DefaultColumns);
            }
            else {
                columns = DefaultColumns;
            }
            return this.StartScripting(options, columns, ((options != null) ? options.Rows : null).GetValueOrDefault(DefaultRows));
        }
        
        /// <summary>
        /// Starts an interactive shell for scripting purposes and returns a <see cref="T:Rebex.TerminalEmulation.Scripting"/> instance.
        /// </summary>
        /// <param name="options">Options for the virtual Telnet terminal (can be null, default options are used in such case). <see cref="T:Rebex.TerminalEmulation.TerminalDimensions"/> and <see cref="T:Rebex.TerminalEmulation.WindowsTerminalEmulationOptions"/> are ignored in this context.</param>
        /// <param name="columns">Number of columns (width) for the created terminal.</param>
        /// <param name="rows">Number of rows (height) for the created terminal.</param>
        /// <remarks>
        /// This method starts an interactive shell for scripting purposes
        /// with specified dimensions and returns a <see cref="T:Rebex.TerminalEmulation.Scripting"/> instance.  Note that <see cref="M:Rebex.TerminalEmulation.Scripting.Close"/> method
        /// or <see cref="P:Rebex.TerminalEmulation.Scripting.Channel"/> property must be used to dispose
        /// the instance when it is no longer used.
        /// 
        /// <para>Note that this method should be used only when scripting over <see cref="T:Rebex.Net.Telnet"/>
        /// connection is necessary (for example when prompt recognition is needed).
        /// For code written in other scripting languages like VBSCript, there is
        /// no advantage of using this method instead of creating instance of <see cref="T:Rebex.TerminalEmulation.Shell"/>
        /// via <see cref="M:Rebex.Net.Telnet.StartShell"/>.</para>
        ///
        /// <para>
        /// Related methods: <see cref="M:Rebex.Net.Telnet.StartVirtualTerminal"/>.
        /// </para>
        /// 
        /// </remarks>
        [idwzl.psyet]
        public Scripting StartScripting(TerminalOptions options, int columns, int rows) {
            return this.StartScriptingCore(options, columns, rows);
        }
        
        private Scripting StartScriptingCore(TerminalOptions options, int columns, int rows) {
            // A scripting session is a virtual terminal underneath, so it follows the same binding
            // and cleanup rules.
            ITerminal terminal = this.StartVirtualTerminal(options, columns, rows);
            return terminal.Scripting;
        }
        
        /// <summary>
        /// Starts an interactive shell for scripting purposes and returns a <see cref="T:Rebex.TerminalEmulation.VirtualTerminal"/> instance.
        /// </summary>
        /// <returns>
        /// Underlying <see cref="T:Rebex.TerminalEmulation.VirtualTerminal"/> instance.
        /// </returns>
        /// <remarks>
        /// This method starts an interactive shell for scripting purposes
        /// with width set to 80 columns and height set to 25 rows and returns
        /// a <see cref="T:Rebex.TerminalEmulation.VirtualTerminal"/> instance. Note that the returned instance
        /// must be closed or disposed when it is not used anymore.
        ///
        /// <para>Note that this method should be used only when scripting over <see cref="T:Rebex.Net.Telnet"/>
        /// connection is necessary (for example when prompt recognition or screen capture is needed).
        /// For code written in other scripting languages like VBSCript, there is
        /// no advantage of using this method instead of creating instance of <see cref="T:Rebex.TerminalEmulation.Shell"/>
        /// via <see cref="M:Rebex.Net.Telnet.StartShell"/>.</para>
        ///
        /// <para>
        /// Related methods: <see cref="M:Rebex.Net.Telnet.StartScripting"/>.
        /// </para>
        ///
        /// </remarks>
        /// <example>
        /// <para>
        /// In the following example, the terminal is created and used for scripting:
        /// </para>
        /// <code source="Examples.Cs/TelnetExamples.cs" region="StartVirtualTerminal" lang="C#" title="Telnet" />
        /// <code source="Examples.VBNet/TelnetExamples.vb" region="StartVirtualTerminal" lang="VB.NET" title="Telnet" />
        /// <para>
        /// In the following example, a single command is executed and the screen content is printed:
        /// </para>
        /// <code source="Examples.Cs/TelnetExamples.cs" region="VirtualTerminalScreenCapture" lang="C#" title="Telnet" />
        /// <code source="Examples.VBNet/TelnetExamples.vb" region="VirtualTerminalScreenCapture" lang="VB.NET" title="Telnet" />
        /// </example>
        [idwzl.psyet]
        public VirtualTerminal StartVirtualTerminal() {
            return this.StartVirtualTerminal(null, 80, 25);
        }
        
        /// <of copyFrom="M:Rebex.Net.Telnet.StartVirtualTerminal(Rebex.TerminalEmulation.TerminalOptions,System.Int32,System.Int32)">
        /// </of>
        [idwzl.psyet]
        public VirtualTerminal StartVirtualTerminal(TerminalOptions options) {
            int columns;
            if ((options != null)) {
                System.Nullable<int> optionColumns = options.Columns;
                columns = ((optionColumns != null) ? optionColumns.GetValueOrDefault() : DefaultColumns);
            }
            else {
                columns = DefaultColumns;
            }
            return this.StartVirtualTerminal(options, columns, ((options != null) ? options.Rows : null).GetValueOrDefault(DefaultRows));
        }
        
        /// <summary>
        /// Starts an interactive shell for scripting purposes and returns a <see cref="T:Rebex.TerminalEmulation.VirtualTerminal"/> instance.
        /// </summary>
        /// <param name="options">Options for the virtual Telnet terminal (can be null, default options are used in such case). <see cref="T:Rebex.TerminalEmulation.TerminalDimensions"/> are ignored in this context.</param>
        /// <param name="columns">Number of columns (width) for the created terminal.</param>
        /// <param name="rows">Number of rows (height) for the created terminal.</param>
        /// <remarks>
        /// This method starts an interactive shell for scripting purposes
        /// with specified dimensions and returns a <see cref="T:Rebex.TerminalEmulation.VirtualTerminal"/> instance. Note that the returned instance
        /// must be closed or disposed when it is not used anymore.
        ///
        /// <para>Note that this method should be used only when scripting over <see cref="T:Rebex.Net.Telnet"/>
        /// connection is necessary (for example when prompt recognition or screen capture is needed).
        /// For code written in other scripting languages like VBSCript, there is
        /// no advantage of using this method instead of creating instance of <see cref="T:Rebex.TerminalEmulation.Shell"/>
        /// via <see cref="M:Rebex.Net.Telnet.StartShell"/>.</para>
        ///
        /// <para>
        /// Related methods: <see cref="M:Rebex.Net.Telnet.StartScripting"/>.
        /// </para>
        ///
        /// </remarks>
        [idwzl.psyet]
        public VirtualTerminal StartVirtualTerminal(TerminalOptions options, int columns, int rows) {
            return this.StartVirtualTerminalCore(options, columns, rows);
        }
        
        private VirtualTerminal StartVirtualTerminalCore(TerminalOptions options, int columns, int rows) {
            // Options are cloned so that overwriting Columns and Rows below never changes the
            // caller's object.
            VirtualTerminal terminal = new VirtualTerminal(columns, rows);
            if ((options != null)) {
                terminal.Options = options.Clone();
            }
            // The explicit columns and rows always override any dimensions carried in the options.
            terminal.Options.Columns = columns;
            terminal.Options.Rows = rows;
            bool success = false;
            try {
                // If Bind throws, the finally block disposes the terminal, so a failed connect
                // leaks no terminal. On success, ownership passes to the caller.
                terminal.Bind(this);
                success = true;
                return terminal;
            }
            finally {
                if ((success == false)) {
                    terminal.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Creates new <see cref="T:Rebex.TerminalEmulation.ShellChannel"/> for the Telnet protocol.
        /// </summary>
        /// <param name="options">Options for the virtual Telnet terminal (can be null). <see cref="T:Rebex.TerminalEmulation.TerminalDimensions"/> are ignored in this context.</param>
        /// <param name="columns">Number of columns (width).</param>
        /// <param name="rows">Number of rows (height).</param>
        /// <returns>
        /// New instance of <see cref="T:Rebex.TerminalEmulation.ShellChannel"/>.
        /// </returns>
        ShellChannel Rebex.TerminalEmulation.IShellChannelFactory.CreateShellChannel(TerminalOptions options, int columns, int rows) {
            bool lockTaken = false;
            ShellChannel result;
            object lockObject = default(object);
            try {
                // The lock gives a consistent snapshot of the socket factory against concurrent
                // Proxy and SetSocketFactory calls.
                System.Threading.Monitor.Enter(lockObject = this.syncRoot, ref lockTaken);
                result = new TelnetShellChannel(this.socketFactory, this, this.security, this.CreateTlsParameters(), options, columns, rows, Rebex.TerminalEmulation.ShellChannelOptions.Shell | Rebex.TerminalEmulation.ShellChannelOptions.Terminal);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(lockObject);
                }
            }
            return result;
        }
        
        private TlsParameters CreateTlsParameters() {
            // Without SSL no TLS parameters exist, and null is passed on to the shell channel.
            if ((this.security == SslMode.None)) {
                return null;
            }
            TelnetSettings telnetSettings = this.settings;
            Telnet client = this;
            string serverName = this.HostName;
            // The factory delegate is cached lazily in a static field. Two threads may both assign
            // it, but either delegate builds the same kind of exception.
            if ((Telnet.abortedExceptionFactory == null)) {
                Telnet.abortedExceptionFactory = CreateAbortedException;
            }
            // The current settings object is used, so replacing Settings after this call does not
            // affect the created channel.
            return telnetSettings.zrzci(null, client, serverName, Telnet.abortedExceptionFactory);
        }
        
        private static System.Exception CreateAbortedException(string message) {
            // Abort errors raised during TLS setup surface as TelnetException with status
            // UnclassifiableError.
            return new TelnetException(message, Rebex.Net.NetworkSessionExceptionStatus.UnclassifiableError);
        }
        
        private void EndAsyncCallback(System.IAsyncResult asyncResult) {
            Telnet.EndAsync(asyncResult, this, null, ((AsyncMethod)(asyncResult.AsyncState)));
        }
        
        /// <of copyFrom="M:Rebex.Net.Telnet.BeginStartScripting(Rebex.TerminalEmulation.TerminalOptions,System.Int32,System.Int32,System.AsyncCallback,System.Object)">
        /// </of>
        public System.IAsyncResult BeginStartScripting(System.AsyncCallback callback, object state) {
            // The default dimensions match the synchronous overloads, 80 columns by 25 rows.
            return this.BeginStartScripting(null, 80, 25, callback, state);
        }
        
        /// <of copyFrom="M:Rebex.Net.Telnet.BeginStartScripting(Rebex.TerminalEmulation.TerminalOptions,System.Int32,System.Int32,System.AsyncCallback,System.Object)">
        /// </of>
        public System.IAsyncResult BeginStartScripting(TerminalOptions options, System.AsyncCallback callback, object state) {
            // Columns and rows are resolved from options before starting, using the same rules as
            // StartScripting(options).
            int columns;
            if ((options != null)) {
                System.Nullable<int> optionColumns = options.Columns;
                columns = ((optionColumns != null) ? optionColumns.GetValueOrDefault() : DefaultColumns);
            }
            else {
                columns = DefaultColumns;
            }
            return this.BeginStartScripting(options, columns, ((options != null) ? options.Rows : null).GetValueOrDefault(DefaultRows), callback, state);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to start an interactive shell for scripting purposes and return a <see cref="T:Rebex.TerminalEmulation.Scripting"/> instance.
        /// </summary>
        /// <param name="options">Options for the virtual Telnet terminal (can be null).</param>
        /// <param name="columns">Number of columns (width) for the created terminal.</param>
        /// <param name="rows">Number of rows (height) for the created terminal.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the operation is
        /// complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>
        /// An <see cref="T:System.IAsyncResult"/> that represents the asynchronous call.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Related methods: <see cref="M:Rebex.Net.Telnet.StartScripting"/>.
        /// </para>
        ///
        /// </remarks>
        public IAsyncResult BeginStartScripting(TerminalOptions options, int columns, int rows, AsyncCallback callback, object state) {
            // The order of the argument array must match InvokeAsyncMethod: options, columns,
            // rows.
            return Telnet.BeginAsync(false, this, AsyncMethod.StartScripting, callback, state, new object[] {
                        options,
                        columns,
                        rows});
        }
        
        /// <of copyFrom="M:Rebex.Net.Telnet.EndStartScripting(System.IAsyncResult)">
        /// </of>
        public Scripting EndStartScripting(IAsyncResult asyncResult) {
            // The method name and enum let the result lookup reject an IAsyncResult that came from
            // a different Begin method.
            return ((Scripting)(Telnet.EndAsync(asyncResult, this, "StartScripting", AsyncMethod.StartScripting)));
        }
        
        /// <of copyFrom="M:Rebex.Net.Telnet.BeginStartVirtualTerminal(Rebex.TerminalEmulation.TerminalOptions,System.Int32,System.Int32,System.AsyncCallback,System.Object)">
        /// </of>
        public System.IAsyncResult BeginStartVirtualTerminal(System.AsyncCallback callback, object state) {
            return this.BeginStartVirtualTerminal(null, 80, 25, callback, state);
        }
        
        /// <of copyFrom="M:Rebex.Net.Telnet.BeginStartVirtualTerminal(Rebex.TerminalEmulation.TerminalOptions,System.Int32,System.Int32,System.AsyncCallback,System.Object)">
        /// </of>
        public System.IAsyncResult BeginStartVirtualTerminal(TerminalOptions options, System.AsyncCallback callback, object state) {
            // Columns and rows are resolved from options with fallbacks of 80 and 25, the same as
            // the synchronous overload.
            int columns;
            if ((options != null)) {
                System.Nullable<int> optionColumns = options.Columns;
                columns = ((optionColumns != null) ? optionColumns.GetValueOrDefault() : DefaultColumns);
            }
            else {
                columns = DefaultColumns;
            }
            return this.BeginStartVirtualTerminal(options, columns, ((options != null) ? options.Rows : null).GetValueOrDefault(DefaultRows), callback, state);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to start an interactive shell for scripting purposes and return a <see cref="T:Rebex.TerminalEmulation.VirtualTerminal"/> instance.
        /// </summary>
        /// <param name="options">Options for the virtual Telnet terminal (can be null).</param>
        /// <param name="columns">Number of columns (width) for the created terminal.</param>
        /// <param name="rows">Number of rows (height) for the created terminal.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the operation is
        /// complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>
        /// An <see cref="T:System.IAsyncResult"/> that represents the asynchronous call.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Related methods: <see cref="M:Rebex.Net.Telnet.StartScripting"/>.
        /// </para>
        ///
        /// </remarks>
        public IAsyncResult BeginStartVirtualTerminal(TerminalOptions options, int columns, int rows, AsyncCallback callback, object state) {
            // This begins the same flow as BeginStartScripting but with the StartVirtualTerminal
            // method. It is subject to the same one-pending-operation rule.
            return Telnet.BeginAsync(false, this, AsyncMethod.StartVirtualTerminal, callback, state, new object[] {
                        options,
                        columns,
                        rows});
        }
        
        /// <of copyFrom="M:Rebex.Net.Telnet.EndStartVirtualTerminal(System.IAsyncResult)">
        /// </of>
        public VirtualTerminal EndStartVirtualTerminal(IAsyncResult asyncResult) {
            // The busy state is released here even on failure, which allows the next Begin call.
            return ((VirtualTerminal)(Telnet.EndAsync(asyncResult, this, "StartVirtualTerminal", AsyncMethod.StartVirtualTerminal)));
        }
    }
    
    /// <summary>
    /// Represents an exception thrown by the <see cref="T:Rebex.Net.Telnet"/> component.
    /// </summary>
    public class TelnetException : NetworkSessionException {
        /// <summary>
        /// Gets the status of the error (the base NetworkSessionException holds none).
        /// </summary>
        public Rebex.Net.NetworkSessionExceptionStatus Status { get; private set; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TelnetException"/> class.
        /// </summary>
        public TelnetException() : 
                base("Unspecified telnet error.") {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TelnetException"/> class.
        /// </summary>
        /// <param name="message">Error message.</param>
        public TelnetException(string message) : 
                this(message, Rebex.Net.NetworkSessionExceptionStatus.UnclassifiableError) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TelnetException"/> class.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="inner">Inner exception that is a cause of this exception.</param>
        public TelnetException(string message, System.Exception inner) : 
                this(message, inner, Rebex.Net.NetworkSessionExceptionStatus.UnclassifiableError) {
        }
        
        /// <summary>
        /// Internal constructors set Status explicitly. The public ones default to
        /// UnclassifiableError.
        /// </summary>
        internal TelnetException(string message, Rebex.Net.NetworkSessionExceptionStatus status) : 
                base(message) {
            this.Status = status;
        }
        
        internal TelnetException(string message, System.Exception inner, Rebex.Net.NetworkSessionExceptionStatus status) : 
                base(message, inner) {
            this.Status = status;
        }
    }
    
    /// <summary>
    /// Represents Telnet-related settings.
    /// </summary>
    public class TelnetSettings : Rebex.Net.SslSettings {
        /// <summary>
        /// The dictionaries are readonly and exposed for in-place changes; they cannot be swapped
        /// out.
        /// </summary>
        private readonly System.Collections.Generic.IDictionary<string, string> userVariables = new System.Collections.Generic.Dictionary<string, string>();
        
        private readonly System.Collections.Generic.IDictionary<string, string> systemVariables = new System.Collections.Generic.Dictionary<string, string>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TelnetSettings"/> class.
        /// </summary>
        public TelnetSettings() {
            // A new settings object allows TLS 1.0, 1.1 and 1.2 by default.
            base.SslAllowedVersions = (Rebex.Net.TlsVersion.TLS10 | Rebex.Net.TlsVersion.TLS11 | Rebex.Net.TlsVersion.TLS12);
        }
        
        /// <summary>
        /// Configures additional Telnet user variables to be sent.
        /// Each key is placed into the NAME field, each value into the VALUE field. See section 3.2.1 in RFC1572 for more information.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, string> UserVariables {
            get {
                return this.userVariables;
            }
        }
        
        /// <summary>
        /// Configures additional Telnet system variables to be sent.
        /// Each key is placed into the NAME field, each value into the VALUE field. See section 3.2.1 in RFC1572 for more information.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, string> SystemVariables {
            get {
                return this.systemVariables;
            }
        }
        
        internal override idwzl.jlwfi junht() {
            return null;
        }
    }
}
namespace idwzl {
    using Rebex.Net;
    using Rebex.TerminalEmulation;
    
    
    /// <summary>
    /// <see cref="T:Rebex.TerminalEmulation.Shell"/> for Telnet.
    /// </summary>
    internal class hnjdo : Rebex.TerminalEmulation.Shell {
        /// <summary>
        /// Initializes a new instance of the <see cref="hnjdo"/> class.
        /// </summary>
        internal hnjdo(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet client, Rebex.Net.SslMode security, Rebex.Net.TlsParameters tlsParameters) : 
                base(new TelnetShellChannel(socketFactory, client, security, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.Shell | Rebex.TerminalEmulation.ShellChannelOptions.Terminal)) {
            // The timeout is copied once at construction, so later changes to Telnet.Timeout do
            // not reach an existing shell.
            this.Timeout = client.Timeout;
        }
    }
}
