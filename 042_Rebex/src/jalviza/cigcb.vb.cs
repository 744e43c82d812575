/*
 * Finds or creates and registers an element for each namespace and local name, and writes it to
 * XML as an empty element.
 */
using jalviza;
using System.Xml;
using System.Xml.Serialization;

namespace jalviza
{
	internal class QualifiedElement : xisvx
	{
		public static QualifiedElement GetOrCreate(string localName, string namespaceUri)
		{
            // The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            var draterior = bydoy.mjwmy<QualifiedElement>(namespaceUri + "/" + localName);
			if (draterior == null)
			{
				draterior = new QualifiedElement(localName, namespaceUri);
				bydoy.algre(draterior);
			}
            
			return draterior;
		}
        
		public QualifiedElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteEmpty(XmlWriter writer, mkqfl messageType)
		{
			if (this.honhq != null)
			{
                var prefix = ydsyt.xcizu(xraqi);
				writer.WriteStartElement(prefix, this.honhq, xraqi);
			}

			// Closing under the same check keeps the start and end tags paired, and nothing is
			// written when honhq is null.
			if (this.honhq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
