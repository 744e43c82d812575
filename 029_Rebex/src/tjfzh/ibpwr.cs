/*
 * Describes a disposable component that is set up from a Rebex SshAuthenticationAgentType and an
 * Int32, has a parameterless void call, and has two methods that each take a byte zuogi and return
 * an Int32.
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
    internal interface ibpwr : global::System.IDisposable
    {
        void wftnl(global::Rebex.Net.SshAuthenticationAgentType p0, global::System.Int32 p1);
        void whpzj();
        global::System.Int32 fhczt(zuogi<global::System.Byte> p0);
        global::System.Int32 ibdam(zuogi<global::System.Byte> p0);
    }
}
