/*
 * Writes a tijtl value by delegating all of its content to the bkegk serializer's hkuar,
 * optionally inside a wrapping element named by zimpc; that bkegk serializer is fetched once, with
 * a null name, when the instance is built.
 */
namespace Rebex.Ews30
{
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class FolderChangeDescriptionSerializer : Rebex.Ews30.sqdeb<Rebex.Ews30.tijtl>
	{
		
		private Rebex.Ews30.bkegk changeDescriptionSerializer;
		
		public static FolderChangeDescriptionSerializer Get(string localName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + localName;
			var obj = Rebex.Ews30.zisuh.wrqqn<FolderChangeDescriptionSerializer>(key);
			if (obj == null)
			{
				obj = new FolderChangeDescriptionSerializer(localName, xmlNamespace);
				Rebex.Ews30.zisuh.gbcdu(obj);
			}

			return obj;
		}

		public FolderChangeDescriptionSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			this.changeDescriptionSerializer = Rebex.Ews30.bkegk.hffbq(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, Rebex.Ews30.tijtl source)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(Rebex.Ews30.xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}

			// Nothing else is written here, so the output is exactly what hkuar produces plus the
			// optional wrapper.
			changeDescriptionSerializer.hkuar(writer, source);
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
