/*
 * Delegate type for an asynchronous step that takes a target System.Net.EndPoint and produces a
 * ykhty. Any method or lambda with that shape can be assigned to it.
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
    internal delegate global::System.Threading.Tasks.Task<ykhty> kzjkr(global::System.Net.EndPoint targetEndPoint);
}
