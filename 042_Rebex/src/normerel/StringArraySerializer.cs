/*
 * Serializes a ufulw's string collection to XML as String elements, optionally inside one wrapper
 * element; GetOrCreate keeps one shared instance per name and namespace.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace normerel
{
    internal class StringArraySerializer : amcve<normerel.ufulw>
    {
        public static normerel.StringArraySerializer GetOrCreate(string name, string namespaceUri)
        {
            // The cache key is the namespace and name joined by a slash, so "urn:x" with "Item"
            // gives "urn:x/Item"; null means none is registered yet.
            var serializer = normerel.uluje.rvtto<normerel.StringArraySerializer>(namespaceUri + "/" + name);
            if (serializer == null)
            {
                serializer = new normerel.StringArraySerializer(name, namespaceUri);
                normerel.uluje.kytyd(serializer);
            }
            return serializer;
        }
        public StringArraySerializer(String name, String namespaceUri) : base(name, namespaceUri)
        {
        }

        public override void gumax(XmlWriter writer, normerel.ufulw value)
        {
            // The wrapper opens only when ljved is non-null, and the same check below closes it,
            // so start and end stay paired.
            if (this.ljved != null)
            {
                writer.WriteStartElement(this.ktcpa.dyktl(this.ngpmx), this.ljved, this.ngpmx);
            }

            // A null collection writes no items.
            if (value.zvrxs != null)
            {
                foreach (var item in value.zvrxs)
                {
                    normerel.dkbka.yvdad(writer, item, "String", @"http://schemas.microsoft.com/exchange/services/2006/types", normerel.osmgu.ppsxs);
                }
            }

            if (this.ljved != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
