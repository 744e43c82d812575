/*
 * Emits elements with no content. GetOrCreate caches one instance per namespace and name, creating
 * and registering it on a miss.
 */
using System.Xml;

namespace dfxzw
{
    /// <summary>
    /// Cached element type that is written as an empty XML element.
    /// </summary>
    internal class EmptyElementType : jhjoh
    {
        public static EmptyElementType GetOrCreate(string name, string ns)
        {
            // The key joins namespace and name, so ns "urn:a" with name "item" gives "urn:a/item".
            EmptyElementType elementType = yqgjo.qqbsc<EmptyElementType>(ns + "/" + name);
            if (elementType == null)
            {
                elementType = new EmptyElementType(name, ns);
                yqgjo.sqqjo(elementType);
            }
            return elementType;
        }

        public EmptyElementType(string name, string ns)
            : base(name, ns)
        {
        }

        public void Write(XmlWriter writer, zrsge context)
        {
            // When dyosp is null nothing is written; otherwise end follows start directly, leaving
            // the element empty.
            if (dyosp != null)
                writer.WriteStartElement(iiord.wmehy(tnthx), dyosp, tnthx);
            if (dyosp != null)
                writer.WriteEndElement();
        }
    }
}
