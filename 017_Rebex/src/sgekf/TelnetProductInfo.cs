/*
 * Supplies fixed product details for the Telnet component by building a sqkfy from constant name,
 * build and version arguments.
 */
using System.Resources;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32.SafeHandles;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Terminal;
namespace sgekf
{
    internal static class TelnetProductInfo
    {
        /// <summary>
        /// Each call builds a new instance, and the build 9083 matches the last part of "7.0.9083".
        /// </summary>
        public static sqkfy GetProductInfo() { return new sqkfy((iimzk)0x2000, "Telnet", 9083, "7.0.9083", ".NET 7.0", (jtzxe)1); }
    }
}
