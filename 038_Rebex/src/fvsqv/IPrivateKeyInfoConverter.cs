/*
 * Declares a two-way conversion between pxsbo keys and the Rebex PKCS PrivateKeyInfo type.
 */
using fhsze.zdogf;
using fhsze.zhime.zafwy;
using fhsze.zhime.zdslo;
using Rebex;
using Rebex.IO.Certificates;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace fvsqv
{
    internal interface IPrivateKeyInfoConverter
    {
        /// <summary>
        /// Takes a name string along with the key when building the PrivateKeyInfo.
        /// </summary>
        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo ToPrivateKeyInfo(pxsbo key, string name);

        /// <summary>
        /// The reverse direction returns gkvlw, not pxsbo.
        /// </summary>
        gkvlw FromPrivateKeyInfo(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKeyInfo);
    }

}
