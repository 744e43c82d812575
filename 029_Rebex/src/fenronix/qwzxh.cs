/*
 * Groups checks on an SshPublicKey for a username, on a key with data, signature and algorithm, on
 * a string value and on an IntPtr handle, together with SSPI setup from candidate mechanisms that
 * also reports the selected one, name/value handling, and accessors for yjatk and zpylu.
 */
using System;
using System.Collections.Generic;

namespace fenronix
{
    internal interface qwzxh
    {
        exdps fucjd();

        bool pqdmp();

        taqgv<bool> jacnl(Rebex.Net.SshPublicKey key, string username);

        yjatk irimi();

        taqgv<cwagm> wtlko(Rebex.Net.SshPublicKey key, byte[] data, byte[] signature, string algorithm);

        taqgv<cwagm> vvvkd(string value);

        taqgv<cwagm> dcgop(IntPtr handle);

        zpylu brboo();

        Rebex.Security.Authentication.SspiAuthentication ejajy(IEnumerable<Rebex.Security.Cryptography.ObjectIdentifier> mechanisms, out Rebex.Security.Cryptography.ObjectIdentifier selectedMechanism);

        taqgv<bool> htbny(string name, string value);

        IEnumerable<string> buoav();
    }
}
