/*
 * Fills a qwctm from XML by handling the three "Old…" identifier elements itself and passing every
 * other element to a wyxeo parser, which in turn falls back to an nvfym parser. Folder and item
 * identifiers go through dxyhv and vmucm parsers fetched by element name on each occurrence. After
 * each sub-read, bhzob is called with that same element name.
 */
using System;
using System.Xml;
using rtuin;

namespace rtuin
{
    internal class ecroo : dlzjm<qwctm>
    {
        private wyxeo baseParser;
        private dxyhv folderIdParser;
        private vmucm itemIdParser;

        public static ecroo zwwoe(string elementName)
        {
            ecroo o;
            ecroo genObject = tjugs.dcvcu<ecroo>(elementName);
            while ((genObject == null))
            {
                genObject = new ecroo(elementName);
                tjugs.bxkbt(genObject);
            }
            o = genObject;
            return o;
        }

        public ecroo(string elementName) :
                base(elementName)
        {
            // Built once per instance with a null element name. The default branch passes it the
            // same reader and object, which compiles only because qwctm is usable as the ldgrx
            // that wyxeo.pnnag takes.
            this.baseParser = wyxeo.rzlge(null);
        }

        public override void pnnag(XmlReader reader, qwctm o)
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
                    switch (reader.LocalName)
                    {
                        // OldFolderId and OldItemId both write o.nvwvm, so if both appear, the one
                        // later in document order is kept.
                        case "OldFolderId":
                            this.folderIdParser = dxyhv.mkjol("OldFolderId");
                            o.nvwvm = this.folderIdParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "OldFolderId");
                            break;

                        case "OldItemId":
                            this.itemIdParser = vmucm.kmnwk("OldItemId");
                            o.nvwvm = this.itemIdParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "OldItemId");
                            break;

                        // Only this case fills ebmqb. It reuses the folderIdParser field, which
                        // after any call holds the parser for the last folder element seen.
                        case "OldParentFolderId":
                            this.folderIdParser = dxyhv.mkjol("OldParentFolderId");
                            o.ebmqb = this.folderIdParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "OldParentFolderId");
                            break;

                        default:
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
