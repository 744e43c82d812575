/*
 * Builds SOAP headers made of one empty element and writes them out, reusing a cached instance for
 * each namespace and name pair.
 */
namespace Rebex.Net 
{
	using System.Xml;

	/// <summary>
	/// Represents a SOAP header consisting of a single empty element.
	/// </summary>
	internal class EmptyElementHeader : SoapHeader
	{
		public static EmptyElementHeader FromUri(string p0, string p1)
		{
			// The lookup key is the namespace, a slash, then the name, e.g. "urn:a" and "B" give
			// "urn:a/B".
			EmptyElementHeader header = Cache.Get<EmptyElementHeader>(p1 + "/" + p0);
			if (header == null)
			{
				header = new EmptyElementHeader(p0, p1);
				Cache.Save(header);
			}
			return header;
		}

		public EmptyElementHeader(string name, string ns) : base(name, ns)
        {
        }

		public void Write(XmlWriter p0, SoapNamespaceManager p1)
		{
			// A null Name writes nothing at all; the two matching checks keep the start and end
			// tags paired.
			if (Name != null)
			{
				p0.WriteStartElement(SoapPrefixes.GetPrefix(Namespace), Name, Namespace);
			}
			if (Name != null)
			{
				p0.WriteEndElement();
			}
		}
	}
}
