/*
 * Looks up or creates element instances keyed by namespace and local name, and writes each one as
 * an empty XML element whose prefix comes from lmscw.dknqk.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.IO;
using Rebex.IO.Compression;

namespace vhsdr
{
	internal class EmptyViewElement : hodil
	{
		public static EmptyViewElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, e.g. "urn:a" and "View" give
			// "urn:a/View"; on a miss a new instance is built and passed to jcmhq.zelnz.
			EmptyViewElement element=jcmhq.xlbne<EmptyViewElement>(namespaceUri+"/"+localName);
			if (element == null)
			{
				element = new EmptyViewElement(localName, namespaceUri);
				jcmhq.zelnz(element);
			}
			return element;
		}

		public  EmptyViewElement(string localName, string namespaceUri) : base(localName, namespaceUri) { }

		public void Write(XmlWriter writer, bjzuo view)
		{
			if (lhfxj != null)
			{
				writer.WriteStartElement(lmscw.dknqk(sxvfy), lhfxj, sxvfy);
			}
			if (lhfxj != null)
			{
				// Nothing is written between start and end, so the element is empty; when lhfxj is
				// null neither tag is written.
				writer.WriteEndElement();
			}
		}
	}
}
