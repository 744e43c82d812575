using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Xml element 'Range'.
	/// </summary>
	internal class Range : VPR
	{
		/// <summary>
		/// Initializes a new instance of 'Range' class.
		/// </summary>
		public Range(string name, string xmlNamespace) : base(name, xmlNamespace) { }

        /// <summary>
        /// Gets [Range] element singleton.
        /// </summary>
        /// <param name="name">Element name.</param>
        /// <param name="xmlNamespace">XML namespace where the value is valid.</param>
        public static Range GetInstance(string name, string xmlNamespace)
        {
            // The key is namespace plus "/" plus name, so the same name under another namespace is
            // a different instance.
            Range value = NA.Z<Range>(xmlNamespace + "/" + name);
            if (value == null)
            {
                value = new Range(name, xmlNamespace);
                NA.T(value);
            }
            return value;
        }


		/// <summary>
		/// Serializes the element into XML.
		/// </summary>
		/// <param name="writer">Writer to write to.</param>
		/// <param name="context">Serializer context.</param>
		public void Serialize(XmlWriter writer, YWJ context)
		{
			// Start and end are both guarded by the same null check, so without a name only the
			// inner content is written.
			if (ElementName != null)
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);

			// StartDate is always written in the types namespace, whatever namespace this element
			// itself uses, and takes its value from context.R.
			ValueWriter.J(writer, context.R, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);

			if (ElementName != null)
				writer.WriteEndElement();
		}


	} // Range
} // Rebex.Exchange
