/*
 * Fills a yoehp from XML: SavedItemFolderId goes into bibsd, the ItemChange children of
 * ItemChanges into the lwead array, and four further elements are converted from text into hrwfo,
 * lhhvz, areyj and sqfud. Three of those four also set a companion boolean, and every unmatched
 * element or attribute node is passed to the nphgb reader's bfrjh.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    internal class oyois : dlzjm<yoehp>
    {
        private nphgb baseReader;
        private rqawg savedItemFolderIdReader;
        private meqdq itemChangeReader;
        
        /// <summary>
        /// Returns what tjugs.dcvcu gives for elementName; only on null is a new oyois built and
        /// passed to tjugs.bxkbt.
        /// </summary>
        public static oyois zxjxk(string elementName)
        {
            oyois cached = tjugs.dcvcu<oyois>(elementName);
            oyois instance = cached == null ? null : cached;
            
            if ( instance == null)
            {
                instance = new oyois(elementName);
                tjugs.bxkbt(instance);
            }
            
            return instance;
        }

        public oyois(string elementName) : base(elementName)
        {
            baseReader = nphgb.bewki(null);
        }
        
        public override void pnnag(System.Xml.XmlReader reader, yoehp target)
        {
            if (lbfyj(reader) == true)
            {
                kauyc(reader);
            }
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                    case "SavedItemFolderId":
                        {
                            // An rqawg reader is fetched by name on each occurrence, the same
                            // reader type jktal uses for ParentFolderId, and parses this element's
                            // subtree.
                            savedItemFolderIdReader = rqawg.uqdpa("SavedItemFolderId");
                            target.bibsd = savedItemFolderIdReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "SavedItemFolderId");
                        }
                       
                        break;
                    case "ItemChanges":
                        {
                            // Only ItemChange children are collected; lwead gets them in document
                            // order, or a zero-length array when there are none.
                            System.Xml.XmlReader changesReader = reader.ReadSubtree();
                            List<qdtqj> changes = new List<qdtqj>();
                            while (rzhry(changesReader) == true)
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (changesReader.LocalName)
                                    {
                                    case "ItemChange":
                                        {
                                            itemChangeReader = meqdq.uibxe("ItemChange");
                                            changes.Add(itemChangeReader.wfwje(changesReader.ReadSubtree()));
                                            bhzob(reader, "ItemChange");
                                        }
                                       
                                        break;
                                    }
                                }
                                
                                kauyc(changesReader);
                            }
                            target.lwead = changes.ToArray();
                        }
                       
                        break;
                    case "ConflictResolution":
                        {
                            // The text is converted by kepas.bdkho; unlike the cases below, no
                            // companion flag is set, so hrwfo is the only field this element
                            // writes.
                            string value = reader.ReadContentAsString();
                            target.hrwfo = kepas.bdkho(value);
                        }
                       
                        break;
                    case "MessageDisposition":
                        {
                            string value = reader.ReadContentAsString();
                            target.lhhvz = kavoj.fshwz(value);
                            // This reader sets bnobu only here, so it is true after parsing only
                            // when a MessageDisposition element was read into lhhvz.
                            target.bnobu = true;
                        }
                       
                        break;
                    case "SendMeetingInvitationsOrCancellations":
                        {
                            string value = reader.ReadContentAsString();
                            target.areyj = xajut.kmxtl(value);
                            // xupuw is likewise written only together with areyj.
                            target.xupuw = true;
                        }
                       
                        break;
                    case "SuppressReadReceipts":
                        {
                            // ReadContentAsBoolean follows XML Schema boolean rules, so true,
                            // false, 1 and 0 are accepted; zgvoj is then set to mark that sqfud
                            // was read.
                            target.sqfud = reader.ReadContentAsBoolean();
                            target.zgvoj = true;
                        }
                       
                        break;
                    default:
                        {
                            // Any other name goes to nphgb.bfrjh with this target.
                            baseReader.bfrjh(reader, target);
                        }
                       
                        break;
                    }
                }
                
                // kauyc runs after the case only when tmjpg is true.
                if (tmjpg == true)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader) == true);
        }
    }
}
