using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Xml element 'CalendarView'.
	/// </summary>
	internal class CalendarView : VPR
	{
		/// <summary>
		/// Initializes a new instance of 'CalendarView' class.
		/// </summary>
		public CalendarView(string name, string xmlNamespace) : base(name, xmlNamespace) { }

        /// <summary>
        /// Gets [CalendarView] element singleton.
        /// </summary>
        /// <param name="name">Element name.</param>
        /// <param name="xmlNamespace">XML namespace where the value is valid.</param>
        public static CalendarView GetInstance(string name, string xmlNamespace)
        {
            // The cache key is the namespace, a slash and the name, so the same name in two
            // namespaces gives two separate instances.
            CalendarView value = NA.Z<CalendarView>(xmlNamespace + "/" + name);
            // On a miss a new instance is built and handed to NA.T, and later calls look it up
            // under that key.
            if (value == null)
            {
                value = new CalendarView(name, xmlNamespace);
                NA.T(value);
            }
            return value;
        }


		/// <summary>
		/// Serializes the element into XML.
		/// </summary>
		/// <param name="writer">Writer to write to.</param>
		/// <param name="context">Serializer context.</param>
		public void Serialize(XmlWriter writer, IEK context)
		{
			// With a null element name no wrapper element is written, and the end call below is
			// skipped the same way to keep the XML balanced.
			if (ElementName != null)
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);



			if (ElementName != null)
				writer.WriteEndElement();
		}


	} // CalendarView
} // Rebex.Exchange
