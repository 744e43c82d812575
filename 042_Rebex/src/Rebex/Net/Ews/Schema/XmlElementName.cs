/*
 * Hands out one registered instance per namespace and local name, and writes that name as an empty
 * element.
 */
using System.Xml;
using Rebex.IO;
using Rebex.Security;
using Rebex.Net;


namespace Rebex.Net.Ews.Schema
{
	internal class XmlElementName : XmlQualifiedNameBase
	{

		public static XmlElementName GetOrCreate(string name, string ns)
		{
			// The lookup key is the namespace, a slash, then the local name.
			XmlElementName i = NameRegistry.Find<XmlElementName>(ns + "/" + name);
			if (i == null)
			{
				i = new XmlElementName(name, ns);
				NameRegistry.Register(i);
			}
			return i;
		}

		public XmlElementName(string name, string ns) : base(name, ns)
		{}

		public void WriteEmptyElement(XmlWriter x, SerializationContext h)
		{
			// A null LocalName writes nothing; both checks must agree so the start and end stay
			// paired.
			if (LocalName != null)
				x.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), LocalName, Namespace);

			if (LocalName != null)
				x.WriteEndElement();
		}

	}

}
