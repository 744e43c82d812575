/*
 * Fills an ldgrx from XML with a timestamp, an item or folder identifier, and a parent folder
 * identifier. Every other element goes to an nvfym parser, which only reads Watermark. ecroo and
 * hcyqu use this class as their fallback, so the fields set here are shared by the object types
 * those parsers fill. Identifier subtrees go to vmucm or dxyhv parsers fetched by element name
 * each time they appear.
 */
using System;
using System.Xml;
using rtuin;

namespace rtuin
{
    internal class wyxeo : dlzjm<ldgrx>
    {
        private nvfym baseParser;
        private vmucm itemIdParser;
        private dxyhv folderIdParser;

        public static wyxeo rzlge(string elementName)
        {
            wyxeo o;
            wyxeo genObject = tjugs.dcvcu<wyxeo>(elementName);
            while ((genObject == null))
            {
                genObject = new wyxeo(elementName);
                tjugs.bxkbt(genObject);
            }
            o = genObject;
            return o;
        }

        public wyxeo(string elementName) :
                base(elementName)
        {
            // The fallback is fetched with a null element name, the same way ecroo and hcyqu fetch
            // this class.
            baseParser = nvfym.stbne(null);
        }

        public override void pnnag(XmlReader reader, ldgrx o)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string str;
                    switch (reader.LocalName)
                    {
                        // Non-empty text is converted with Convert.ToDateTime, which uses the
                        // current culture and throws on text it cannot parse. An empty element
                        // leaves eqkpx unchanged.
                        case "TimeStamp":
                            if ((!reader.IsEmptyElement))
                            {
                                reader.Read();
                                str = reader.Value;
                                o.eqkpx = Convert.ToDateTime(str);
                            }
                            break;

                        // ItemId and FolderId both write arcmx, so the two kinds of identifier
                        // share one field, and the later element wins if both occur.
                        case "ItemId":
                            this.itemIdParser = vmucm.kmnwk("ItemId");
                            o.arcmx = this.itemIdParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ItemId");
                            break;

                        case "FolderId":
                            this.folderIdParser = dxyhv.mkjol("FolderId");
                            o.arcmx = this.folderIdParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "FolderId");
                            break;

                        // ParentFolderId goes through the same dxyhv parser type as FolderId but
                        // is stored in paedl.
                        case "ParentFolderId":
                            this.folderIdParser = dxyhv.mkjol("ParentFolderId");
                            o.paedl = this.folderIdParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ParentFolderId");
                            break;

                        default:
                            // Elements not matched here, such as Watermark, go on to nvfym.
                            this.baseParser.pnnag(reader, o);
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
}
