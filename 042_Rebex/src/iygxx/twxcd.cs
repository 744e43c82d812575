/*
 * Gets or creates one cached instance per namespace and name pair, and writes it as an empty XML
 * element.
 */
using System.Xml;

namespace iygxx
{
	class twxcd : fcrvq
	{
		static new public twxcd crezq(string localName, string namespaceUri)
		{
			twxcd instance=lvzpn.ozsxj<twxcd>(namespaceUri+"/"+localName);
			if (instance==null)
			{
				instance=new twxcd(localName,namespaceUri);
				// Registering the new instance lets later calls with the same pair reuse it.
				lvzpn.yptgy(instance);
			}
			return instance;
		}

		public twxcd(string localName,string namespaceUri) : base(localName,namespaceUri) {}

		public void unhap(XmlWriter writer, ijpyy owner)
		{
			// Start and end are written back to back, so the element is empty; a null ckpup writes
			// nothing.
			if (ckpup!=null)
				writer.WriteStartElement(cjbdg.jgccc(abskx),ckpup,abskx);
			if (ckpup!=null)
				writer.WriteEndElement();
		}
	}
}
