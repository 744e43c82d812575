using System;
using System.Net.Sockets;
using System.Security.Cryptography;

namespace mytju
{
    /// <summary>
    /// <i>TLS 1.3</i> - exception raised when <i>TLS 1.3</i> downgrade is required.
    /// </summary>
    internal class Tls13DowngradeRequiredException : Rebex.Net.Tls13.Tls13Exception
    {
        /// <summary>
        /// Constant text kept for callers; the base constructor receives its message from fs.gh
        /// instead, so this value is not what Message returns.
        /// </summary>
        public const string DefaultMessage = "TLS 1.3 - downgrade required.";

        private txedd<byte> clientHelloRawData;
        private nibft endPointRole;
        private buroo requestedTlsVersion;
        private txedd<byte> replayReceivedData;
        /// <summary>
        /// Stays null until set internally after construction.
        /// </summary>
        private System.Threading.Tasks.Task downgradeTask;

        #region INSTANCE INITIALIZATION OF CURRENT CLASS

        /// <summary>
        /// Creates a new <see cref="Tls13DowngradeRequiredException"/>.
        /// </summary>
        public Tls13DowngradeRequiredException(nibft endPointRole, buroo requestedTlsVersion, txedd<byte> clientHelloRawData, txedd<byte> replayReceivedData)
            : base(global::fs.gh(33630))
        {
            // Role must be known so the fallback can act as client or server; None is rejected
            // before any field is set.
            if (endPointRole == nibft.None)
                throw new ArgumentException(global::fs.gh(57578));
            // Both buffers are required for the fallback: a raw client hello and replay data
            // flagged by vbrqz are refused.
            if (clientHelloRawData.vbrqz)
                throw new ArgumentException(global::fs.gh(65483));
            if (replayReceivedData.vbrqz)
                throw new ArgumentException(global::fs.gh(33660));

            // Fields are assigned only after every check passes, so a thrown ArgumentException
            // leaves no partly built instance in use.
            EndPointRole = endPointRole;
            RequestedTlsVersion = requestedTlsVersion;
            ReplayReceivedData = replayReceivedData;
            ClientHelloRawData = clientHelloRawData;
        }

        #endregion INSTANCE INITIALIZATION OF CURRENT CLASS

        #region PROPERTIES

        /// <summary>
        /// <i>TLS 1.3</i> - gets or sets the data of the raw downgrade-triggering client hello.
        /// </summary>
        public txedd<byte> ClientHelloRawData { get => clientHelloRawData; private set => clientHelloRawData = value; }

        /// <inheritdoc/>
        public override odkwk Type { get => odkwk.rjrwi; }

        /// <summary>
        /// <i>TLS 1.3</i> - gets or sets the current role (client or server) of the local endpoint.
        /// </summary>
        public nibft EndPointRole { get => endPointRole; private set => endPointRole = value; }

        /// <summary>
        /// <i>TLS 1.3</i> - gets or sets the version of <i>TLS</i> requested.
        /// </summary>
        public buroo RequestedTlsVersion { get => requestedTlsVersion; private set => requestedTlsVersion = value; }

        /// <summary>
        /// Received data to replay on the downgraded connection; always passed the vbrqz check in
        /// the constructor.
        /// </summary>
        public txedd<byte> ReplayReceivedData { get => replayReceivedData; private set => replayReceivedData = value; }


        /// <summary>
        /// <i>TLS 1.3</i> - gets or sets the <see cref="System.Threading.Tasks.Task"/> representing
        /// the initiated action in response to downgrade required.
        /// </summary>
        public System.Threading.Tasks.Task DowngradeTask { get => downgradeTask; internal set => downgradeTask = value; }

        #endregion PROPERTIES
    }
}
