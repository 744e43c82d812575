/*
 * Declares a contract whose members take SSH public keys, signatures, passwords, a native handle,
 * user name and password pairs or SSPI mechanism lists, and return flags or authentication
 * results.
 */
using Rebex.Net;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;
using System;
using System.Collections.Generic;

namespace kjxap
{
    internal interface bnood
    {
        bool cjtcu();

        bool sesqn(SshPublicKey publicKey);

        xadie xxgwh();

        xnjrg sqdog(SshPublicKey publicKey, byte[] data, byte[] signature, string algorithm);

        xnjrg zzxvj(string password);

        xnjrg jpbmx(IntPtr handle);

        jgdlw tjmgw();

        bool wgugd(string userName, string password);

        IList<string> rvtjn();

        SspiAuthentication fyknw(IEnumerable<ObjectIdentifier> mechanisms, out ObjectIdentifier selectedMechanism);
    }
}
