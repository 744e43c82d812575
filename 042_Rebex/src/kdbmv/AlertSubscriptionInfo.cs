using System.Xml;

namespace kdbmv
{
    /// <summary>
    /// Represents AlertSubscriptionInfo element in EWS XML schema.
    /// </summary>
    internal class AlertSubscriptionInfo : wexba
    {
        /// <summary>
        /// Returns a cached or new instance of AlertSubscriptionInfo class.
        /// </summary>
        /// <param name="elementName">Local element name.</param>
        /// <param name="xmlNamespace">Element namespace.</param>
        public static AlertSubscriptionInfo GetInstance(string elementName, string xmlNamespace)
        {
            // The key is the namespace, "/", then the local name, so "ns" and "Info" give
            // "ns/Info" and each pair shares one instance.
            var element = ponay.lrwvi<AlertSubscriptionInfo>(xmlNamespace + "/" + elementName);
            if (element == null)
            {
                element = new AlertSubscriptionInfo(elementName, xmlNamespace);
                ponay.vzuac(element);
            }
            return element;
        }
        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public AlertSubscriptionInfo(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Writes element data into the XML.
        /// </summary>
        /// <param name="writer">XmlWriter where to write the data.</param>
        /// <param name="request">Request the element belongs to.</param>
        public void WriteTo(XmlWriter writer, pkowm request)
        {
            // The same test guards the end tag so the tags stay paired. Nothing is written between
            // them, so the element is empty, and a null yrova writes nothing.
            if (yrova != null)
                writer.WriteStartElement(ufwbr.hzvqx(psryh), yrova, psryh);
            if (yrova != null)
                writer.WriteEndElement();  // AlertSubscriptionInfo
        }

    }
}
