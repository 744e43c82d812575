/*
 * Exposes a key as CspParameters, as PublicKeyInfo, or as PrivateKeyInfo, the last one taking a
 * bool argument.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace dudog {


    internal interface wrlxu {
        CspParameters obnby(
        );

        public PublicKeyInfo irfkl(
        );

        PrivateKeyInfo voirv(bool flag);
    }
}
