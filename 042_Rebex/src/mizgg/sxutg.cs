namespace mizgg
{
	using System;
	using System.Xml;

	internal class sxutg : xrmtg
	{
		public static sxutg xukfk(string name, string namespaceUri)
		{
			// Cached under namespace and name joined by "/", e.g. "urn:a/Item".
			sxutg element = qosqf.sxhwx<sxutg>(namespaceUri + "/" + name);

			if (element == null)
			{
				element = new sxutg(name, namespaceUri);
				qosqf.riodz(element);
			}

			return element;
		}
		public sxutg(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		/// <summary>
		/// Writes elements to XML.
		/// </summary>
		/// <param name="writer">The writer.</param>
		/// <param name="version">Version of the service we are exporting to.</param>
		public void xaryh(XmlWriter writer, ahfea version)
		{
			if (dxtod != null)
			{
				writer.WriteStartElement(zkqhb.wgatd(obrqc), dxtod, obrqc);
			}

			// Same test as the start tag, so an end tag is only written after a start tag.
			if (dxtod != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
