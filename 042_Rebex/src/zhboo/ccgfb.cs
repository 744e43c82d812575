/*
 * Returns one shared instance per namespace and name, creating and registering it on the first
 * request, and writes an empty element only when fciaz is set.
 */
using System.Xml;
using System.Xml.Schema;

namespace zhboo
{
	internal class ccgfb:yagnn
	{
		public static new ccgfb qzdsx(string name,string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			ccgfb instance;instance= dwdvu.soegr<ccgfb>(namespaceUri + "/" + name);
			if (instance == null) {
				instance= new ccgfb(name,namespaceUri);
				dwdvu.biury(instance);
			}
			return instance;
		}
		public ccgfb(string name,string namespaceUri):base(name,namespaceUri)
		{
		}
		public void assmp(System.Xml.XmlWriter writer,ywknz user)
		{
			if (fciaz != null) {
				writer.WriteStartElement(lxcoo.vjvcg(rjlom), fciaz,rjlom);
			}
			if (fciaz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
