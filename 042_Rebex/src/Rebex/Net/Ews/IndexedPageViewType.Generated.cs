/*
 * Serializes an indexed paging view into XML. Create hands out one pooled instance for each
 * namespace and local-name pair. Serialize can wrap its output in that element, then writes
 * MaxEntriesReturned as a child in the Exchange types namespace, but only if the value was set.
 */
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 672

using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Rebex.Net.Ews.Xml;
using Rebex.Net.Ews.Serialization;
using Rebex.Net.Ews.Dom;
using Rebex.Net.Ews.Linq;

namespace Rebex.Net.Ews {
	using Message = Rebex.Mail.MailMessage;
	using Stream = System.IO.Stream;

	internal class IndexedPageViewType : TypeSerializer {

		public static IndexedPageViewType Create(string localName, string namespaceUri) {
			// The lookup uses the same "namespace/localName" key that Pool.Put files the new
			// instance under, so the second call for a pair reuses the first.
			var obj = Pool.Get<IndexedPageViewType>(namespaceUri + "/" + localName);
			if (obj == null) {
				obj = new IndexedPageViewType(localName, namespaceUri);
				Pool.Put(obj);
			}
			return obj;
		}


		public IndexedPageViewType(string localName, string namespaceUri) 
			: base(localName, namespaceUri) {
		
		}


		public void Serialize(System.Xml.XmlWriter writer, IndexedPageViewTypeImpl val) {
			// With a null prefix, no wrapper is opened, and MaxEntriesReturned is written straight
			// into whatever element the writer currently has open.
			if( this.prefix != null ) {
				writer.WriteStartElement( global::Rebex.Net.Ews.Xml.Names.GetNsPrefix( this.uri ), this.prefix, this.uri );
			}
			// An unset count is left out entirely rather than written as 0.
			if( val.HasMaxEntriesReturned ) {
				SimpleValueWriter.WriteInt( writer, val.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ValueNodeKind.Element );
			}
			if( this.prefix != null ) {
				writer.WriteEndElement();
			}
		}
	}

}

#pragma warning restore 672
#pragma warning restore 612
#pragma warning restore 618
