/*
 * An ICertificateHandler that also lists the distinguished names of accepted issuers for a
 * pndmn.uvvxe context.
 */
namespace pndmn {
    using Rebex.Security.Certificates;
    using System.Diagnostics.CodeAnalysis;
    internal interface IServerCertificateHandler : pndmn.ICertificateHandler ,System.IDisposable   {
        pndmn.atwaw<Rebex.Security.Certificates.DistinguishedName>GetAcceptedIssuers( pndmn.uvvxe context);
    }
}
