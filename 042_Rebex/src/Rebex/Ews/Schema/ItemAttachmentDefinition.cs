/*
 * Keeps one definition per "relativePart/aName" key in a shared registry and writes an
 * attachment's Format as an element in the EWS types namespace, wrapped in this definition's
 * element when it has one.
 */
using System.Xml;

namespace Rebex.Ews.Schema
{
    internal class ItemAttachmentDefinition : ElementDefinition
    {
        public static ItemAttachmentDefinition GetOrCreate(string aName, string relativePart)
        {
            // The lookup key joins both parts with a slash, so ("B", "A") looks up "A/B".
            ItemAttachmentDefinition text = DefinitionRegistry.Find<ItemAttachmentDefinition>(relativePart + "/" + aName);
            if (text == null)
            {
                text = new ItemAttachmentDefinition(aName, relativePart);
                // Later calls with the same pair get this registered instance back.
                DefinitionRegistry.Register(text);
            }

            return text;
        }

        public ItemAttachmentDefinition(string aName, string relativePart)
            : base(aName, relativePart)
        {
        }

        public void Write(XmlWriter aWriter, ItemAttachment att)
        {
            // A null ElementName writes Format straight into the writer's current element.
            if (ElementName != null)
            {
                aWriter.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }

            XmlSerializationHelper.WriteEnumElement(aWriter, att.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.Always);
            // Checks the same condition as the start tag so that elements stay balanced.
            if (ElementName != null)
            {
                aWriter.WriteEndElement();
            }
        }
    }
}
