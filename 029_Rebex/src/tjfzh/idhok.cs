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
    /// Extends kqstr, so implementers also expose SequenceNumber.
    /// </summary>
    internal interface idhok : kqstr
    {
        /// <summary>
        /// Returns an unsigned 64-bit value alongside the inherited SequenceNumber.
        /// </summary>
        global::System.UInt64 NextSequenceNumber();
    }
}
