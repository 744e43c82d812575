/*
 * Keeps one shared element-name object per namespace and name pair, and writes it out as an empty
 * XML element.
 */
using System.Xml;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;


namespace rudkg
{
	internal class QualifiedElementName : ukeen
	{
		public static QualifiedElementName GetOrCreate (string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "item" give
			// "urn:a/item".
			QualifiedElementName instance = tzomv.ieqoa<QualifiedElementName> (namespaceUri + '/' + name);  if (instance == null)
			{
				// Registering the new instance lets later calls with the same pair reuse it.
				instance = new QualifiedElementName (name, namespaceUri);  tzomv.tyysn (instance);
			}
			return instance;
		}
		public  QualifiedElementName (string name, string namespaceUri) : base (name, namespaceUri)
		{
		}
		public void WriteElement (XmlWriter writer, yvhip context)
		{
			// When rgtpb is null nothing is written. Otherwise the start and end tags are written
			// back to back, giving an empty element.
			if (rgtpb != null)
			{
				writer.WriteStartElement (hjxpo.ggpqe (iduea), rgtpb, iduea);
			}
			if (rgtpb != null)
			{
				writer.WriteEndElement ();
			}
		}
	}
}
