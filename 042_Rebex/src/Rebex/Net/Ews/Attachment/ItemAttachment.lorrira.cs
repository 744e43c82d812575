/*
 * Returns one shared ItemAttachment for each item and attachment id pair, and writes it as an XML
 * element.
 */
using System.Xml;

namespace Rebex.Net.Ews.Attachment
{
    using Rebex.Mime;

    internal class ItemAttachment : EwsAttachment
    {
        public static ItemAttachment Create(string attachmentId, string itemId)
        {
            // The lookup key joins the ids, so item "I9" and attachment "A1" give "I9/A1".
            var attachment = GlobalInstanceHandler.GetObject<ItemAttachment>(itemId + "/" + attachmentId);

            if (attachment == null)
            {
                attachment = new ItemAttachment(attachmentId, itemId);
                // Registers the new instance with the same handler the lookup above queries.
                GlobalInstanceHandler.AddObject(attachment);
            }

            return attachment;
        }

        public ItemAttachment(string attachmentId, string itemId) : base(attachmentId, itemId)
        {

        }

        /// <summary>
        /// Declared new, so calls through an EwsAttachment reference use the base Write instead.
        /// </summary>
        public new void Write(XmlWriter writer, EwsVersion version)
        {
            if (itemXml != null)
            {
                writer.WriteStartElement(EwsNs.GetPrefix(xmlNamespace), itemXml, xmlNamespace);
            }

            if (itemXml != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
