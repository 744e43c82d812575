/*
 * Looks up a registered element-name object by a namespace/name key, creating and registering one
 * on a miss, and writes it as an empty XML element.
 */
namespace ccwsx
{
	internal class EwsElementName : ugydj
	{
		public static EwsElementName GetOrCreate(string name, string @namespace)
		{
			// Name "Item" in namespace "ns" gives key "ns/Item".
			EwsElementName obj = igtto.afuul<EwsElementName>(@namespace + "/" + name);
			if(obj == null)
			{
				obj = new EwsElementName(name, @namespace);
				igtto.fzwoy(obj);
			}
			return obj;
		}

		public EwsElementName(string name, string @namespace)
			: base(name, @namespace)
		{
		}

		public void Write(System.Xml.XmlWriter writer, iorrk context)
		{
			if(base.udodl != null)
			{
				writer.WriteStartElement(ywwfn.wtylz(azrfd), base.udodl, azrfd);
			}
			// The same null test as the start keeps the end tag balanced.
			if(base.udodl != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
