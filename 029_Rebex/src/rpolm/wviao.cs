/*
 * Server-side session services: async checks, a tpbqg, credential results and SSPI setup.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;

namespace rpolm
{
    internal interface wviao
    {
        Task tztbf();
        bool isvhw();
        /// <summary>
        /// Takes an SshPublicKey and a string and returns an async bool.
        /// </summary>
        Task<bool> zypfd(SshPublicKey p0, string p1);
        tpbqg gxgiu();
        Task<xsyfh> imifg(SshPublicKey p0, byte[] p1, byte[] p2, string p3);
        Task<xsyfh> qonty(string p0);
        /// <summary>
        /// Takes a native-sized integer, nint.
        /// </summary>
        Task<xsyfh> uqnqh(nint p0);
        fhntx wtrko();
        /// <summary>
        /// Returns SSPI authentication for the offered object identifiers and reports one of them
        /// through p1.
        /// </summary>
        SspiAuthentication rmwao(IEnumerable<ObjectIdentifier> p0, out ObjectIdentifier p1);
        /// <summary>
        /// Takes two strings, the same shape as the wuggm delegate.
        /// </summary>
        Task<bool> ljxil(string p0, string p1);
        IEnumerable<string> udhjn();
    }
}
