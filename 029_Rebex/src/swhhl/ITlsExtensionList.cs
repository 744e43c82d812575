/*
 * Extension collection with lookup and presence checks by TlsExtensionType, plus a size for
 * encoding.
 */
namespace swhhl {
internal interface ITlsExtensionList : System.IDisposable {
	System.Collections.Generic.IEnumerable<gfcbm> Extensions { get; }
	vmlce<gfcbm> LastExtension { get; }
	int Count { get; }
	vmlce<gfcbm> Find(TlsExtensionType type);
	int GetEncodedLength();
	bool Contains(TlsExtensionType type);
	void Add(gfcbm extension);
	void Clear();
}
}
