/*
 * Describes something with a String property and an async method that produces an Int32 when
 * awaited.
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
    internal interface ppifq
    {

        global::System.Threading.Tasks.Task<global::System.Int32> vyylc();

        global::System.String kamug { get; }

    }
}
