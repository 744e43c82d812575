/*
 * Caches one Constants instance per id and name through ItemCache, and writes it to XML as an
 * element built from its value when that value is set.
 */
using System.Xml;
using Rebex.Net;

namespace Rebex.Ews
{
    internal class Constants : NamedItem
    {
        public static Constants GetInstance(string name, string id)
        {
            // Key joins id and name with a slash, so id "a" and name "b" give "a/b".
            var key = id + "/" + name;
            var instance = ItemCache.Get<Constants>(key);
            // On a cache miss a new instance is created and registered before being returned.
            if (instance == null)
            {
                instance = new Constants(name, id);
                ItemCache.Add(instance);
            }
            return instance;
        }

        public Constants(string name, string id)
            : base(name, id)
        {
        }

        public void WriteXml(XmlWriter writer, ExchangeProduct product)
        {
            if ((this.value != null))
            {
                // The local name is value, the namespace is xmlName, and the prefix is looked up
                // from xmlName.
                writer.WriteStartElement(XmlPrefixes.GetPrefix(xmlName), this.value, xmlName);
            }

            if ((this.value != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
