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
    /// <summary>
    /// Extends iwkmj, adding a method beside the inherited SequenceNumber.
    /// </summary>
    internal interface nygmn : iwkmj
    {
        global::System.UInt64 NextSequenceNumber();
    }
}
