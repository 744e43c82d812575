/*
 * Two Int32 values, 0 and 1; the trailing comma after hydwi is legal C# and adds no member.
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
    internal enum jouis : global::System.Int32
    {
        qdtjd = 0, 
        hydwi = 1, 
    }

}
