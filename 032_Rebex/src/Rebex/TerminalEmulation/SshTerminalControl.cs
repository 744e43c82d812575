/*
 * Embeds an SSH terminal in a UI control that owns one Ssh client. Host, port and credentials are
 * kept in fields and used only when connecting, while proxy, session parameters and log writer are
 * written straight into the client. Connect validates host and port, connects, logs in,
 * disconnects if login fails, then binds the terminal and raises Connected on the control's
 * thread. The async variants repeat the validation on the caller's thread, then run the private
 * Connect through AsyncMethodResult, either as Begin/End or wrapped in a Task. Disconnect unbinds
 * and disconnects until the client reports not connected, then raises the disconnected
 * notification.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Terminal;
using Rebex.Utils;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Represents SSH console which can be embedded in applications.
    /// </summary>
    public class SshTerminalControl : TerminalControl
    {
        #region private members

        /// <summary>
        /// SSH client
        /// </summary>
        private readonly Net.Ssh mSsh;

        /// <summary>
        /// Current private key
        /// </summary>
        private SshPrivateKey mUserPrivateKey;

        /// <summary>
        /// An empty default server name means Connect throws until ServerName is set; the
        /// DefaultValue attributes below repeat these values as literals.
        /// </summary>
        private const string DefaultServerName = "";
        private const int DefaultServerPort = 22;
        private const string DefaultUserName = "";
        private const string DefaultUserPassword = "";

        /// <summary>
        /// Server name
        /// </summary>
        private string mServerName = DefaultServerName;

        /// <summary>
        /// Server port
        /// </summary>
        private int mServerPort = DefaultServerPort;

        /// <summary>
        /// User name
        /// </summary>
        private string mUserName = DefaultUserName;

        /// <summary>
        /// User password
        /// </summary>
        private string mUserPassword = DefaultUserPassword;

        #endregion


        /// <summary>
        /// Create new instance of SshTerminalControl.
        /// </summary>
        public SshTerminalControl()
            : base()
        {
            // Created once and never replaced, so the forwarding properties always read and write
            // this same client.
            mSsh = new Net.Ssh();
        }


        /// <summary>
        /// Dispose connection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first; the client is disposed only on explicit disposal, not when
            // disposing is false.
            base.Dispose(disposing);
            if (disposing)
            {
                mSsh.Dispose();
            }
        }


        /// <summary>
        /// Proxy configuration
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Proxy Proxy
        {
            get
            {
                // No local copy is kept; the value lives only in the client.
                return this.mSsh.Proxy;
            }
            set
            {
                this.mSsh.Proxy = value;
            }
        }


        /// <summary>
        /// Gets or sets the server address - either a hostname or a dotted string IP address.
        /// </summary>
        [Description("Gets or sets the server address - either a hostname or a dotted string IP address.")]
        [DefaultValue("")]
        public string ServerName
        {
            get
            {
                return this.mServerName;
            }
            set
            {
                // Null is rejected here, but an empty or whitespace-only name is accepted and only
                // refused later by Connect.
                if (value == null)
                    throw new ArgumentNullException("value");
                this.mServerName = value;
            }
        }


        /// <summary>
        /// Gets or sets the server port. Default value is 22.
        /// </summary>
        [Description("Gets or sets the server port. Default value is 22.")]
        [DefaultValue(22)]
        public int ServerPort
        {
            get
            {
                return this.mServerPort;
            }
            set
            {
                // No range check here; values outside 1 to 65535 are rejected only when
                // connecting.
                this.mServerPort = value;
            }
        }


        /// <summary>
        /// Gets or sets SSH session parameters.
        /// </summary>
        [Browsable(false)]
        public SshParameters ServerParameters
        {
            get
            {
                // Returns the client's own settings object, so changes to it apply to the next
                // connection.
                return this.mSsh.Settings.SshParameters;
            }
            set
            {
                this.mSsh.Settings.SshParameters = value;
            }
        }


        /// <summary>
        /// Gets or sets the username to be used to authenticate to the server.
        /// </summary>
        [Description("Gets or sets the username to be used to authenticate to the server.")]
        [DefaultValue("")]
        public string UserName
        {
            get
            {
                return this.mUserName;
            }
            set
            {
                // Null is rejected, unlike UserPassword, which accepts null.
                if (value == null)
                    throw new ArgumentNullException("value");
                this.mUserName = value;
            }
        }


        /// <summary>
        /// Gets or sets the password to be used to authenticate to the server.
        /// </summary>
        [Description("Gets or sets the password to be used to authenticate to the server.")]
        [DefaultValue("")]
        public string UserPassword
        {
            get
            {
                return this.mUserPassword;
            }
            set
            {
                // Stored as given, null included, and passed unchanged to Login.
                this.mUserPassword = value;
            }
        }


        /// <summary>
        /// Gets or sets the private key used to authenticate to the server when using public key authentication. The password can be used to authenticate to the server as well, but password authentication is used only if PrivateKey is null.
        /// </summary>
        [Browsable(false)]
        public SshPrivateKey UserPrivateKey
        {
            get
            {
                return this.mUserPrivateKey;
            }
            set
            {
                // Passed to Login together with the password on each connect.
                this.mUserPrivateKey = value;
            }
        }


        /// <summary>
        /// Gets the fingerprint of the remote host's certificate in hexadecimal format.
        /// </summary>
        [Browsable(false)]
        public string Fingerprint
        {
            get
            {
                // Read directly from the client on every access.
                return this.mSsh.Fingerprint;
            }
        }


        #region hide properties

        /// <summary>
        /// Not supported
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string Text
        {
            get
            {
                // Overridden only to hide it from the designer and code completion; behaviour is
                // the base class's.
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        #endregion


        /// <summary>
        /// Log file writer.
        /// </summary>
        public ILogWriter LogWriter
        {
            get
            {
                // Forwarded to the client, so the log covers its connect, login and disconnect
                // steps.
                return this.mSsh.LogWriter;
            }
            set
            {
                this.mSsh.LogWriter = value;
            }
        }


        #region Connected

        /// <summary>
        /// Occurs when new connection established.
        /// </summary>
        public event EventHandler Connected;

        /// <summary>
        /// Raises the Connected event.
        /// </summary>
        /// <param name="e">
        /// An EventArgs that contains the event data. 
        /// </param>
        protected virtual void OnConnected(EventArgs e)
        {
            // Copying the delegate to a local keeps a handler removed after the null check from
            // causing a null call.
            EventHandler handler = this.Connected;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region OnDisconnected

        /// <summary>
        /// Disconnects from the server when the terminal gets disconnected.
        /// </summary>
        protected override void OnDisconnected(EventArgs e)
        {
            // Because Disconnect ends by calling this method, the client's Disconnect runs once
            // more after the loop has already disconnected it.
            base.OnDisconnected(e);
            this.mSsh.Disconnect();
        }

        #endregion

        #region Connect

        /// <summary>
        /// Connect to the server.
        /// </summary>
        [AsyncMethod]
        public void Connect()
        {
            // These checks are repeated in BeginConnectX and ConnectAsync; a change here must be
            // made in all three.
            if (this.mSsh.IsConnected)
                throw new SshException("Already connected to the server.");

            // Only the local copy is trimmed: "  host " connects to "host" while the field keeps
            // its spaces, and a whitespace-only name becomes empty and is rejected.
            string hostName = this.mServerName.Trim();
            if (hostName.Length == 0)
                throw new SshException("Hostname cannot be empty.");
            if (!UriUtil.IsHostNameOrAddress(hostName))
                throw new SshException("Hostname is invalid.");

            // For example, 0 or 70000 is rejected, while 22 or 65535 passes.
            if (!(this.ServerPort >= 1 && this.ServerPort <= 65535))
                throw new SshException("Port is out of range of valid values.");

            Connect(hostName, this.ServerPort);
        }


        private void Connect(string serverNameOrAddress, int serverPort)
        {
            // If connecting throws, nothing else has happened yet, so no cleanup is needed.
            this.mSsh.Connect(serverNameOrAddress, serverPort);

            // The flag with finally disconnects on any Login failure without catching it, so the
            // original exception still reaches the caller.
            bool success = false;
            try
            {
                // log onto server
                this.mSsh.Login(this.mUserName, this.mUserPassword, this.mUserPrivateKey);
                success = true;
            }
            finally
            {
                if (!success)
                    this.mSsh.Disconnect();
            }

            // The terminal is bound only after login succeeded, so it never attaches to an
            // unauthenticated session.
            Bind(this.mSsh);

            // When running on a worker thread, as the async variants do, the event is marshalled
            // with Invoke, which blocks until the handlers return.
            if (this.InvokeRequired)
                this.Invoke(new Action<EventArgs>(OnConnected), EventArgs.Empty);
            else
                OnConnected(EventArgs.Empty);
        }

        #endregion

        #region Disconnect


        /// <summary>
        /// Disconnect from the SSH server.
        /// </summary>
        public void Disconnect()
        {
            // Unbind runs at least once, even when not connected, so the terminal is detached
            // before each disconnect attempt.
            while (true)
            {
                Unbind();

                if (!this.mSsh.IsConnected)
                    break;

                // disconnect from the server
                this.mSsh.Disconnect();
            }

            // Raised even if no connection existed.
            OnDisconnected(EventArgs.Empty);
        }

        #endregion


        #region BeginConnect, ConnectAsync, EndConnect

        #region Connect 

        /// <summary>
        /// Used by the legacy BeginConnect extension; validation runs here, so invalid settings
        /// throw from this call rather than from EndConnect.
        /// </summary>
        internal IAsyncResult BeginConnectX(AsyncCallback cb, object state)
        {
            if (this.mSsh.IsConnected)
                throw new SshException("Already connected to the server.");

            string hostName = this.mServerName.Trim();
            if (hostName.Length == 0)
                throw new SshException("Hostname cannot be empty.");
            if (!UriUtil.IsHostNameOrAddress(hostName))
                throw new SshException("Hostname is invalid.");

            if (!(this.ServerPort >= 1 && this.ServerPort <= 65535))
                throw new SshException("Port is out of range of valid values.");

            // The trimmed host and port go into args, and InvokeAsyncOperation reads them back as
            // args[0] and args[1].
            return BeginAsyncOperation(false, this, AsyncOperation.Connect, cb, state, hostName, this.ServerPort);
        }


        /// <summary>
        /// Connects asynchronously to the server.
        /// </summary>
        /// <seealso cref="Connect"/>
        public Task ConnectAsync(object state = null)
        {
            // Invalid settings throw here directly instead of producing a faulted task.
            if (this.mSsh.IsConnected)
                throw new SshException("Already connected to the server.");

            string hostName = this.mServerName.Trim();
            if (hostName.Length == 0)
                throw new SshException("Hostname cannot be empty.");
            if (!UriUtil.IsHostNameOrAddress(hostName))
                throw new SshException("Hostname is invalid.");

            if (!(this.ServerPort >= 1 && this.ServerPort <= 65535))
                throw new SshException("Port is out of range of valid values.");

            // No converter is given, so the null result of Connect is cast to object and completes
            // the task.
            return StartTask<object>(this, AsyncOperation.Connect, state, hostName, this.ServerPort);
        }


        internal void EndConnect(IAsyncResult result)
        {
            // Rethrows any exception the background Connect raised.
            EndAsyncOperation(result, this, "Connect", AsyncOperation.Connect);
        }

        #endregion

        #endregion


        #region Async helpers

        /// <summary>
        /// Asynchronous operations of this control.
        /// </summary>
        private enum AsyncOperation
        {
            /// <summary>
            /// Passed through AsyncMethodResult as an Enum and cast back in InvokeAsyncOperation; a
            /// new member needs a case there.
            /// </summary>
            Connect = 0,
        }


        /// <summary>
        /// Converts the result of an asynchronous operation.
        /// </summary>
        private delegate TResult ResultConverter<out TResult, TSource>(TSource source);


        private static IAsyncResult BeginAsyncOperation(bool isTaskBased, SshTerminalControl instance, AsyncOperation operation, AsyncCallback callback, object state, params object[] args)
        {
            // InvokeAsyncOperation is the callback that AsyncMethodResult uses to run the actual
            // work with the stored instance, operation and args.
            AsyncMethodResult result = new AsyncMethodResult(isTaskBased, new AsyncMethodResult.Invoker(InvokeAsyncOperation), instance, operation, null, callback, state, args);
            result.Start();
            return result;
        }


        private static object TryEndAsyncOperation(IAsyncResult asyncResult, SshTerminalControl instance, string methodName, out Exception error, params Enum[] operations)
        {
            // The error comes back through an out parameter instead of being thrown, so StartTask
            // can route it into the task.
            AsyncMethodResult result = AsyncMethodResult.End(asyncResult, instance, methodName, operations);
            error = result.Error;
            return result.Result;
        }


        private static object EndAsyncOperation(IAsyncResult asyncResult, SshTerminalControl instance, string methodName, params Enum[] operations)
        {
            Exception error;
            object value = TryEndAsyncOperation(asyncResult, instance, methodName, out error, operations);
            if (error != null)
                throw error;
            return value;
        }


        private static bool ShouldObserveException(object instance, AsyncOperation operation)
        {
            return false;
        }


        private static object InvokeAsyncOperation(object instance, Enum operation, object[] args)
        {
            // Argument positions and types must match what BeginConnectX and ConnectAsync packed.
            SshTerminalControl control = (SshTerminalControl)instance;
            switch ((AsyncOperation)operation)
            {
                case AsyncOperation.Connect:
                    control.Connect((string)args[0], (int)args[1]);
                    return null;
                default:
                    // Reached only for an operation value without a case above.
                    throw new InvalidOperationException("Invalid asynchronous method.");
            }
        }


        private static Task<TResult> StartTask<TResult, TInnerResult>(SshTerminalControl instance, AsyncOperation operation, ResultConverter<TResult, TInnerResult> converter, object state, params object[] args)
        {
            // The caller's state becomes the task's AsyncState.
            TaskCompletionSource<TResult> completion = new TaskCompletionSource<TResult>(state);
            bool observeException = ShouldObserveException(instance, operation);

            AsyncCallback callback = delegate(IAsyncResult asyncResult)
            {
                try
                {
                    Exception error;
                    // Passes null as the method name, since this End call comes from the callback
                    // rather than from a public End method.
                    object value = TryEndAsyncOperation(asyncResult, instance, null, out error, operation);
                    if (error == null)
                    {
                        TResult result;
                        // Without a converter the value is cast directly; for Connect, null cast
                        // to object gives a null result.
                        if (converter != null)
                            result = converter((TInnerResult)value);
                        else
                            result = (TResult)value;
                        // The Try methods do not throw if the task has already been completed.
                        completion.TrySetResult(result);
                    }
                    else if (error is OperationCanceledException)
                    {
                        // Cancellation reported by the operation becomes a cancelled task rather
                        // than a faulted one.
                        completion.TrySetCanceled();
                    }
                    else
                    {
                        completion.TrySetException(error);
                    }
                }
                catch (OperationCanceledException)
                {
                    completion.TrySetCanceled();
                }
                catch (Exception ex)
                {
                    completion.TrySetException(ex);
                }

                if (observeException)
                {
                    // mark the exception as observed
                    GC.KeepAlive(completion.Task.Exception);
                }
            };

            // The returned IAsyncResult is not kept; the task is the caller's only handle.
            BeginAsyncOperation(true, instance, operation, callback, state, args);
            return completion.Task;
        }


        private static Task<TResult> StartTask<TResult>(SshTerminalControl instance, AsyncOperation operation, object state, params object[] args)
        {
            // Uses the same type for inner and outer result, since no conversion is needed.
            return StartTask<TResult, TResult>(instance, operation, null, state, args);
        }

        #endregion

    }
}

namespace Rebex.Legacy
{
    using Rebex.TerminalEmulation;

    #region Extension class

    /// <summary>
    /// Support for LEGACY Asynchronous pattern.
    /// </summary>
    public static class SshTerminalControlExtensions
    {
        #region BeginConnect, EndConnect

        #region Connect 

        /// <summary>
        /// Async Connect method.
        /// </summary>
        /// <seealso cref="SshTerminalControl.Connect"/>
        public static IAsyncResult BeginConnect(this SshTerminalControl instance, AsyncCallback callback, object state)
        {
            // Forwards to the internal method, so the legacy pattern shares its validation.
            return instance.BeginConnectX(callback, state);
        }


        /// <summary>
        /// Async Connect method.
        /// </summary>
        /// <seealso cref="SshTerminalControl.Connect"/>
        public static void EndConnect(this SshTerminalControl instance, IAsyncResult asyncResult)
        {
            // Rethrows any error from the background connect.
            instance.EndConnect(asyncResult);
        }

        #endregion

        #endregion
    }

    #endregion
}
