/*
 * Single async contract: wfdkr takes an elxux and returns a Task; idpyl extends it.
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
    internal interface tsmua
    {
        global::System.Threading.Tasks.Task wfdkr(elxux p0);
    }
}
