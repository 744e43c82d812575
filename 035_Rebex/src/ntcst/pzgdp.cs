using System.Net.Sockets;
using Rebex.Net;

namespace ntcst
{
    /// <summary>
    /// Product metadata.
    /// </summary>
    internal static class pzgdp
    {
        /// <summary>
        /// Gets Rebex product metadata.
        /// </summary>
        public static mzmol ndunc()
        {
            // Values are passed unchanged to the key check in trmkh.lrcsu.
            return new mzmol((vbmcf)0x2000000, "Tls", 9798, "8.0.9798", ".NET 8", 0);
        }
    }
}
