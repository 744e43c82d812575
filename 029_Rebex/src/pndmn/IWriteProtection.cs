/*
 * The write-side counterpart of IReadProtection: a record encryptor that attaches to a pndmn.wsziy
 * context.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    using System.Diagnostics.CodeAnalysis;
    internal interface IWriteProtection : pndmn.IRecordEncryptor , pndmn.IProtectionKeys , System.IDisposable   {
        void Attach( pndmn.wsziy context);
    }
}
