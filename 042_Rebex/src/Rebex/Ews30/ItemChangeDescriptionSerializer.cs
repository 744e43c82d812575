/*
 * Writes an ixiip value by handing all of it to the bkegk serializer's hkuar, wrapped in a zimpc
 * element only when zimpc is non-null; the bkegk serializer comes from bkegk.hffbq(null,
 * namespace) at construction.
 */
namespace Rebex.Ews30
{
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class ItemChangeDescriptionSerializer : Rebex.Ews30.sqdeb<Rebex.Ews30.ixiip>
	{
		
		private Rebex.Ews30.bkegk changeDescriptionSerializer;
		
		public static ItemChangeDescriptionSerializer Get(string localName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + localName;
			var obj = Rebex.Ews30.zisuh.wrqqn<ItemChangeDescriptionSerializer>(key);
			if (obj == null)
			{
				obj = new ItemChangeDescriptionSerializer(localName, xmlNamespace);
				Rebex.Ews30.zisuh.gbcdu(obj);
			}

			return obj;
		}

		public ItemChangeDescriptionSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Fetched once here, so every write reuses the same bkegk instance instead of looking
			// it up again.
			this.changeDescriptionSerializer = Rebex.Ews30.bkegk.hffbq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, Rebex.Ews30.ixiip source)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(Rebex.Ews30.xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}

			changeDescriptionSerializer.hkuar(writer, source);
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
