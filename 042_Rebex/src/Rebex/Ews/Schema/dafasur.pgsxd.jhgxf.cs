/*
 * Models an XML element that never has content, sharing one instance per namespace and name
 * through a cache, and writes it as a start tag closed at once.
 */
using System.Xml;

namespace Rebex.Ews.Schema
{
    internal class EmptyElementDefinition : XmlNameDefinition
    {
        public static EmptyElementDefinition GetOrCreate(string name, string ns)
        {
            // The cache key joins namespace and name with a slash, so namespace "a" and name "b"
            // give "a/b".
            EmptyElementDefinition element = DefinitionCache.Find<EmptyElementDefinition>(ns + "/" + name);
            if (element == null)
            {
                element = new EmptyElementDefinition(name, ns);
                DefinitionCache.Add(element);
            }
            return element;
        }

        public EmptyElementDefinition(string name, string ns)
            : base(name, ns)
        {
        }

        /// <summary>
        /// A null Name writes nothing; otherwise the start and end tags are written with no content
        /// between them.
        /// </summary>
        public void Write(XmlWriter writer, WriteContext context)
        {
            if (Name != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
            }
            if (Name != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
