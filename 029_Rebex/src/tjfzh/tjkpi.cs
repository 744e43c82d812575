/*
 * Describes a factory: xlpow asynchronously yields an hvokw from an aouan and a flag, nifzn
 * returns an inifq, and goicx builds a wyxhs from an aouan, an EndPoint and two Strings.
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
    internal interface tjkpi
    {

        global::System.Threading.Tasks.Task<hvokw> xlpow(aouan p0, global::System.Boolean p1);

        inifq nifzn();

        wyxhs goicx(aouan p0, global::System.Net.EndPoint p1, global::System.String p2, global::System.String p3);
    }
}
