/*
 * Describes a disposable lookup from a Rebex StandardCipherSuite or HashingAlgorithmId to hashing
 * objects. It returns a gmpyc for either key, a HashingAlgorithm or a HashingAlgorithmId, and a
 * Boolean test on a suite.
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
    internal interface nqjdr : global::System.IDisposable
    {

        gmpyc bwjhk(global::Rebex.Net.Tls13.StandardCipherSuite p0);

        gmpyc onqzn(global::Rebex.Security.Cryptography.HashingAlgorithmId p0);

        /// <summary>
        /// A Boolean answer for a suite, which callers can check before asking bwjhk or hpvks about
        /// the same suite.
        /// </summary>
        global::System.Boolean ziblf(global::Rebex.Net.Tls13.StandardCipherSuite p0);

        global::Rebex.Security.Cryptography.HashingAlgorithm uqwne(global::Rebex.Security.Cryptography.HashingAlgorithmId p0);

        global::Rebex.Security.Cryptography.HashingAlgorithmId hpvks(global::Rebex.Net.Tls13.StandardCipherSuite p0);
    }
}
