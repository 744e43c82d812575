using System.Xml;
namespace vhsdr
{
	internal class QualifiedElementName : hodil
	{
	
		public static QualifiedElementName GetOrCreate(string localName, string namespaceUri) 
		{
			// The cache key is the namespace, a slash, then the local name.
			QualifiedElementName result = jcmhq.xlbne<QualifiedElementName>(namespaceUri + "/" + localName);
			if (result == null)
			{
				result = new QualifiedElementName(localName, namespaceUri);
				jcmhq.zelnz(result);
			}
			return result;
		}

		public QualifiedElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}
		
		/// <summary>
		/// Serializes current object into an XML document.
		/// </summary>
		/// <param name="writer">Writer to pass the output to.</param>
		/// <param name="context">Serialization context.</param>
		public void WriteXml(XmlWriter writer, frhsw context)
		{	
			if (lhfxj != null)
				writer.WriteStartElement(lmscw.dknqk(sxvfy), lhfxj, sxvfy);

			// Same check as above, so the end tag pairs with the start tag; a null lhfxj writes
			// nothing.
			if (lhfxj != null)
				writer.WriteEndElement();
		}
	}
}
