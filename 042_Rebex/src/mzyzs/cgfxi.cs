using System.Xml;

namespace mzyzs {
	/// <summary>
	/// Subscription entry kept in a shared cache.
	/// </summary>
	internal class cgfxi : pibhm {

		/// <summary>
		/// Returns the cached <see cref="cgfxi"/> for the specified id and qualifier, creating and caching it when missing.
		/// </summary>
		/// <param name="id">The unique identifier of the subscription</param>
		/// <param name="termdsn">Qualifier that prefixes the cache key</param>
		/// <returns>The cached or created <see cref="cgfxi"/> instance.</returns>
		public static cgfxi aybjg(string id, string termdsn){
			// The cache key is the qualifier, a slash, then the id, so qualifier "a" and id "7"
			// give "a/7".
			cgfxi sub = skizu.juqcm<cgfxi>(termdsn + "/" + id);
			if (sub == null) {
				sub = new cgfxi(id, termdsn);
				// Later calls with the same id and qualifier get this instance.
				skizu.hjpzy(sub);
			}
			return sub;
		}

		/// <summary>
		/// Creates <see cref="cgfxi"/> with the specified id and qualifier.
		/// </summary>
		/// <param name="id">The unique identifier of the subscription</param>
		/// <param name="termdsn">Qualifier that prefixes the cache key</param>
		public cgfxi(string id, string termdsn) : base(id, termdsn) {
		}

		/// <summary>
		/// Writes the element when its name is set.
		/// </summary>
		/// <param name="writer"><see cref="XmlWriter"/> instance.</param>
		/// <param name="grammar">XML grammar.</param>
		public void xkomy(XmlWriter writer, tlprt grammar){
			if (this.zgslt != null) {
				writer.WriteStartElement(mbdgz.lnstg(this.lllmd), this.zgslt, this.lllmd);
			}
			// The end element is written only when a start element was, which keeps the writer
			// balanced.
			if (this.zgslt != null) {
				writer.WriteEndElement();
			}
		}
	}
}
