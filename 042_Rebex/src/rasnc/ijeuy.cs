using System.Xml;

namespace rasnc
{
	/// <summary>
	/// Represents an XML element that writes a start date.
	/// </summary>
	internal class ijeuy : xmckb
	{
		public static ijeuy uerdx(string name, string uri)
		{
			// Lookup key is the namespace URI and name joined by a slash; a new element is created
			// and passed to ciatp.tfkpi only when this returns null.
			ijeuy element = ciatp.rnkkh<ijeuy>(uri + "/" + name);
			if (element == null)
			{
				element = new ijeuy(name, uri);
				ciatp.tfkpi(element);
			}
			return element;
		}
	
		/// <summary>
		/// Creates <c>XML</c> element.
		/// </summary>
		/// <param name="name">The unqualified name of the new XML element.</param>
		/// <param name="uri">The namespace URI that the new XML element is in.</param>
		public ijeuy(string name, string uri)
			: base(name, uri)
		{
		}

		/// <summary>
		/// Write the properties of this element to a specified <see cref="XmlWriter" />.
		/// </summary>
		/// <param name="writer">The <b>XmlWriter</b>.</param>
		/// <param name="value">The <see cref="nphks" /> that owns this element.</param>
		public void nivjp(XmlWriter writer, nphks value)
		{
			if (kplmf != null)
			{
				writer.WriteStartElement(illbb.iaqrm(emarv), kplmf, emarv);
			}

			honyy.rmnuw(writer, value.bdsqr, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", rjpid.lejpb);

			// Same check as the opening so the end tag is written only when a start tag was.
			if (kplmf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
