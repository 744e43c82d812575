/*
 * Three Boolean checks, each over a pair of values of one type: two suuha or two lqods under a
 * TlsHandshakeType, or two lqods under a cgxsa.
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
    internal interface quupb
    {

        /// <summary>
        /// Returns a boolean for the pair under TlsHandshakeType p2.
        /// </summary>
        global::System.Boolean sphnx(suuha p0, suuha p1, TlsHandshakeType p2);

        global::System.Boolean anvia(lqods p0, lqods p1, TlsHandshakeType p2);

        global::System.Boolean ksdkj(lqods p0, lqods p1, cgxsa p2);
    }
}
