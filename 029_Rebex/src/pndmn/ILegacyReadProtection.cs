/*
 * Like IReadProtection, except that Attach takes a pndmn.aztbp context instead of a pndmn.wsziy.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    internal interface ILegacyReadProtection : pndmn.datxh , pndmn.IProtectionKeys , System.IDisposable   {
        void Attach( pndmn.aztbp context);
    }
}
