namespace rennorex
{
	using System.Xml;

	/// <summary>
	/// Element written as an empty tag.
	/// </summary>
	internal class sktet : rebiw
	{
		/// <summary>
		/// Gets the shared instance of this element.
		/// </summary>
		/// <param name="elementName">Name of the element.</param>
		/// <param name="xmlNamespace">The XML namespace.</param>
		/// <returns>Shared instance of the element.</returns>
		public static sktet okjcv(string elementName, string xmlNamespace)
		{
			// The key joins namespace and element name with a slash, so the same name in two
			// namespaces gets separate instances.
			var el = bnvth.rovfl<sktet>(xmlNamespace + "/" + elementName);
			if (el == null)
			{
				el = new sktet(elementName, xmlNamespace);
				bnvth.alyjf(el);
			}
			return el;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="sktet"/> class.
		/// </summary>
		/// <param name="elementName">Name of the element.</param>
		/// <param name="xmlNamespace">The XML namespace.</param>
		public sktet(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Writes the element to an XML writer.
		/// </summary>
		/// <param name="writer">The writer.</param>
		/// <param name="value">The value to be written.</param>
		public void nnlwr(XmlWriter writer, mwmns value)
		{
			// When wofwi is null, nothing at all is written to the writer.
			if (wofwi == null)
			{
				return;
			}

			writer.WriteStartElement(mleiv.akfwp(rlxns), wofwi, rlxns);
			// Ending right after the start leaves the element with no content.
			writer.WriteEndElement();
		}
	}
}
