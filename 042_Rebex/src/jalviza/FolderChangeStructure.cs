namespace jalviza
{
	internal class FolderChangeStructure : xisvx
	{
		//operations
		/// <summary>
		/// Returns a cached singleton instance of the <see cref="FolderChangeStructure"/> type initialized with the specified parameters.
		/// </summary>
		/// <param name="localName">Value of the structure's local XML element name.</param>
		/// <param name="namespaceUri">Value of the structure's XML namespace.</param>
		public static FolderChangeStructure GetInstance(string localName, string namespaceUri)
		{
			// Instances are shared per namespace and name under the same slash-joined key.
			var template = bydoy.mjwmy<FolderChangeStructure>(namespaceUri + "/" + localName);
			if (template == null)
			{
				template = new FolderChangeStructure(localName, namespaceUri);
				bydoy.algre(template);
			}
			return template;
		}
		//constructors
		public FolderChangeStructure(string parLocalName, string parNamespaceUri) : base(parLocalName, parNamespaceUri)
		{
		}
		/// <summary>
		/// Writes only an empty element, or nothing at all when honhq is null.
		/// </summary>
		public void Save(System.Xml.XmlWriter writer, qiawr obj)
		{
			if (honhq != null)
			{
				writer.WriteStartElement(ydsyt.xcizu(xraqi), honhq, xraqi);
			}
			// Must mirror the check above so the end tag closes only an element opened here.
			if (honhq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
