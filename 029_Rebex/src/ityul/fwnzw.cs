/*
 * qcofq maps handshake bytes to a cachl, and ogizw accepts a cachl processResult.
 */
using Rebex.Net;
using Rebex.Net.Tls13;

namespace ityul
{
    internal interface fwnzw : System.IDisposable
    {
        void ogizw(cachl processResult);

        cachl qcofq(pwext<byte> handshakeMessage);
    }
}
