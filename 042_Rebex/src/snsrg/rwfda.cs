/*
 * Finds or creates a shared rwfda for a namespace and name, and writes it as an empty XML element
 * when vldsf is set.
 */
using System.Xml;

namespace snsrg
{
	internal class rwfda
		: hovin
	{
		public static rwfda qcusk(string name, string namespaceUri)
		{
			// The key is namespaceUri + "/" + name; a null result leads to creating and storing a
			// new instance.
			rwfda instance = lqjbm.rgdlf< rwfda >(namespaceUri + "/" + name);
			if ( instance == null) {
				instance = new rwfda(name, namespaceUri);
				lqjbm.uqhxb(instance);
			}
			return instance;
		}

		public rwfda(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void dgzqr(System.Xml.XmlWriter writer, yigfp context)
		{
			if (vldsf != null) {
				// vldsf is the local name and ywmza the namespace URI, with the prefix derived
				// from ywmza.
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
				
			}
			if ( vldsf != null) {
				writer.WriteEndElement();
			}
		}
	}
}
