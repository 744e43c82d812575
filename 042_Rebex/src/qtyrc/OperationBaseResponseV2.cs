using System.Xml;
using System.Xml.Schema;

namespace qtyrc
{
	/// <summary>
	/// Writes only the wrapper element, with no child content.
	/// </summary>
	internal class OperationBaseResponseV2 : vxjaw
	{
		/// <summary>
		/// Returns the cached serializer for the given element, creating it when needed.
		/// </summary>
		/// <param name="name">The element name.</param>
		/// <param name="ns">The element namespace.</param>
		public static OperationBaseResponseV2 GetOrCreate(string name, string ns)
		{
			// The cache key is the namespace, a slash, then the name.
			OperationBaseResponseV2 serializer = bdsin.czmyb<OperationBaseResponseV2>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new OperationBaseResponseV2(name, ns);
				// Registering the new instance lets later calls for the same pair reuse it instead
				// of building another.
				bdsin.xqlqt(serializer);
			}
			return serializer;
		}

		public OperationBaseResponseV2(string name, string ns) : base(name, ns)
		{
		}

		/// <summary>
		/// Serializes the output data into SOAP XML.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		/// <param name="data">The response data.</param>
		public void Serialize(XmlWriter writer, ntvvg data)
		{
			// write the header
			if (tcmqm != null)
				writer.WriteStartElement(dilpg.ntkfq(qckuw), tcmqm, qckuw);

			// write the closing tag
			if (tcmqm != null)
				writer.WriteEndElement();
		}
	}
}
