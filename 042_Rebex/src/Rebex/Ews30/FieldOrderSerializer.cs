/*
 * Writes a byllj value as XML. isfyf goes to ylrii.rjvsn under the name "Order" first, then ylwdm
 * becomes an ExtendedFieldURI, FieldURI or IndexedFieldURI child according to its exact runtime
 * type. The wrapping element is written only when zimpc is non-null. Each field serializer is
 * fetched from its factory on the write that needs it.
 */
namespace Rebex.Ews30
{
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class FieldOrderSerializer : Rebex.Ews30.sqdeb<Rebex.Ews30.byllj>
	{
		
		private Rebex.Ews30.rvtoo extendedFieldUriSerializer;
		
		private Rebex.Ews30.bhqyz fieldUriSerializer;
		
		private Rebex.Ews30.notit indexedFieldUriSerializer;
		
		public static FieldOrderSerializer Get(string localName, string xmlNamespace)
		{
			// Get(null, namespace) would look up the namespace plus "/", because a null localName
			// concatenates as an empty string.
			var key = xmlNamespace + "/" + localName;
			var obj = Rebex.Ews30.zisuh.wrqqn<FieldOrderSerializer>(key);
			if (obj == null)
			{
				obj = new FieldOrderSerializer(localName, xmlNamespace);
				Rebex.Ews30.zisuh.gbcdu(obj);
			}

			return obj;
		}

		public FieldOrderSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void mrrhq(XmlWriter writer, Rebex.Ews30.byllj source)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(Rebex.Ews30.xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}

			// This call comes before the field-path child, so whatever it writes precedes that
			// child in the output.
			global::Rebex.Ews30.ylrii.rjvsn(writer, source.isfyf, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", global::Rebex.Ews30.psgpe.bsajy);
			if (source.ylwdm != null)
			{
				// Only an exact type match writes a child, and a null or unlisted ylwdm gives
				// none. The order of these checks does not change the result, since at most one
				// can match.
				if (source.ylwdm.GetType() == typeof(Rebex.Ews30.sxplq))
				{
					extendedFieldUriSerializer = Rebex.Ews30.rvtoo.qgvfi("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.mrrhq(writer, ((Rebex.Ews30.sxplq)(source.ylwdm)));
				}
				if (source.ylwdm.GetType() == typeof(Rebex.Ews30.pncat))
				{
					fieldUriSerializer = Rebex.Ews30.bhqyz.qvbjt("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.mrrhq(writer, ((Rebex.Ews30.pncat)(source.ylwdm)));
				}
				if (source.ylwdm.GetType() == typeof(Rebex.Ews30.psjto))
				{
					indexedFieldUriSerializer = Rebex.Ews30.notit.kkyae("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.mrrhq(writer, ((Rebex.Ews30.psjto)(source.ylwdm)));
				}
			}

			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
