/*
 * Writes an xgqlc value as XML in three steps: the shared content from the cwcwm serializer's
 * pcwmd, then one field-path child picked by the exact type of dyklx, then AggregateOn content
 * when vdwzl is non-null. The cwcwm serializer is fetched once in the constructor. The others come
 * from their factories on each write, the last one through AggregateOnSerializer.Get.
 */
namespace Rebex.Ews30
{
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class GroupBySerializer : Rebex.Ews30.sqdeb<Rebex.Ews30.xgqlc>
	{
		
		private Rebex.Ews30.cwcwm baseGroupBySerializer;
		
		private Rebex.Ews30.bhqyz fieldUriSerializer;
		
		private Rebex.Ews30.rvtoo extendedFieldUriSerializer;
		
		private Rebex.Ews30.notit indexedFieldUriSerializer;
		
		private Rebex.Ews30.AggregateOnSerializer aggregateOnSerializer;
		
		public static GroupBySerializer Get(string localName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + localName;
			var obj = Rebex.Ews30.zisuh.wrqqn<GroupBySerializer>(key);
			if (obj == null)
			{
				obj = new GroupBySerializer(localName, xmlNamespace);
				Rebex.Ews30.zisuh.gbcdu(obj);
			}

			return obj;
		}

		public GroupBySerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			this.baseGroupBySerializer = Rebex.Ews30.cwcwm.rfxrf(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, Rebex.Ews30.xgqlc source)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(Rebex.Ews30.xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}

			// Runs first, so its output leads the children, ahead of the field path and the
			// aggregate part.
			baseGroupBySerializer.pcwmd(writer, source);
			if (source.dyklx != null)
			{
				// Exact type checks apply here. A null or unlisted dyklx skips the field path, but
				// vdwzl is still checked below.
				if (source.dyklx.GetType() == typeof(Rebex.Ews30.pncat))
				{
					fieldUriSerializer = Rebex.Ews30.bhqyz.qvbjt("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.mrrhq(writer, ((Rebex.Ews30.pncat)(source.dyklx)));
				}
				if (source.dyklx.GetType() == typeof(Rebex.Ews30.sxplq))
				{
					extendedFieldUriSerializer = Rebex.Ews30.rvtoo.qgvfi("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.mrrhq(writer, ((Rebex.Ews30.sxplq)(source.dyklx)));
				}
				if (source.dyklx.GetType() == typeof(Rebex.Ews30.psjto))
				{
					indexedFieldUriSerializer = Rebex.Ews30.notit.kkyae("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.mrrhq(writer, ((Rebex.Ews30.psjto)(source.dyklx)));
				}
			}

			// Passing the name "AggregateOn" gives a Get key distinct from a null-name request in
			// the same namespace, so the lookup does not reuse such an instance.
			if (source.vdwzl != null)
			{
				aggregateOnSerializer = Rebex.Ews30.AggregateOnSerializer.Get("AggregateOn", "http://schemas.microsoft.com/exchange/services/2006/types");
				aggregateOnSerializer.mrrhq(writer, source.vdwzl);
			}

			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
