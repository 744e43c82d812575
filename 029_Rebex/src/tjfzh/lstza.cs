/*
 * Delegate type that maps a thywx, an Int32 session object id and an Exception to a Boolean answer
 * for its caller.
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
    internal delegate global::System.Boolean lstza(thywx log, global::System.Int32 sessionObjectId, global::System.Exception error);
}
