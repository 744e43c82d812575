/*
 * Writes an SJP value as XML: when value.Z is not null, a "FolderId" element in the types
 * namespace written by an HEY instance, placed inside an element named by ElementName when that is
 * set.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class TargetFolderIdSerializer : VTY<SJP>
    {
        private HEY folderIdSerializer;

        /// <summary>
        /// No helper is fetched here; the HEY instance is obtained inside ZT only when value.Z is
        /// present.
        /// </summary>
        public TargetFolderIdSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public static TargetFolderIdSerializer GetInstance(String elementName, String xmlNamespace)
        {
            TargetFolderIdSerializer serializer = CW.I<TargetFolderIdSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new TargetFolderIdSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, SJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // A null value.Z gives an empty wrapper element, or no output at all when ElementName
            // is also null.
            if (value.Z != null)
            {
                folderIdSerializer = HEY.YT("FolderId",
                    "http://schemas.microsoft.com/exchange/services/2006/types");
                folderIdSerializer.ZT(writer, value.Z);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
