/*
 * Caches element types by namespace and local name and writes each as an element with no content.
 */
namespace ixcdq {
	internal class EmptyElementType : tfike {
		public static EmptyElementType GetOrCreate (string localName, string namespaceUri)
		{
			// The lookup key joins namespace URI and local name with a slash, e.g. "urn:a" and
			// "item" give "urn:a/item".
			EmptyElementType elementType = napkb.rymcn<EmptyElementType> (namespaceUri + "/" + localName);
			if (elementType == null) {
				elementType = new EmptyElementType (localName, namespaceUri);
				// Registers the new instance so later calls with the same pair find it.
				napkb.uwjop (elementType);
			}
			return elementType;
		}
	public EmptyElementType (string localName, string namespaceUri) : base (localName, namespaceUri) {
		}
	public void WriteElement (System.Xml.XmlWriter writer, zlnbx context) {
			// The start and end tags are written together with nothing between them, and only when
			// zlvor is set; otherwise nothing is written.
			if (base.zlvor != null) {
				writer.WriteStartElement (bdopf.yjpms (base.njrdy), base.zlvor, base.njrdy);
			}
			if (base.zlvor != null) {
				writer.WriteEndElement ();
			}
		}
	}
}
