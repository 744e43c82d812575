using System.Xml;
using Rebex.Net;
using Rebex.Mail;

namespace kjxap
{
	internal class ResponseElement : hpfhg
	{
		/// <summary>
		/// Returns the cached instance for the specified element name and namespace, creating and caching a new one if none exists.
		/// </summary>
		public static ResponseElement GetOrCreate(string elementName, string elementNamespace)
		{
			// The cache key joins namespace and name with a slash, so namespace "ns" and name
			// "Item" give "ns/Item".
			ResponseElement o = gvcrn.widmi<ResponseElement>(elementNamespace + "/" + elementName);
			if (o == null)
			{
				o = new ResponseElement(elementName, elementNamespace);
				gvcrn.ebonl(o);
			}
			return o;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ResponseElement" /> class with the specified element name and namespace.
		/// </summary>
		public ResponseElement(string elementName, string elementNamespace) : base(elementName, elementNamespace)
		{
		}

		/// <summary>
		/// Writes this element as an empty element.
		/// </summary>
		public void WriteElement(XmlWriter source, ctnah mod)
		{
			// Nothing is written when oixsj is null. The start and end share this check, so an end
			// is never written without its start.
			if (oixsj != null)
			{
				source.WriteStartElement(tzlyy.otfnv(neddg), oixsj, neddg);
			}
			if (oixsj != null)
			{
				source.WriteEndElement();
			}
		}
	}
}
