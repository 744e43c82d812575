/*
 * Fills a wlwvf from XML: ToFolderId is parsed into tczvz, the FolderId and DistinguishedFolderId
 * children of FolderIds become the zmpvs array, and all other element or attribute nodes go to the
 * nphgb reader's bfrjh. ammhv and hpfyh obtain their reader through rcflr with a null name and
 * pass every node to pnnag here, so changes to this switch also change what those two readers
 * accept.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    internal class szijs : dlzjm<wlwvf>
    {
        private nphgb baseReader;
        private rqawg toFolderIdReader;
        private dxyhv folderIdReader;
        private zvhwo distinguishedFolderIdReader;
        
        /// <summary>
        /// elementName may be null, as it is when ammhv and hpfyh call this; only when tjugs.dcvcu
        /// returns null is a new szijs built and passed to tjugs.bxkbt.
        /// </summary>
        public static szijs rcflr(string elementName)
        {
            szijs cached = tjugs.dcvcu<szijs>(elementName);
            szijs instance = cached == null ? null : cached;
            
            if ( instance == null)
            {
                instance = new szijs(elementName);
                tjugs.bxkbt(instance);
            }
            
            return instance;
        }

        public szijs(string elementName) : base(elementName)
        {
            baseReader = nphgb.bewki(null);
        }
        
        public override void pnnag(System.Xml.XmlReader reader, wlwvf target)
        {
            // lbfyj is checked once before the loop, and a true result makes kauyc run before the
            // first node.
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
                    case "ToFolderId":
                        {
                            // Fetched through rqawg.uqdpa on every occurrence, and a repeated
                            // ToFolderId replaces tczvz.
                            toFolderIdReader = rqawg.uqdpa("ToFolderId");
                            target.tczvz = toFolderIdReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ToFolderId");
                        }
                        break;
                    case "FolderIds":
                        {
                            // Both id kinds are cast to htffo and kept in document order, so
                            // FolderId then DistinguishedFolderId gives a two-element zmpvs with
                            // the FolderId result first; any other child name adds nothing.
                            System.Xml.XmlReader idsReader = reader.ReadSubtree();
                            List<htffo> ids = new List<htffo>();
                            while (rzhry(idsReader) == true)
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (idsReader.LocalName)
                                    {
                                    case "FolderId":
                                        {
                                            folderIdReader = dxyhv.mkjol("FolderId");
                                            ids.Add((htffo)folderIdReader.wfwje(idsReader.ReadSubtree()));
                                            bhzob(reader, "FolderId");
                                        }
                                       
                                        break;
                                    case "DistinguishedFolderId":
                                        {
                                            distinguishedFolderIdReader = zvhwo.fwzyt("DistinguishedFolderId");
                                            ids.Add((htffo)distinguishedFolderIdReader.wfwje(idsReader.ReadSubtree()));
                                            bhzob(reader, "DistinguishedFolderId");
                                        }
                                       
                                        break;
                                    }
                                }
                                
                                kauyc(idsReader);
                            }
                            // With no matching children zmpvs is an empty array, not null.
                            target.zmpvs = ids.ToArray();
                        }
                       
                        break;
                    default:
                        {
                            // Unmatched nodes go to nphgb.bfrjh with this target.
                            baseReader.bfrjh(reader, target);
                        }
                       
                        break;
                    }
                }
                
                if (tmjpg == true)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader) == true);
        }
    }
}
