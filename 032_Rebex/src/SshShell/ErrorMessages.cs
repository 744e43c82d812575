/*
 * Collects exception message texts as compile-time string constants in one sealed class.
 */
using System;

namespace SshShell
{
    /// <summary>
    /// String constants class.
    /// </summary>
    internal sealed class ErrorMessages
    {
        // exception messages
        public const string MissingCredentialsMessage = "Either private key or password must be specified.";
        public const string NotConnectedMessage = "Not connected to the server.";
        public const string NotAuthenticatedMessage = "Not authenticated to the server.";
        public const string AlreadyConnectingMessage = "Already connecting to the server.";
        public const string AlreadyConnectedMessage = "Already connected to the server.";
        public const string AlreadyAuthenticatedMessage = "Already authenticated to the server.";
        /// <summary>
        /// GSSAPI authentication needs the target host name, so this text is for when none was
        /// given.
        /// </summary>
        public const string GssapiHostNameRequiredMessage = "Target host name needs to be specified for GSSAPI authentication.";
        public const string DisposedDuringOperationMessage = "Ssh object was disposed while an operation was in progress.";
        public const string CompactFrameworkNotSupportedMessage = "This version of Rebex SSH Shell does not support .NET Compact Framework. Please use the CF version.";

        /// <summary>
        /// The private constructor prevents instances, so the constants are reached only through
        /// the type name, as in ErrorMessages.NotConnectedMessage.
        /// </summary>
        private ErrorMessages() { }
    }
}
