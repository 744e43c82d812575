/*
 * A disposable list of pndmn.dxsbg extensions, with lookup by TlsExtensionType, the last item, a
 * count and the total encoded length.
 */
namespace pndmn {
    internal interface IExtensionList : System.IDisposable {
        System.Collections.Generic.IEnumerable<pndmn.dxsbg> Items { get; }
        etdyi<pndmn.dxsbg> Last { get;}
        int Count { get;}
        etdyi<pndmn.dxsbg> Find( pndmn.TlsExtensionType type);
        int GetEncodedLength();
        bool Contains( pndmn.TlsExtensionType type);
        void Add( pndmn.dxsbg extension);
        void Clear();
    }
}
