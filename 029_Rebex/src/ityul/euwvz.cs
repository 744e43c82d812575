/*
 * Authentication entry points. They take a public key with an algorithm name, a key with data and
 * signature, a string, a native handle, or a user name and password. They also return an mfdqq
 * prompt exchange, a gqybb helper and an SSPI choice.
 */
namespace ityul
{
    using Rebex.Net;
    using Rebex.Security.Authentication;
    using Rebex.Security.Cryptography;
    using System.Collections.Generic;

    internal interface euwvz
    {
        yrpio fsnrp();

        bool pdapr();

        zqpvy<bool> qpwax(SshPublicKey key, string algorithm);

        gqybb pxbzq();

        zqpvy<aeall> eakds(SshPublicKey key, byte[] data, byte[] signature, string algorithm);

        zqpvy<aeall> watqj(string value);

        /// <summary>
        /// nint is native-sized: 4 bytes in a 32-bit process and 8 in a 64-bit one.
        /// </summary>
        zqpvy<aeall> vrrkm(nint handle);

        mfdqq sgbtt();

        /// <summary>
        /// mechanism is an out parameter, so every implementation must assign it before it returns
        /// normally.
        /// </summary>
        SspiAuthentication yfiuk(IEnumerable<ObjectIdentifier> mechanisms, out ObjectIdentifier mechanism);

        zqpvy<bool> bnxlx(string userName, string password);

        IEnumerable<string> vplzk();
    }
}
