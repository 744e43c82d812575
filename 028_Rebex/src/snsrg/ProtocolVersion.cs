/*
 * Enumerates protocol versions one through five, stored in a single byte.
 */
using System.Net.Sockets;
using System.Security;
using qrsvab;
using cvqvjh;
using halloc;
using ixcp;
using ool;
using ool.alhy;
using ool.albd;
using ool.fagc;
using kbqg;
using kblnp;
using vkgpap;
using tgvs;
using uaecw;
using uykvkz;
using eghbg;
using vvhmld;

namespace snsrg {
    /// <summary>
    /// No member is zero, so default(ProtocolVersion) matches no listed version.
    /// </summary>
    internal enum ProtocolVersion : byte {
        Version1 = 1,
        Version2 = 2,
        Version3 = 3,
        Version4 = 4,
        Version5 = 5
    }
}
