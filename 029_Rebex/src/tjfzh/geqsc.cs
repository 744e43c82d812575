/*
 * Describes a disposable converter between bytes and zscvj: jiqbs builds a zscvj from a byte
 * zuogi, and powsj takes one back.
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
    internal interface geqsc : global::System.IDisposable
    {
        void powsj(zscvj p0);
        zscvj jiqbs(zuogi<global::System.Byte> p0);
    }
}
