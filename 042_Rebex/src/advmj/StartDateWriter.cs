/*
 * Writes a value's start date as XML, optionally inside a wrapper element, and reuses writers
 * looked up by a namespace-and-name key, creating and registering one when the lookup returns
 * null.
 */
namespace advmj
{
    using System.Xml;
    using System.Xml.Schema;

    internal class StartDateWriter : vkrgc
    {
        public static StartDateWriter GetOrCreate(string elementName, string elementNamespace)
        {
            // The key joins namespace and name with a slash, so namespace "ns" and name "Item"
            // give "ns/Item".
            StartDateWriter instance = ogcse.wighd<StartDateWriter>(elementNamespace + "/" + elementName);
            if (instance == null)
            {
                instance = new StartDateWriter(elementName, elementNamespace);
                ogcse.hmdac(instance);
            }
            return instance;
        }

        public StartDateWriter(string elementName, string elementNamespace) : base(elementName, elementNamespace)
        {
        }

        public void Write(XmlWriter writer, uehch value)
        {
            if (this.ozxbh != null)
            {
                // The wrapper opens only when ozxbh is set, and the close below checks the same
                // field, so the elements stay balanced.
                writer.WriteStartElement(enezq.fcgkt(this.jnmvw), this.ozxbh, this.jnmvw);
            }
            jyspk.dldvn(writer, value.jrmlf, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", edwfk.itrco);
            if (this.ozxbh != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
