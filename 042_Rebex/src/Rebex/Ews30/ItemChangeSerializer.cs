/*
 * Writes an afodv change as XML. An item identifier element comes first, chosen by the exact type
 * of phumn. When pbqbu is non-null, an Updates element follows, holding one child per array entry
 * in array order. Identifier and update serializers are fetched from their factories during the
 * write and kept in their fields, so each field holds the last one used. The outer element appears
 * only when zimpc is non-null.
 */
namespace Rebex.Ews30
{
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class ItemChangeSerializer : Rebex.Ews30.sqdeb<Rebex.Ews30.afodv>
	{
		
		private Rebex.Ews30.rnnuv itemIdSerializer;
		
		private Rebex.Ews30.ltmxb recurringMasterItemIdSerializer;
		
		private Rebex.Ews30.dxgpq occurrenceItemIdSerializer;
		
		private Rebex.Ews30.pxooi setItemFieldSerializer;
		
		private Rebex.Ews30.AppendToItemFieldSerializer appendToItemFieldSerializer;
		
		private Rebex.Ews30.wuoqx deleteItemFieldSerializer;
		
		public static ItemChangeSerializer Get(string localName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + localName;
			var obj = Rebex.Ews30.zisuh.wrqqn<ItemChangeSerializer>(key);
			if (obj == null)
			{
				obj = new ItemChangeSerializer(localName, xmlNamespace);
				Rebex.Ews30.zisuh.gbcdu(obj);
			}

			return obj;
		}

		public ItemChangeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void mrrhq(XmlWriter writer, Rebex.Ews30.afodv source)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(Rebex.Ews30.xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}

			// A null phumn, or one of a type other than the three listed, writes no identifier
			// element.
			if (source.phumn != null)
			{
				if (source.phumn.GetType() == typeof(Rebex.Ews30.rollb))
				{
					itemIdSerializer = Rebex.Ews30.rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemIdSerializer.mrrhq(writer, ((Rebex.Ews30.rollb)(source.phumn)));
				}
				if (source.phumn.GetType() == typeof(Rebex.Ews30.rurby))
				{
					recurringMasterItemIdSerializer = Rebex.Ews30.ltmxb.ptljf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					recurringMasterItemIdSerializer.mrrhq(writer, ((Rebex.Ews30.rurby)(source.phumn)));
				}
				if (source.phumn.GetType() == typeof(Rebex.Ews30.fkivq))
				{
					occurrenceItemIdSerializer = Rebex.Ews30.dxgpq.zjovo("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					occurrenceItemIdSerializer.mrrhq(writer, ((Rebex.Ews30.fkivq)(source.phumn)));
				}
			}

			// A null array writes no Updates element, while an empty array writes an empty one.
			if (source.pbqbu != null)
			{
				// The "t" prefix is given literally here rather than derived from the namespace,
				// as the outer element's prefix is.
				writer.WriteStartElement("t", "Updates", "http://schemas.microsoft.com/exchange/services/2006/types");
				for (int i = 0; (i < source.pbqbu.Length); i = (i + 1))
				{
					// Each entry must be non-null, since GetType is called on it. For the entries
					// [zrmxo, mzxoc] the output is SetItemField then DeleteItemField, and an entry
					// of any other ixiip type writes nothing.
					Rebex.Ews30.ixiip item = source.pbqbu[i];
					if (item.GetType() == typeof(Rebex.Ews30.zrmxo))
					{
						setItemFieldSerializer = Rebex.Ews30.pxooi.bvimh("SetItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						setItemFieldSerializer.mrrhq(writer, ((Rebex.Ews30.zrmxo)(item)));
					}
					if (item.GetType() == typeof(Rebex.Ews30.coxou))
					{
						appendToItemFieldSerializer = Rebex.Ews30.AppendToItemFieldSerializer.Get("AppendToItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						appendToItemFieldSerializer.mrrhq(writer, ((Rebex.Ews30.coxou)(item)));
					}
					if (item.GetType() == typeof(Rebex.Ews30.mzxoc))
					{
						deleteItemFieldSerializer = Rebex.Ews30.wuoqx.znalg("DeleteItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						deleteItemFieldSerializer.mrrhq(writer, ((Rebex.Ews30.mzxoc)(item)));
					}
				}

				// Closes Updates before the outer element is closed below, keeping the nesting
				// balanced.
				writer.WriteEndElement();
			}

			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
