using System.Xml;

namespace kgduy
{
	/// <summary>
	/// Represents an EWS element that is written as an empty XML element.
	/// </summary>
	internal class cvslm : sjswq
	{
		/// <summary>
		/// Returns the cached element with the specified qualified name, creating and registering it if needed.
		/// </summary>
		public static cvslm hnlli(string elementName, string xmlNamespace)
		{
			// The lookup key joins namespace and name with a slash, so "ns" and "Item" give
			// "ns/Item".
			var element = juwix.fojfn<cvslm>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new cvslm(elementName, xmlNamespace);
				juwix.jtdbd(element);
			}
			return element;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="cvslm"/> class.
		/// </summary>
		/// <param name="elementName">Name of the XML element.</param>
		/// <param name="xmlNamespace">The XML namespace.</param>
		public cvslm(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Called when the element is being serialized.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		/// <param name="request">The serialized data.</param>
		public void vhwiy(XmlWriter writer, dmskd request)
		{
			// When gyetg is null nothing is written; otherwise a start tag followed directly by an
			// end tag produces an empty element.
			if (gyetg != null)
				writer.WriteStartElement(njywi.orbpb(phygo), gyetg, phygo);

			// Same check as the start tag, so an end element is written only when a start element
			// was.
			if (gyetg != null)
				writer.WriteEndElement();
		}
	}
}
