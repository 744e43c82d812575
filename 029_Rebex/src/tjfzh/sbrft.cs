/*
 * Extends lwskb with rccoo, which maps an itzun to a zuogi of Rebex DistinguishedName, the same
 * input type that lwskb.gjeyq accepts.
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
    internal interface sbrft : lwskb, global::System.IDisposable
    {

        zuogi<global::Rebex.Security.Certificates.DistinguishedName> rccoo(itzun p0);
    }
}
