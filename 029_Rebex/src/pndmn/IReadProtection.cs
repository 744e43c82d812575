/*
 * Read protection that carries keys and attaches to a pndmn.wsziy context. IWriteProtection
 * attaches to the same context type.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    internal interface IReadProtection : pndmn.datxh , pndmn.IProtectionKeys , System.IDisposable   {
        void Attach( pndmn.wsziy context);
    }
}
