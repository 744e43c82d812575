/*
 * Reads an obatc from XML: each element or attribute named Id, TokenType or Scope has its text
 * copied onto value. Id and Scope are kept as strings, TokenType is converted through ipznl.mrecz,
 * and other names are passed over.
 */
using System;
namespace rtuin
{
    using System.Xml.Serialization;
    internal class aoler : dlzjm<obatc>
    {
        public static aoler uunva(string elementName)
        {
            var result = tjugs.dcvcu<aoler>(elementName);
            if (result == null)
            {
                result = new aoler(elementName);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public aoler(string elementName) : base(elementName) { }
        public override void pnnag(System.Xml.XmlReader reader, obatc value)
        {
            // Depending on lbfyj, the reader may be advanced once by kauyc before the loop, so the
            // first node examined need not be the one the caller left it on.
            if (lbfyj(reader))
                this.kauyc(reader);
            do
            {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "Id":
                            // Empty elements carry no text node, so the field keeps whatever value
                            // it had before.
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var id = reader.Value;
                            value.cnpxz = id;
                            break;
                        case "TokenType":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var tokenType = reader.Value;
                            // The raw text is handed to ipznl.mrecz and only its result is stored;
                            // the string itself is not kept.
                            value.zypym = ipznl.mrecz(tokenType);
                            break;
                        case "Scope":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var scope = reader.Value;
                            value.vkevx = scope;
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
