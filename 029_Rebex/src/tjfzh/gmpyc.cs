/*
 * Describes a disposable object tied to a Rebex HashingAlgorithmId. It takes byte input through
 * htgfy, exposes two kogwy values and an scnct, and can produce another gmpyc through hovog.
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
    internal interface gmpyc : global::System.IDisposable
    {

        kogwy xcdss {
            get;
        }

        global::Rebex.Security.Cryptography.HashingAlgorithmId vxplf {
            get;
        }

        scnct bbrgk {
            get;
        }

        void htgfy(zuogi<global::System.Byte> p0);
        kogwy zrlsx {
            get;
        }
        gmpyc hovog();
    }
}
