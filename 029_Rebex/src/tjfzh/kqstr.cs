/*
 * Exposes one read-only unsigned 64-bit SequenceNumber; idhok extends it, and rqbvw.mjmpi takes an
 * idhok.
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
    internal interface kqstr
    {
        global::System.UInt64 SequenceNumber { get; }
    }
}
