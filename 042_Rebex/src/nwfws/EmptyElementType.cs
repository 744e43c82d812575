/*
 * Element types with no content are looked up by a namespace-and-name key, registered on first
 * request, and written as a start tag followed at once by an end tag.
 */
using System;
using System.Xml;
namespace nwfws
{
    internal class EmptyElementType: trbga
    {
        public static EmptyElementType GetOrCreate(
                String localName, String namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:x" and "item" give
            // "urn:x/item".
            EmptyElementType elementType = bttww.jiezc<EmptyElementType>(namespaceUri + "/" + localName);
            if (elementType == null)
            {
                elementType = new EmptyElementType(localName, namespaceUri);
                bttww.sfszb(elementType);
            }
            return elementType;
        }
        public EmptyElementType(String localName, String namespaceUri) :
                base(localName, namespaceUri)
        {
        }
        public void Write(XmlWriter writer, vkfib context)
        {
            if (vquxm != null)
            {
                // vquxm is the local name and hhdza the namespace, and vjtsh.nombh supplies the
                // prefix.
                writer.WriteStartElement(vjtsh.nombh(hhdza), vquxm, hhdza);
            }
            // The same check as above means an end element is written only when a start element
            // was.
            if (vquxm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
