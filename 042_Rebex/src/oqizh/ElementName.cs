namespace oqizh
{
	// XML element name qualified by its namespace, shared through a cache
	internal class ElementName : lbazv
    {
       public static ElementName GetOrCreate(string localName, string namespaceUri)
       {
           // The key joins namespace and local name, so equal local names in different namespaces
           // are cached separately.
           ElementName a = aozer.blnce<ElementName>(namespaceUri + "/" + localName);
           if (a == null)
           {
               a = new ElementName(localName, namespaceUri);
               aozer.znckw(a);
           }
           return a;
       }
       public ElementName(string localName, string namespaceUri)
           : base(localName, namespaceUri)
       {
       }
		// saves XML for this element into passed XmlWriter
		public void WriteElement(System.Xml.XmlWriter writer, fooah context)
		{
			if (xpiur != null)
				writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
			// Same test as the start, so an end is only written after a start.
			if (xpiur != null)
				writer.WriteEndElement();
		}

	}
}
