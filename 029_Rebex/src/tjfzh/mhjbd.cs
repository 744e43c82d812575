/*
 * Describes a disposable component with a paired produce-and-check. xhcbr returns bytes from an
 * hdtqx, a kogwy and a HashingAlgorithmId, and obwny takes the same inputs plus bytes and returns
 * a Boolean.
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
    internal interface mhjbd : global::System.IDisposable
    {

        global::System.Boolean obwny(hdtqx p0, kogwy p1, zuogi<global::System.Byte> p2, global::Rebex.Security.Cryptography.HashingAlgorithmId p3);

        zuogi<global::System.Byte> xhcbr(hdtqx p0, kogwy p1, global::Rebex.Security.Cryptography.HashingAlgorithmId p2);
    }
}
