/*
 * Describes a source of settings keyed by server names and by SSH algorithm names. Most methods
 * return name lists as String arrays. Others look up a HashingAlgorithm or an IKeyExchange by
 * name, or choose Diffie-Hellman parameters within a requested maximum key size.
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
    internal interface inifq
    {
        global::System.Boolean svqng { get; }

        global::System.String[] lywhg(global::System.String serverName);

        global::Rebex.Security.Cryptography.HashingAlgorithm dnuvt(global::System.String sshName);

        /// <summary>
        /// C# requires every implementation to assign parameters before returning, whatever the
        /// Boolean result is.
        /// </summary>
        global::System.Boolean fvrmz(global::System.Int32 requestedMaximumKeySize, out global::Rebex.Security.Cryptography.DiffieHellmanParameters parameters);

        global::System.Int32[] qnixi();

        global::System.String[] ilefb();

        /// <summary>
        /// Looks up a IKeyExchange by its shell-protocol name.
        /// </summary>
        IKeyExchange smbtc(global::System.String sshName);

        global::System.String[] zwnsi(global::System.String serverName);

        lhbhr oktwt(global::System.String serverName, global::System.Boolean preferCharacterPasswords);

        global::System.String[] igima(global::System.String serverName);

        qjtla txwcm(global::System.String serverName);

        global::System.String[] sywfj();

        /// <summary>
        /// A nullable Int32, so a server may have no value at all; callers must check HasValue
        /// before reading Value.
        /// </summary>
        global::System.Nullable<global::System.Int32> vguwz(global::System.String serverName);

        global::System.String[] qmqtv();
    }
}
