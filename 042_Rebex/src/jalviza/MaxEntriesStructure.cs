namespace jalviza
{
	internal class MaxEntriesStructure : xisvx
	{
		//operations
		/// <summary>
		/// Returns a cached singleton instance of the <see cref="MaxEntriesStructure"/> type initialized with the specified parameters.
		/// </summary>
		/// <param name="localName">Value of the structure's local XML element name.</param>
		/// <param name="namespaceUri">Value of the structure's XML namespace.</param>
		public static MaxEntriesStructure GetInstance(string localName, string namespaceUri)
		{
			// Cache key joins namespace and name with a slash, e.g. "urn:a" and "B" give
			// "urn:a/B"; a miss builds and registers a new instance.
			var template = bydoy.mjwmy<MaxEntriesStructure>(namespaceUri + "/" + localName);
			if (template == null)
			{
				template = new MaxEntriesStructure(localName, namespaceUri);
				bydoy.algre(template);
			}
			return template;
		}
		//constructors
		public MaxEntriesStructure(string parLocalName, string parNamespaceUri) : base(parLocalName, parNamespaceUri)
		{
		}
		public void Save(System.Xml.XmlWriter writer, gvvdm obj)
		{
			// With honhq null no wrapper is written, so children go into whatever element is
			// already open.
			if (honhq != null)
			{
				writer.WriteStartElement(ydsyt.xcizu(xraqi), honhq, xraqi);
			}
			if (obj.bgjhc)
			{
				qfxnh.etcff(writer, obj.buhxa, @"MaxEntriesReturned", @"http://schemas.microsoft.com/exchange/services/2006/types", ilvgg.beeha);
			}
			if (honhq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
