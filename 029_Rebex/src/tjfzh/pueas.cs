/*
 * Disposable base shared by teuza, ivrhm and jxqww. It exposes a gkfxh, two byte zuogi values and
 * tmhex, which returns a bevwv.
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
    internal interface pueas : global::System.IDisposable
    {
        gkfxh krpkk { get; }

        bevwv tmhex();

        zuogi<global::System.Byte> eqmdi { get; }

        zuogi<global::System.Byte> uojpd { get; }

    }
}
