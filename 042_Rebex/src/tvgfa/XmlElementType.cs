using System.Xml;

namespace tvgfa
{
	/// <summary>
	/// Represents an XML element type.
	/// </summary>
	internal class XmlElementType : fcnwt
	{
		/// <summary>
		/// Searches for and gets the specified element type.
		/// The GetOrCreate method creates and registers a new object if the specified type does not exist.
		/// </summary>
		/// <param name="name">The local name of the element.</param>
		/// <param name="namespaceUri">The namespace URI of the element.</param>
		public static XmlElementType GetOrCreate(string name, string namespaceUri)
		{
			// Key joins namespace and local name, e.g. "urn:x" and "Item" give "urn:x/Item"; a
			// null namespace concatenates as empty, so it shares an entry with "".
			string key = namespaceUri + "/" + name;
			XmlElementType da = ibqnk.wswpj<XmlElementType>(key);

			// Not found: create and register it, so later calls with the same key return this
			// instance.
			if (da == null)
			{
				da = new XmlElementType(name, namespaceUri);
				ibqnk.nqsjo(da);
			}
			return da;
		}


		/// <summary>
		/// Creates a new instance of the XmlElementType class based on the parameters specified.
		/// </summary>
		/// <param name="name">The local name of the element type.</param>
		/// <param name="namespaceUri">The namespace URI of the element type.</param>
		public XmlElementType(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		/// <summary>
		/// Writes the element to the <see cref="XmlWriter" />.
		/// </summary>
		/// <param name="writer">The <see cref="XmlWriter" /> to which you want to write.</param>
		/// <param name="state">A <see cref="lcmjj" /> instance used for writing the object.</param>
		public void WriteElement(XmlWriter writer, lcmjj state)
		{
			// Nothing is written between start and end, so the element is empty; when lulcw is
			// null neither call runs.
			if (lulcw != null)
				writer.WriteStartElement(iutph.pxsue(hbkmc), lulcw, hbkmc);
			if (lulcw != null)
				writer.WriteEndElement();
		}
	}
}
