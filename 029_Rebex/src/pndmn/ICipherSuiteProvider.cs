/*
 * Looks up cipher, key, block and algorithm details for each suite. The read and write protection
 * factories extend this interface, so a caller can check a suite with IsSupported before creating
 * protection for it.
 */
namespace pndmn {
    internal interface ICipherSuiteProvider : System.IDisposable   {
        pndmn.xihsd GetCipherInfo(Rebex.Net.Tls13.StandardCipherSuite suite);
        bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite suite);
        pndmn.sbymo GetKeyInfo(Rebex.Net.Tls13.StandardCipherSuite suite);
        pndmn.bszwa GetBlockInfo(Rebex.Net.Tls13.StandardCipherSuite suite);
        pndmn.xyioh GetAlgorithm(Rebex.Net.Tls13.StandardCipherSuite suite);
        pndmn.atwaw<Rebex.Net.Tls13.StandardCipherSuite>GetSupportedCipherSuites();
    }
}
