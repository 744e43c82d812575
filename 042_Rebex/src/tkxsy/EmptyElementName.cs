/*
 * Caches XML element descriptors by namespace and local name, and writes each as an empty element.
 */
using System.Xml;
using Rebex.Mail;
namespace tkxsy
{
	internal class EmptyElementName : omxvq
	{
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
		{
			// A miss creates a new instance and registers it via wafxb, so later calls with the
			// same key find it.
			EmptyElementName name = jmjuo.aqxsi<EmptyElementName>(namespaceUri + "/" + localName);
			if (name == null) {
				name = new EmptyElementName(localName, namespaceUri);
				jmjuo.wafxb(name);
			}
			return name;
		}

		public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteEmpty(XmlWriter xmlWriter, vmfze context)
		{
			// Nothing is written when etffm is null; otherwise the end tag directly follows the
			// start tag.
			if (etffm != null) {
				xmlWriter.WriteStartElement(bdnjd.gykny(kpkkk), etffm, kpkkk);
			}
			if (etffm != null) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
