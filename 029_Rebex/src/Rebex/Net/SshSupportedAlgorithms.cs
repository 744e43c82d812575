using SshOptions = global::tvxml.SshOptions;
namespace Rebex.Net
{
    /// <summary>
    /// Supported algorithms.
    /// </summary>
    public class SshSupportedAlgorithms
    {
            /// <summary>
            /// Stores the given arrays as they are, without copying, so later changes to their
            /// elements by the caller show through here. Null arrays are accepted and kept as null.
            /// </summary>
            internal SshSupportedAlgorithms(
                string[] kexAlgorithms,
                string[] serverHostKeyAlgorithms,

                string[] encryptionClientToServer,
                string[] encryptionServerToClient,

                string[] macClientToServer,
                string[] macServerToClient,

                string[] compressionClientToServer,
                string[] compressionServerToClient
            )
            {
                CompressionClientToServer = compressionClientToServer;
                CompressionServerToClient = compressionServerToClient;
                EncryptionClientToServer = encryptionClientToServer;
                EncryptionServerToClient = encryptionServerToClient;
                // The order of these assignments has no effect, since each one sets an independent
                // property from its own argument.
                KexAlgorithms = kexAlgorithms;
                MacClientToServer = macClientToServer;
                MacServerToClient = macServerToClient;
                ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
            }

            /// <summary>
            /// Each list is copied from the options, so later edits to the option arrays leave this
            /// instance unchanged. A null array in the options makes the constructor throw a
            /// NullReferenceException.
            /// </summary>
            internal SshSupportedAlgorithms(SshOptions options)
            {
                // Clone the arrays from the SshOptions to ensure they cannot be
                // modified.

                CompressionClientToServer = (string[])options.CompressionClientToServer.Clone();
                // The array copy is shallow, which is enough here because the elements are strings
                // and strings are immutable.
                CompressionServerToClient = (string[])options.CompressionServerToClient.Clone();
                EncryptionClientToServer = (string[])options.EncryptionClientToServer.Clone();
                EncryptionServerToClient = (string[])options.EncryptionServerToClient.Clone();
                KexAlgorithms = (string[])options.KexAlgorithms.Clone();
                MacClientToServer = (string[])options.MacClientToServer.Clone();
                MacServerToClient = (string[])options.MacServerToClient.Clone();
                ServerHostKeyAlgorithms = (string[])options.ServerHostKeyAlgorithms.Clone();
            }

        /// <summary>
        /// Gets the compression algorithms the client supports for the client to server direction.
        /// </summary>
        public string[] CompressionClientToServer
        {
            get;
            // The setter is private, so after construction no outside code can swap a list for
            // another array. The getter hands out the stored array itself, so its elements can
            // still be changed through it.
            private set;
        }

        /// <summary>
        /// Gets the compression algorithms the client supports for the server to client direction.
        /// </summary>
        public string[] CompressionServerToClient
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the encryption algorithms the client supports for the client to server direction.
        /// </summary>
        public string[] EncryptionClientToServer
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the encryption algorithms the client supports for the server to client direction.
        /// </summary>
        public string[] EncryptionServerToClient
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the key exchange algorithms the client supports.
        /// </summary>
        public string[] KexAlgorithms
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the MAC algorithms the client supports for the client to server direction.
        /// </summary>
        public string[] MacClientToServer
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the MAC algorithms the client supports for the server to client direction.
        /// </summary>
        public string[] MacServerToClient
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the server host key algorithms the client supports.
        /// </summary>
        public string[] ServerHostKeyAlgorithms
        {
            get;
            private set;
        }
    }
}
