/*
 * Writes XML for two element kinds, each serializer coming from a shared lookup keyed by namespace
 * URI, a slash and element name. When the base field vfrnu is null, Write opens no wrapper
 * element, so any content goes straight into the writer's current element.
 */
namespace ndnmx
{
    
    internal class EmptyContentSerializer : ryqsw
    {
        public static EmptyContentSerializer GetInstance(string elementName, string namespaceUri)
        {
            // The key joins namespace and name, so "urn:x" and "A" give "urn:x/A"; a new instance
            // is built and handed to dnazc.hhnub only when the lookup returns null.
            EmptyContentSerializer serializer = dnazc.lzfot<EmptyContentSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new EmptyContentSerializer(elementName, namespaceUri);
                dnazc.hhnub(serializer);
            }
            return serializer;
        }
        public EmptyContentSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        /// <summary>
        /// The value is never read; with vfrnu set, the output is an empty element whose prefix
        /// comes from uqfyq.rgmdr on ylrrx.
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, npslf value)
        {
            if (vfrnu != null)
            {
                writer.WriteStartElement(uqfyq.rgmdr(ylrrx), vfrnu, ylrrx);
            }
            // This repeats the earlier check so start and end calls stay paired.
            if (vfrnu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    internal class StartDateSerializer : ryqsw
    {
        public static StartDateSerializer GetInstance(string elementName, string namespaceUri)
        {
            StartDateSerializer serializer = dnazc.lzfot<StartDateSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new StartDateSerializer(elementName, namespaceUri);
                dnazc.hhnub(serializer);
            }
            return serializer;
        }
        public StartDateSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public void Write(System.Xml.XmlWriter writer, veldg value)
        {
            if (vfrnu != null)
            {
                writer.WriteStartElement(uqfyq.rgmdr(ylrrx), vfrnu, ylrrx);
            }
            // Writes value.tufdb through kkmjp.dvdvd as a StartDate element in the Exchange types
            // namespace, inside the wrapper when one was opened.
            kkmjp.dvdvd(writer, value.tufdb, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ftmdi.oeiuf);
            if (vfrnu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
