/*
 * Defines two XML element types that are looked up in a shared registry keyed by
 * "namespaceUri/localName", and created and registered there when absent, so repeated calls with
 * one key return the same instance. Each writes a value to an XmlWriter, wrapping its output in a
 * start and end element only when jemxu is set.
 */
using System.Xml;

namespace pgdhn
{
    internal class MaxEntriesElementType : sknhi
    {
        public static MaxEntriesElementType GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, e.g. "urn:x" and "Foo" give
            // "urn:x/Foo"; a null result means no entry exists yet.
            MaxEntriesElementType type = yewjh.srbdm<MaxEntriesElementType>(namespaceUri + "/" + localName);
            if (type == null)
            {
                type = new MaxEntriesElementType(localName, namespaceUri);
                // Registering the new instance makes later calls with the same key return it
                // instead of building another.
                yewjh.zuhto(type);
            }
            return type;
        }

        public MaxEntriesElementType(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, xahhf value)
        {
            if (jemxu != null)
            {
                writer.WriteStartElement(gstll.gatkg(xaifw), jemxu, xaifw);
            }
            // The child element is written only when suuvo is true; otherwise the wrapper, if any,
            // is left empty.
            if (value.suuvo)
            {
                qwiwl.rhdns(writer, value.gjjbu, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", origg.hbjlz);
            }
            if (jemxu != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class EmptyElementType : sknhi
    {
        public static EmptyElementType GetOrCreate(string localName, string namespaceUri)
        {
            EmptyElementType type = yewjh.srbdm<EmptyElementType>(namespaceUri + "/" + localName);
            if (type == null)
            {
                type = new EmptyElementType(localName, namespaceUri);
                yewjh.zuhto(type);
            }
            return type;
        }

        public EmptyElementType(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        /// <summary>
        /// The value is never read, so the output is at most an empty wrapper element, and nothing
        /// when jemxu is null.
        /// </summary>
        public void Write(XmlWriter writer, ydkwt value)
        {
            if (jemxu != null)
            {
                writer.WriteStartElement(gstll.gatkg(xaifw), jemxu, xaifw);
            }
            if (jemxu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
