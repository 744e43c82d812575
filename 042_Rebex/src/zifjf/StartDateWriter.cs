/*
 * Writes an item's StartDate value as XML in the Exchange types namespace, optionally inside a
 * wrapper element, reusing one shared instance per namespace and name.
 */
using System.Xml;

namespace zifjf
{
	internal class StartDateWriter : oapbu
	{
		public static StartDateWriter GetOrCreate(string name, string namespaceUri)
		{
			StartDateWriter instance = xrpdl.objmg<StartDateWriter>(namespaceUri + "/" + name);
			// A null lookup creates and registers a new instance, so later calls with the same key
			// get it back.
			if (instance == null)
			{
				instance = new StartDateWriter(name, namespaceUri);
				xrpdl.uexvo(instance);
			}
			return instance;
		}
		public StartDateWriter(string name, string namespaceUri)
			:base(name, namespaceUri)
		{
		}
		public void Write(XmlWriter writer, ogfjq item)
		{
			// The same vylrz check guards the closing element, so start and end tags stay paired.
			if (vylrz != null)
			{
				writer.WriteStartElement(dclgd.adohi(hrgjn), vylrz, hrgjn);
			}
			noplt.fvcaj(writer, item.mgixa, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", gfvws.rwhdj);
			if (vylrz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
