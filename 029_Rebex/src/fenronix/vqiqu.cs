/*
 * Supplies an ndfag, a taqgv<mixhq> for an hfvde message, and a qwzxh for each remote endpoint and
 * user.
 */
using System.Net;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface vqiqu
    {
        taqgv<mixhq> alryo(hfvde forMsg, bool tooEarly);

        ndfag eynpj();

        qwzxh nougz(hfvde forMsg, EndPoint remoteEndPoint, string appUserName, string targetPrincipalName);
    }
}
