namespace kjxap
{
	using System.Xml;
	using rja;

	/// <summary>
	/// Request element that writes the requested item format.
	/// </summary>
	/// <threadsafety static="true" instance="false" />
	internal class FormatRequestElement : hpfhg
	{

		/// <summary>
		/// Returns a cached instance of the <see cref="FormatRequestElement" /> request with the specified parameters.
		/// </summary>
		public static FormatRequestElement GetInstance(string elemenName, string namespaceName)
		{
			// Cache key is namespace, slash, element name.
			FormatRequestElement result = gvcrn.widmi<FormatRequestElement>(namespaceName + "/" + elemenName);

			if (result == null)
			{
				result = new FormatRequestElement(elemenName, namespaceName);
				gvcrn.ebonl(result);
			}

			return result;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FormatRequestElement" /> class.
		/// </summary>
		public FormatRequestElement(string elementName, string namespaceName) : base(elementName, namespaceName)
		{

		}

		/// <summary>
		/// Writes this request element to the specified XML writer.
		/// </summary>
		public void Write(System.Xml.XmlWriter writer, iemdt request)
		{
			// When oixsj is null no wrapper is written and Format goes straight into the current
			// element; the matching check below must stay identical so start and end stay
			// balanced.
			if (oixsj != null)
				writer.WriteStartElement(tzlyy.otfnv(neddg), oixsj, neddg);

			// Format always uses the types namespace, whatever the wrapper's namespace.
			uosrt.xuyhc(writer, request.ajfmm, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", lmgfy.jkxps);
			
			if (oixsj != null)
				writer.WriteEndElement();
		}

	}
}
