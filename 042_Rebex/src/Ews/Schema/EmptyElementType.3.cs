/*
 * Shares one element type per namespace and name, which writes that element with no content.
 */
namespace Ews.Schema
{
    using System;
    using System.Xml;
    internal class EmptyElementType : XmlTypeBase
    {
        public static EmptyElementType GetOrCreate(String name, String ns)
        {
            // The lookup key joins namespace and name with a slash, e.g. "urn:x" and "Item" give
            // "urn:x/Item".
            EmptyElementType type = XmlTypeRegistry.Find<EmptyElementType>(ns + "/" + name);
            if (type == null)
                XmlTypeRegistry.Register(type = new EmptyElementType(name, ns));
            return type;
        }
        public EmptyElementType(String name, String ns)
            : base(name, ns)
        {
        }
        public void WriteValue(XmlWriter writer, XmlSerializationContext context)
        {
            if (Name != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), Name, Namespace);
            }
            // Repeating the check keeps the end tag paired with the start tag; a null Name writes
            // nothing.
            if (Name != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
