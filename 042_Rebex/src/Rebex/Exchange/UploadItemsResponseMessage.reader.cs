/*
 * Maps an upload-items response onto an UploadItemsResponseMessage. The ItemId child is parsed
 * from its own subtree by a cached ItemIdReader. Every other element or attribute is passed, on
 * the same node, to a ResponseMessageReader built once in the constructor, which fills the fields
 * shared with other responses.
 */
using System;

namespace Rebex.Exchange
{
    class UploadItemsResponseMessageReader : Reader<UploadItemsResponseMessage>
    {
        ResponseMessageReader m_ResponseMessageReader;
        ItemIdReader m_ItemIdReader;

        public UploadItemsResponseMessageReader(string tagName): base(tagName)
        {
            // Made with no tag name, since it only ever works on this reader's current node and
            // never opens a child element.
            m_ResponseMessageReader = ResponseMessageReader.Create(null);
        }

        public new static UploadItemsResponseMessageReader Create(string tagName)
        {
            UploadItemsResponseMessageReader reader = CreatedReadersCache.Get<UploadItemsResponseMessageReader>(tagName);
            if (reader == null)
            {
                reader = new UploadItemsResponseMessageReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, UploadItemsResponseMessage instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        case "ItemId":
                            m_ItemIdReader = ItemIdReader.Create("ItemId");
                            // A later ItemId element would replace the earlier one, because the
                            // property is simply reassigned.
                            instance.ItemId = m_ItemIdReader.Read(xmlReader.ReadSubtree());
                            ReadEnd(xmlReader, "ItemId");
                            break;
                        default:
                            m_ResponseMessageReader.Read(xmlReader, instance);
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }
}
