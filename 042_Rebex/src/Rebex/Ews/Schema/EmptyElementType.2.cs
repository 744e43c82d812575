    /*
     * Models an XML element with no content, cached per namespace and name, that writes itself as
     * a start tag closed at once, or nothing when it has no local name.
     */
    using System.Xml;

    namespace Rebex.Ews.Schema
    {
        internal class EmptyElementType : XmlElementType
        {
            public static EmptyElementType GetOrCreate(string name, string ns)
            {
                // The lookup key joins namespace and name with a slash, e.g. "urn:a" and "Item"
                // give "urn:a/Item".
                EmptyElementType elementType = ElementTypeRegistry.Find<EmptyElementType>(ns + "/" + name);
                if (elementType == null)
                {
                    elementType = new EmptyElementType(name, ns);
                    ElementTypeRegistry.Register(elementType);
                }
                return elementType;
            }

            public EmptyElementType(string name, string ns) : base(name, ns)
            {
            }

            public void Write(XmlWriter writer, SerializationContext context)
            {
                if (this.LocalName != null)
                {
                    writer.WriteStartElement(XmlPrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
                }
                // Uses the same check as the start tag so the start and end tags stay paired.
                if (this.LocalName != null)
                {
                    writer.WriteEndElement();
                }
            }
        }
    }
