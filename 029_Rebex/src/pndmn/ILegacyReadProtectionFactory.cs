/*
 * Builds legacy decryptors and readers for a cipher suite from pndmn.olakg keys. The Default
 * variants differ only in leaving out the pndmn.mhzde options. IReadProtectionFactory mirrors this
 * interface with pndmn.vpchx keys.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    using Rebex.Security.Cryptography;
    internal interface ILegacyReadProtectionFactory : pndmn.ICipherSuiteProvider , System.IDisposable   {
        pndmn.ILegacyReadProtection CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.olakg keys,pndmn.mhzde options);
        pndmn.ILegacyReadProtection CreateDefaultDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.olakg keys);
        pndmn.ggvpk CreateReader(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.olakg keys,pndmn.mhzde options);
        pndmn.ggvpk CreateDefaultReader(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.olakg keys);
    }
}
