/*
 * Writes a qcrgn value as XML. An optional wrapping element comes first, then cddir is handed to
 * ylrii.rjvsn under the name "Aggregate", then one field-path child chosen by the exact runtime
 * type of abzcx. Instances come from Get, and each write fetches the child serializer it needs
 * from that serializer's own factory.
 */
namespace Rebex.Ews30
{
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class AggregateOnSerializer : Rebex.Ews30.sqdeb<Rebex.Ews30.qcrgn>
	{
		
		private Rebex.Ews30.rvtoo extendedFieldUriSerializer;
		
		private Rebex.Ews30.notit indexedFieldUriSerializer;
		
		private Rebex.Ews30.bhqyz fieldUriSerializer;
		
		public static AggregateOnSerializer Get(string localName, string xmlNamespace)
		{
			// The key is the namespace, a slash and the local name, so Get("AggregateOn",
			// namespace) looks up the namespace followed by "/AggregateOn"; a null localName
			// leaves the namespace plus a lone "/", since C# concatenation treats null as empty.
			var key = xmlNamespace + "/" + localName;
			var obj = Rebex.Ews30.zisuh.wrqqn<AggregateOnSerializer>(key);
			// When zisuh.wrqqn returns null, a new instance is built here and passed to
			// zisuh.gbcdu before it is returned.
			if (obj == null)
			{
				obj = new AggregateOnSerializer(localName, xmlNamespace);
				Rebex.Ews30.zisuh.gbcdu(obj);
			}

			return obj;
		}

		public AggregateOnSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void mrrhq(XmlWriter writer, Rebex.Ews30.qcrgn source)
		{
			// The end element below is guarded by the same zimpc check, so start and end stay
			// paired; with a null zimpc the children go straight into whatever element the writer
			// already has open.
			if (this.zimpc != null)
			{
				writer.WriteStartElement(Rebex.Ews30.xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}

			global::Rebex.Ews30.ylrii.rjvsn(writer, source.cddir, "Aggregate", "http://schemas.microsoft.com/exchange/services/2006/types", global::Rebex.Ews30.psgpe.bsajy);
			if (source.abzcx != null)
			{
				// Exact type comparison means a subclass of a listed type matches no branch, and
				// an abzcx of an unlisted type writes no field element at all.
				if (source.abzcx.GetType() == typeof(Rebex.Ews30.psjto))
				{
					indexedFieldUriSerializer = Rebex.Ews30.notit.kkyae("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.mrrhq(writer, ((Rebex.Ews30.psjto)(source.abzcx)));
				}
				if (source.abzcx.GetType() == typeof(Rebex.Ews30.pncat))
				{
					fieldUriSerializer = Rebex.Ews30.bhqyz.qvbjt("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.mrrhq(writer, ((Rebex.Ews30.pncat)(source.abzcx)));
				}
				if (source.abzcx.GetType() == typeof(Rebex.Ews30.sxplq))
				{
					extendedFieldUriSerializer = Rebex.Ews30.rvtoo.qgvfi("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.mrrhq(writer, ((Rebex.Ews30.sxplq)(source.abzcx)));
				}
			}

			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
