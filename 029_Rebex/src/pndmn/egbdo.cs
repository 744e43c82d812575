/*
 * Builds legacy encryptors (pndmn.cpbtd) and writers (pndmn.kknfy) for a cipher suite from
 * pndmn.olakg keys. The writers share their type with IWriteProtectionFactory, but the encryptors
 * are not IWriteProtection. The Default variants leave out the pndmn.mhzde options.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    using Rebex.Security.Cryptography;
    internal interface ILegacyWriteProtectionFactory : pndmn.ICipherSuiteProvider , System.IDisposable   {
        pndmn.cpbtd CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.olakg keys,pndmn.mhzde options);
        pndmn.cpbtd CreateDefaultEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.olakg keys);
        pndmn.kknfy CreateWriter(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.olakg keys,pndmn.mhzde options);
        pndmn.kknfy CreateDefaultWriter(Rebex.Net.Tls13.StandardCipherSuite suite,pndmn.olakg keys);
    }
}
