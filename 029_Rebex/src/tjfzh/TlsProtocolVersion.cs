/*
 * Two-byte version codes: 769 to 772 are 0x0301 to 0x0304, with high byte 3 and low byte 1 to 4,
 * and bweku is 0.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    internal enum TlsProtocolVersion : ushort
    {
        bweku = 0, zzcnn = 769, nmtig = 770, cswrn = 771, ujbwt = 772
    }
}
