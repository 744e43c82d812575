/*
 * Keeps one descriptor per namespace and element name in a shared registry, creating and
 * registering it on first request, and writes that element as an empty start and end pair.
 */
using System.Xml;

namespace jikdl
{
	internal class ElementNameDescriptor : lgvsz
	{
		#region Public methods

		public static ElementNameDescriptor GetOrCreate(string elementName, string xmlNamespace)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "x" give
			// "urn:a/x".
			ElementNameDescriptor descriptor = eusok.cxyuh<ElementNameDescriptor>(xmlNamespace + "/" + elementName);
			if (descriptor == null)
			{
				descriptor = new ElementNameDescriptor(elementName, xmlNamespace);
				eusok.dbujf(descriptor);
			}
			return descriptor;
		}

		public ElementNameDescriptor(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void WriteElement(XmlWriter writer, egtgf context)
		{
			if (hktks != null)
			{
				// The start tag takes hktks as its local name and eeufl as its namespace; since
				// the end tag follows at once, the element is always written without content.
				writer.WriteStartElement(pdbrl.gmmpk(eeufl), hktks, eeufl);
			}
			if (hktks != null)
			{
				writer.WriteEndElement();
			}
		}

		#endregion
	}
}
