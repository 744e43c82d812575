/*
 * Builds decryptors and readers for a cipher suite from pndmn.vpchx keys. The readers share the
 * pndmn.ggvpk type with ILegacyReadProtectionFactory, and the Default variants leave out the
 * pndmn.mhzde options.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    internal interface IReadProtectionFactory : pndmn.ICipherSuiteProvider , System.IDisposable   {
        pndmn.IReadProtection CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.vpchx keys,pndmn.mhzde options);
        pndmn.IReadProtection CreateDefaultDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.vpchx keys);
        pndmn.ggvpk CreateReader(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.vpchx keys,pndmn.mhzde options);
        pndmn.ggvpk CreateDefaultReader(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.vpchx keys);
    }
}
