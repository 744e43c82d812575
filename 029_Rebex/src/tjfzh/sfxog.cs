/*
 * Generic one-argument delegate with the shape of Func, but a distinct type, so a Func cannot be
 * assigned to it without wrapping.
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
    internal delegate T1 sfxog<T0, T1>(T0 ta1);
}
