/*
 * Fills a vqdur, as iagou uses it for each KeywordStat. Keyword text is kept as a string, ItemHits
 * is parsed to Int32 and Size to Int64. pfobo.iavgd returns the parser that tjugs.dcvcu finds for
 * the element name, or else a new one handed to tjugs.bxkbt. pnnag then walks the child nodes.
 */
using System;
using System.Xml;

namespace rtuin
{
    internal class pfobo : dlzjm<vqdur>
    {
        public static pfobo iavgd(string elementName)
        {
            var instance = tjugs.dcvcu<pfobo>(elementName);
            if (instance == null)
            {
                instance = new pfobo(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public pfobo(string elementName) : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, vqdur target)
        {
            bool continueReading = lbfyj(reader);
            if (continueReading)
                kauyc(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Keyword":
                            // Self-closing elements are skipped, so no missing value reaches
                            // Convert and the field keeps its prior value.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueKeyword = reader.Value;
                            target.hkgkf = valueKeyword;
                            break;
                        case "ItemHits":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueItemHits = reader.Value;
                            // ItemHits is limited to Int32: "2147483648" throws OverflowException,
                            // while Size below accepts the same text as an Int64.
                            target.eydla = Convert.ToInt32(valueItemHits);
                            break;
                        case "Size":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueSize = reader.Value;
                            target.ttbqm = Convert.ToInt64(valueSize);
                            break;
                    }
                }

                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
