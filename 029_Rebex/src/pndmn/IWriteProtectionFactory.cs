/*
 * Builds encryptors and writers for a cipher suite from pndmn.vpchx keys. The Default variants
 * leave out the pndmn.mhzde options. ILegacyWriteProtectionFactory mirrors this interface with
 * pndmn.olakg keys.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    internal interface IWriteProtectionFactory : pndmn.ICipherSuiteProvider , System.IDisposable   {
        pndmn.IWriteProtection CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.vpchx keys,pndmn.mhzde options);
        pndmn.IWriteProtection CreateDefaultEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.vpchx keys);
        pndmn.kknfy CreateWriter(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.vpchx keys,pndmn.mhzde options);
        pndmn.kknfy CreateDefaultWriter(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.vpchx keys);
    }
}
