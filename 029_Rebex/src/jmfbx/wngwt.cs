/*
 * Authentication-related contract whose calls take SSH public keys, strings, byte arrays, a
 * native-sized integer or object identifiers; most are async and return jbqqn or bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;

namespace jmfbx
{
    internal interface wngwt
    {
        Task azgkc();
        bool cxmem();
        Task<bool> zskem(SshPublicKey p0, string p1);
        inpxt aafhv();
        Task<jbqqn> vbatc(SshPublicKey p0, byte[] p1, byte[] p2, string p3);
        Task<jbqqn> mevum(string p0);
        Task<jbqqn> urjcz(nint p0);
        clobf nxabi();
        /// <summary>
        /// Returns an SspiAuthentication and sets one ObjectIdentifier through the out parameter,
        /// so every implementation must assign it on each return path.
        /// </summary>
        SspiAuthentication bxtpu(IEnumerable<ObjectIdentifier> p0, out ObjectIdentifier p1);
        Task<bool> fddei(string p0, string p1);
        IEnumerable<string> lzwpw();
    }
}
