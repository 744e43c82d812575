namespace xxeeh
{
    #region Using Directives
    using System.Xml;
    #endregion

    /// <summary>
    /// Wraps an XML Schema element.
    /// </summary>
    internal class StartDateElement : zwemy
    {
        #region Factory methods
        /// <summary>
        /// Gets an instance of this class given an element name and its namespace.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        /// <param name="xmlNamespace">The namespace the element belongs to.</param>
        /// <returns>The cached or newly registered instance.</returns>
        public static StartDateElement GetInstance(string elementName, string xmlNamespace)
        {
            // The key has the same form as in the other factory: namespace, slash, name, e.g.
            // "ns/Start".
            string localName = xmlNamespace + "/" + elementName;
            StartDateElement elementValue = zisuh.wrqqn<StartDateElement>(localName);

            if (elementValue == null)
            {
                elementValue = new StartDateElement(elementName, xmlNamespace);
                zisuh.gbcdu(elementValue);
            }

            return elementValue;
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="StartDateElement"/> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        /// <param name="xmlNamespace">The namespace the element belongs to.</param>
        public StartDateElement(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) { }

        /// <summary>
        /// Serializes this schema element.
        /// </summary>
        /// <param name="writer">The XmlWriter.</param>
        /// <param name="value">The start meeting value.</param>
        public void Serialize(XmlWriter writer, jesov value)
        {
            // zimpc is the wrapper's local name and xtwsz its namespace; with zimpc null the value
            // goes straight into the current element.
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            // The inner element's name and namespace are fixed here, not taken from this instance.
            ylrii.jupmx(writer, value.uajfy, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            // Must mirror the opening test so start and end calls stay balanced.
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
