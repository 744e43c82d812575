/*
 * A TLS socket whose handshake runs in the native library, which is addressed by the id given at
 * construction. IsSecure is true only after that call returns zero.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
    internal class HPTlsSocket : TlsSocket, ISocket
    {
        bool _negotiateSucceded;
        int _tlsId;

        public HPTlsSocket(ISocket socket, int tlsId) : base(socket)
        {
            _tlsId = tlsId;
        }

        protected override void doNegotiate()
        {
            try
            {
                var result = HPUtils.DoSSLPSecureConnect(_tlsId);

                // A nonzero result closes the socket without throwing, so callers must check
                // IsSecure rather than rely on an exception.
                if (result != 0) //Failure: Close socket.
                {
                    Close();
                    return;
                }
            }
            catch
            {
                // Exceptions from the native call close the socket and propagate;
                // IsSecure remains false.
                Close();
                throw;
            }

            //Success
            _negotiateSucceded = true;
        }

        public bool IsSecure
        {
            get { return _negotiateSucceded; }
        }
    }

}
