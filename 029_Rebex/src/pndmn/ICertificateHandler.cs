/*
 * Certificate operations for a TLS connection: converting chains to and from pndmn.ajxgh entries,
 * choosing a chain, signing and verifying with a SignatureScheme, and validating a peer chain.
 * Sign and VerifySignature take a ConnectionSide, so one handler can serve either role.
 */
namespace pndmn {
    using Rebex.Security.Certificates;
    using System.Diagnostics .CodeAnalysis;
    internal interface ICertificateHandler : System.IDisposable   {
        /// <summary>
        /// The ChainOrder argument sets the order of the entries. GetDefaultChainEntries below
        /// takes no order argument.
        /// </summary>
        pndmn.atwaw<pndmn.ajxgh> GetChainEntries( Rebex.Security.Certificates.CertificateChain chain,pndmn.ChainOrder order);
        pndmn.atwaw<pndmn.ajxgh> GetDefaultChainEntries( Rebex.Security.Certificates.CertificateChain chain);
        pndmn.eewsb Sign( Rebex.Security.Certificates.Certificate certificate,System.Collections.Generic.IEnumerable<pndmn.SignatureScheme>schemes,pndmn.atwaw<byte> data,pndmn.ConnectionSide side);
        pndmn.etdyi<Rebex.Security.Certificates.CertificateChain>ParseChain(pndmn.atwaw<pndmn.ajxgh> entries);
        bool VerifySignature(Rebex.Security.Certificates.Certificate certificate,pndmn.atwaw<byte> data,pndmn.SignatureScheme scheme,pndmn.atwaw<byte> signature,pndmn.ConnectionSide side);
        pndmn.etdyi<Rebex.Security.Certificates.CertificateChain>SelectChainByIssuers(pndmn.atwaw<Rebex.Security.Certificates.DistinguishedName>issuers);
        /// <summary>
        /// The two scheme lists arrive separately, so the schemes allowed for signing and those
        /// allowed for certificates can differ.
        /// </summary>
        pndmn.etdyi<Rebex.Security.Certificates.CertificateChain>SelectChain(pndmn.atwaw<Rebex.Security.Certificates.CertificateChain>chains,pndmn.atwaw<pndmn.SignatureScheme> schemes,pndmn.atwaw<pndmn.SignatureScheme> certificateSchemes);
        Rebex.Net.TlsCertificateAcceptance ValidateChain(Rebex.Security.Certificates.CertificateChain chain,pndmn.uvvxe context);
        /// <summary>
        /// IsSchemeSupported and CanSign let a caller rule out a scheme or chain before calling
        /// Sign.
        /// </summary>
        bool IsSchemeSupported( pndmn.SignatureScheme scheme);
        bool CanSign( Rebex.Security.Certificates.CertificateChain chain, pndmn.SignatureScheme scheme);
    }
}
