/*
 * Caches one ItemUri per kind and type through UriRegistry, and writes an order's shape as a
 * Format attribute, wrapped in its own element only when ElementName is set.
 */
namespace amimk {
	using System.Xml;
	using Rebex;

	internal class ItemUri : UriSource {

		public static ItemUri ForType(string itemType, string itemKind) {
			// The lookup key puts kind before type, so kind "k" with type "t" gives "k/t".
			var result = UriRegistry.Find<ItemUri>(itemKind + "/" + itemType);
			if (result == null) {
				result = new ItemUri(itemType, itemKind);
				UriRegistry.Register(result);
			}
			return result;
		}

		public ItemUri(string itemType, string itemKind) : base(itemType, itemKind) {
		}

		public void WriteXml(XmlWriter writer, Order order) {

			// With no ElementName, the attribute lands on whatever element the caller already has
			// open.
			if (ElementName != null)
				writer.WriteStartElement(Tag.GetPrefix(NamespaceUri), ElementName, NamespaceUri);

			Xml.WritePropertyAsAttribute(writer, order.Shape, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ItemShape.AllProperties);

			if (ElementName != null)
				writer.WriteEndElement();

		}
	}
}
