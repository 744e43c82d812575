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
    /// Two byte-array operations; ComputeSharedSecret takes input, GetPublicKey takes none.
    /// </summary>
    internal interface IKeyExchange
    {
        global::System.Byte[] GetPublicKey();
        /// <summary>
        /// Returns a new byte array derived from peerPublicKey.
        /// </summary>
        global::System.Byte[] ComputeSharedSecret(global::System.Byte[] peerPublicKey);
    }
}
