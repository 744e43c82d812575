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
    /// Two ways to produce an ougih; zejbh adds a TlsProtocolVersion argument.
    /// </summary>
    internal interface smvlz
    {

        /// <summary>
        /// p2 is optional through ueabr.
        /// </summary>
        npypk<ougih> rzrol(zuogi<global::System.Byte> p0, rgsvx p1, ueabr<eulct> p2, nygmn p3);

        npypk<ougih> zejbh(zuogi<global::System.Byte> p0, rgsvx p1, TlsProtocolVersion p2, ueabr<eulct> p3, nygmn p4);

    }
}
