/*
 * Reads a cerml from XML. The Timeout element is parsed as an Int32 into qgjyl, and every other
 * element or attribute is handed to the avfoo serializer, which fills the subscription fields on
 * the same object.
 */
using System;
using System.Xml.XPath;
namespace rtuin
{
    using System.Xml.Serialization;
    internal class garev : dlzjm<cerml>
    {
        private avfoo subscriptionSerializer;

        public static garev duiei(string elementName)
        {
            var result = tjugs.dcvcu<garev>(elementName);
            if (result == null)
            {
                result = new garev(elementName);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public garev(string elementName) : base(elementName)
        {
            // The avfoo is fetched once here, with a null element name, and kept for every pnnag
            // call on this instance.
            this.subscriptionSerializer = avfoo.uqopv(null);
        }
        public override void pnnag(System.Xml.XmlReader reader, cerml value)
        {
            if (lbfyj(reader))
                this.kauyc(reader);
            do
            {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "Timeout":
                            // An empty Timeout leaves qgjyl at its prior value; there is no
                            // companion flag for it.
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var timeout = reader.Value;
                            value.qgjyl = System.Convert.ToInt32(timeout);
                            break;
                        default:
                            // value is passed as the joqsg that naade expects, so FolderIds,
                            // EventTypes, Watermark and SubscribeToAllFolders land on this same
                            // cerml.
                            this.subscriptionSerializer.naade(reader, value);
                            break;
                    }
                }

                if (tmjpg)
                    this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }

    }
}
