/*
 * Returns a new qqxfq on each call describing the Tls component: its name, a version string, a
 * framework label and a gtiom value.
 */
using System.IO.Compression;
using System.Security;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;

namespace sqjia
{
    static class TlsProductInfo
    {
        public static qqxfq GetProductInfo()
        {
            return new qqxfq(bmfue.Tls, "Tls", 9048, "7.0.9048", ".NET Framework 3.5 SP1", gtiom.prxkm);
        }
    }
}
