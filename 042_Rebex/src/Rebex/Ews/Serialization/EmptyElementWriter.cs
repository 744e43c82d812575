namespace Rebex.Ews.Serialization
{
	internal class EmptyElementWriter : zwemy
	{

		/// <summary>
		/// factory method - gets a shared instance of this type for the specified element in the specified XML namespace
		/// </summary>
		public static EmptyElementWriter GetInstance(string elementName, string xmlNamespace)
		{
			// Instances are cached under the namespace, a slash and the element name, so each pair
			// of element name and namespace shares one writer.
			EmptyElementWriter ret = zisuh.wrqqn<EmptyElementWriter>(xmlNamespace + "/" + elementName);
			if (ret == null)
			{
				ret = new EmptyElementWriter(elementName, xmlNamespace);
				zisuh.gbcdu(ret);
			}

			return ret;
		}


		/// <summary>
		///	creates new instance for the specified element name and XML namespace
		/// </summary>
		public EmptyElementWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}


		/// <summary>
		/// writes the value as an empty XML element
		/// </summary>
		public void Write(System.Xml.XmlWriter writer, sspgc value)
		{
			// Nothing is written between start and end, so the element is always empty; when zimpc
			// is null nothing is written.
			if (zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}

			if (zimpc != null)
			{
				writer.WriteEndElement();
			}
		}


	}

}
