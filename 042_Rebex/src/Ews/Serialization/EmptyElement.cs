/*
 * Writes an XML element with no content, first looking up a cached instance by namespace and name
 * and creating and caching one only when none is found.
 */
using System.Xml;

namespace Ews.Serialization
{
    internal class EmptyElement : ElementBase
    {
        public static EmptyElement GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash, so namespace "t" and name "Id"
            // give "t/Id".
            EmptyElement element = ElementCache.Find<EmptyElement>(ns + "/" + name);
            bool flag = element == null;
            if (flag)
            {
                element = new EmptyElement(name, ns);
                ElementCache.Add(element);
            }
            return element;
        }

        public EmptyElement(string name, string ns) : base(name, ns)
        {
        }

        public void Write(XmlWriter writer, WriteContext context)
        {
            bool flag = this.Name != null;
            if (flag)
            {
                // The end element follows straight after the start element, so nothing is written
                // inside it; a null Name writes nothing.
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.Namespace), this.Name, this.Namespace);
            }
            bool flag2 = this.Name != null;
            if (flag2)
            {
                writer.WriteEndElement();
            }
        }
    }
}
