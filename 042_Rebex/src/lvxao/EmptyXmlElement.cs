/*
 * Writes an XML element that has no attributes or content, and reuses one instance per namespace
 * and local name through a lookup on xpast.
 */
namespace lvxao
{
	#region EmptyXmlElement

	class EmptyXmlElement : omdvo
	{
		public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins the namespace and local name with "/", so "urn:a" and "b" give
			// "urn:a/b".
			EmptyXmlElement sv = xpast.rustw<EmptyXmlElement>(namespaceUri + "/" + localName);
			if (sv == null)
			{
				sv = new EmptyXmlElement(localName, namespaceUri);
				xpast.sqtpb(sv);
			}

			return sv;
		}

		#region xml serialization io

		public EmptyXmlElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteXml(System.Xml.XmlWriter writer, swhah context)
		{
			if (this.deqia != null)
			{
				writer.WriteStartElement(sphqa.nhaxu(this.ykwbj), this.deqia, this.ykwbj);
			}

			// The start tag is closed right away. When deqia is null, nothing at all is written.
			if (this.deqia != null)
			{
				writer.WriteEndElement();
			}
		}

		#endregion
	}
	#endregion
}
