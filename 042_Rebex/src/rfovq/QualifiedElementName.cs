/*
 * Returns shared name instances found by namespace and local name, and writes each one as an
 * element with no content.
 */
namespace rfovq
{
	using System.Xml;
	
	internal class QualifiedElementName : pvdnq
	{
		public static QualifiedElementName GetOrCreate(string localName, string namespaceUri)
		{
			QualifiedElementName le;
			// The lookup key joins the namespace URI and local name with a slash, so "urn:a" and
			// "item" give "urn:a/item".
			le = lidmc.dtzlp<QualifiedElementName>(namespaceUri + "/" + localName);	
			if (le == null)
			{
				// On a miss, the new instance is passed to lidmc.llgfy after it is built.
				le = new QualifiedElementName(localName,namespaceUri);
				lidmc.llgfy(le);
			}
			return le;
		}
		
		public QualifiedElementName(string localName,string namespaceUri)
		: 
		base(localName,namespaceUri)
		{
		}
		
		public void WriteElement(
			XmlWriter writer,
			jhgtm context
			)
		{
			// If iuswq is null, nothing is written. Otherwise the start and end tags are written
			// back to back.
			if (iuswq!= null)
				writer.WriteStartElement(nfwtf.nhdwt(vtnpw),this.iuswq,vtnpw);
			if (iuswq!= null)
				writer.WriteEndElement();
		}
}
}
