/*
 * Writes an nsmft value as the cwcwm serializer's pcwmd content followed by qhasx passed to
 * ylrii.rjvsn under the name "StandardGroupBy", all inside a zimpc element when zimpc is non-null.
 */
namespace Rebex.Ews30
{
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class StandardGroupBySerializer : Rebex.Ews30.sqdeb<Rebex.Ews30.nsmft>
	{
		
		private Rebex.Ews30.cwcwm baseGroupBySerializer;
		
		public static StandardGroupBySerializer Get(string localName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + localName;
			var obj = Rebex.Ews30.zisuh.wrqqn<StandardGroupBySerializer>(key);
			if (obj == null)
			{
				obj = new StandardGroupBySerializer(localName, xmlNamespace);
				Rebex.Ews30.zisuh.gbcdu(obj);
			}

			return obj;
		}

		public StandardGroupBySerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			this.baseGroupBySerializer = Rebex.Ews30.cwcwm.rfxrf(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, Rebex.Ews30.nsmft source)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(Rebex.Ews30.xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}

			baseGroupBySerializer.pcwmd(writer, source);
			// Passes psgpe.yshws, whereas AggregateOnSerializer and FieldOrderSerializer pass
			// psgpe.bsajy to the same method; it runs after pcwmd, so its output follows the
			// shared content.
			global::Rebex.Ews30.ylrii.rjvsn(writer, source.qhasx, "StandardGroupBy", "http://schemas.microsoft.com/exchange/services/2006/types", global::Rebex.Ews30.psgpe.yshws);
			
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
