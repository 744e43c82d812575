/*
 * Combines ocnpg with roxuq and exposes a ConcurrentDictionary from Guid to qusif, which several
 * threads can read and update without taking their own lock.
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
    internal interface phhgl : ocnpg, gtrzq, global::System.IDisposable, roxuq
    {

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.Guid, qusif> cegpy { get; }

    }
}
