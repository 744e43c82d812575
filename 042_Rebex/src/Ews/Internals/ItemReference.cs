/*
 * Finds or caches item references by forest and id, and writes each one as an empty XML element in
 * the types namespace.
 */
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime.Headers;

namespace Ews.Internals {
	internal class ItemReference: EwsObject {

		public static ItemReference GetOrCreate(string guid, string forest) {
			// The lookup key joins forest and id with a slash, so forest "a" and id "b" give
			// "a/b".
			ItemReference attachment = ObjectCache.Find<ItemReference>(forest + "/" + guid);
			if (attachment == null) {
				attachment = new ItemReference(guid, forest);
				ObjectCache.Add(attachment);
			}
			return attachment;
		}

		public ItemReference(string id, string forest) : base(id, forest) {
		}

		public void WriteReference(System.Xml.XmlWriter writer, EwsRequest request) {
			// With no element name, nothing is written at all.
			if (this.ElementName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(TypesNamespace), this.ElementName, TypesNamespace);
			}
			if (this.ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
