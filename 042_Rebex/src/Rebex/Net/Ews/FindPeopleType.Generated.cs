/*
 * Writes a FindPeople request as an XML element with no content. Create returns one pooled
 * serializer for each namespace and local-name pair. Serialize emits the start and end tags only
 * when this.prefix is set, and ignores the value passed to it.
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

	internal class FindPeopleType : TypeSerializer {

		public static FindPeopleType Create(string localName, string namespaceUri) {
			// The pool key is the namespace URI and the local name joined by "/". Later calls with
			// the same pair get the cached instance instead of a new one.
			var obj = Pool.Get<FindPeopleType>(namespaceUri + "/" + localName);
			if (obj == null) {
				obj = new FindPeopleType(localName, namespaceUri);
				Pool.Put(obj);
			}
			return obj;
		}


		public FindPeopleType(string localName, string namespaceUri) 
			: base(localName, namespaceUri) {
		
		}


		public void Serialize(System.Xml.XmlWriter writer, FindPeopleTypeImpl val) {
			// When prefix is null, nothing at all is written for this type.
			if( this.prefix != null ) {
				writer.WriteStartElement( global::Rebex.Net.Ews.Xml.Names.GetNsPrefix( this.uri ), this.prefix, this.uri );
			}
			/* no properties/attributes */
			if( this.prefix != null ) {
				writer.WriteEndElement();
			}
		}
	}

}

#pragma warning restore 672
#pragma warning restore 612
#pragma warning restore 618
