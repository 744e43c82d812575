/*
 * Keeps one shared element name per id and value pair, and writes that name as an element with no
 * content.
 */
using System.Xml;

namespace wvrtm
{
	internal class ElementName : QualifiedName
	{
        public static ElementName GetOrCreate(string value, string id)
        {
            // The lookup key joins id and value with a slash; for example, id "a" and value "b"
            // give "a/b".
            ElementName entity = NameTable.Find<ElementName>(id + "/" + value);
            if (entity == null)
            {
                entity = new ElementName(value, id);
                NameTable.Add(entity);
            }

            return entity;
        }

        public ElementName(string value, string id)
            : base(value, id)
		{
		}

        public void Write(XmlWriter writer, SerializationContext context)
        {
            if (LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), LocalName, Namespace);
            }

            // The same check guards the end call, so start and end stay paired and nothing is
            // written between them.
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
