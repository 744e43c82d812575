using System.Xml;
using kgduy;
namespace kgduy
{
	/// <summary>
	/// Represents an XML element identified by its name and namespace.
	/// </summary>
	internal class EwsXmlElement : sjswq
	{
		/// <summary>
		/// Returns the registered instance for the given element, creating and registering it if needed.
		/// </summary>
		/// <param name="elementName">Name of the element.</param>
		/// <param name="xmlNamespace">The XML namespace.</param>
		public static EwsXmlElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The lookup key joins namespace and name with a slash, so name "Item" in namespace
			// "ns" gives "ns/Item"; the same pair always maps to one key.
			EwsXmlElement element = juwix.fojfn<EwsXmlElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				// Reached only when nothing is registered under that key, so later calls return
				// this instance.
				element = new EwsXmlElement(elementName, xmlNamespace);
				juwix.jtdbd(element);
			}
			return element;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EwsXmlElement" /> class.
		/// </summary>
		/// <param name="elementName">Name of the element.</param>
		/// <param name="xmlNamespace">The XML namespace.</param>
		public EwsXmlElement(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Writes the XML representation of the object to the XmlWriter.
		/// </summary>
		/// <param name="writer">The writer.</param>
		/// <param name="context">The writing context.</param>
		public void WriteTo(XmlWriter writer, clqht context)
		{
			if (gyetg != null)
			{
				writer.WriteStartElement(njywi.orbpb(phygo), this.gyetg, this.phygo);
			}
			// Same test as the start, so an end element is written only after a matching start,
			// producing an empty element.
			if (gyetg != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
