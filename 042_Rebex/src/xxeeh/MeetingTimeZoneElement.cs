namespace xxeeh
{
    #region Using Directives
    using System.Xml;
    #endregion

    internal class MeetingTimeZoneElement : zwemy
    {
        #region Factory methods
        public static MeetingTimeZoneElement GetInstance(string elementName, string xmlNamespace)
        {

            // Cache key is namespace, slash, name: "ns" and "Item" give "ns/Item".
            string localName = xmlNamespace + "/" + elementName;
            MeetingTimeZoneElement elementValue = zisuh.wrqqn<MeetingTimeZoneElement>(localName);

            // Null means nothing is cached yet; registering makes later calls with this pair
            // return this instance.
            if (elementValue == null)
            {
                elementValue = new MeetingTimeZoneElement(elementName, xmlNamespace);
                zisuh.gbcdu(elementValue);
            }

            return elementValue;
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MeetingTimeZoneElement"/> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        /// <param name="xmlNamespace">The namespace the element belongs to.</param>
        public MeetingTimeZoneElement(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) { }

        /// <summary>
        /// Serializes this schema element.
        /// </summary>
        /// <param name="writer">The XmlWriter.</param>
        /// <param name="value">The MeetingTimeZone Value.</param>
        public void Serialize(XmlWriter writer, ftfyj value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            // Same test as the opening check, so end and start stay paired and the caller's
            // element is never closed here.
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
