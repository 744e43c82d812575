/*
 * Has exactly the method shapes of mhjbd, a Boolean check and a byte-producing call over hdtqx,
 * kogwy and HashingAlgorithmId. Yet it is a separate type, so an object counts as one only if it
 * implements that one.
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
    internal interface ppihy : global::System.IDisposable
    {

        global::System.Boolean usqgv(hdtqx p0, kogwy p1, zuogi<global::System.Byte> p2, global::Rebex.Security.Cryptography.HashingAlgorithmId p3);

        zuogi<global::System.Byte> lyczc(hdtqx p0, kogwy p1, global::Rebex.Security.Cryptography.HashingAlgorithmId p2);
    }
}
