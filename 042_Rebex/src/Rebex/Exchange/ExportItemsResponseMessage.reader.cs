/*
 * Maps an export-items response element onto an ExportItemsResponseMessage. The ItemId child is
 * parsed from its own subtree by a cached ItemIdReader, and the Data element is base64-decoded
 * into bytes. Every other element or attribute goes to a ResponseMessageReader that is held for
 * this reader's lifetime, so the fields the message shares with ordinary responses are filled in
 * by that one reader.
 */
using System;

namespace Rebex.Exchange
{
    class ExportItemsResponseMessageReader : Reader<ExportItemsResponseMessage>
    {
        ResponseMessageReader m_ResponseMessageReader;
        ItemIdReader m_ItemIdReader;

        public ExportItemsResponseMessageReader(string tagName): base(tagName)
        {
            // Built once with no tag name, because it is only ever called on the current node in
            // the default branch and never opens a child element of its own.
            m_ResponseMessageReader = ResponseMessageReader.Create(null);
        }

        public new static ExportItemsResponseMessageReader Create(string tagName)
        {
            ExportItemsResponseMessageReader reader = CreatedReadersCache.Get<ExportItemsResponseMessageReader>(tagName);
            if (reader == null)
            {
                reader = new ExportItemsResponseMessageReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, ExportItemsResponseMessage instance)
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
                            instance.ItemId = m_ItemIdReader.Read(xmlReader.ReadSubtree());
                            ReadEnd(xmlReader, "ItemId");
                            break;
                        case "Data":
                            // An empty <Data/> leaves Data unset. Otherwise Read moves onto the
                            // text node and its Value is decoded, so "AQID" gives the three bytes
                            // 1, 2, 3. Text that is not valid base64 makes
                            // Convert.FromBase64String throw FormatException, which ends the whole
                            // read.
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string data = xmlReader.Value;
                                instance.Data = Convert.FromBase64String(data);
                            }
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
