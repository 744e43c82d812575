/*
 * Fills a bbltq from XML: SavedItemFolderId and Items are each parsed from their own subtree into
 * bsvlm and fjrxg, MessageDisposition and SendMeetingInvitations are converted from text into
 * qocds and dkzda, and every other element or attribute node is passed to the nphgb reader's
 * bfrjh.
 */
using System;
using System.Xml;

namespace rtuin
{
    internal class vcsmc : dlzjm<bbltq>
    {
        private nphgb baseReader;
        private rqawg savedItemFolderIdReader;
        private cjfft itemsReader;
        
        /// <summary>
        /// Returns the tjugs.dcvcu result for elementName; only when that is null is a new vcsmc
        /// created and passed to tjugs.bxkbt.
        /// </summary>
        public static vcsmc dxmvx(string elementName)
        {
            vcsmc cached = tjugs.dcvcu<vcsmc>(elementName);
            vcsmc instance = cached == null ? null : cached;
            
            if ( instance == null)
            {
                instance = new vcsmc(elementName);
                tjugs.bxkbt(instance);
            }
            
            return instance;
        }

        public vcsmc(string elementName) : base(elementName)
        {
            baseReader = nphgb.bewki(null);
        }
        
        public override void pnnag(System.Xml.XmlReader reader, bbltq target)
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
                            savedItemFolderIdReader = rqawg.uqdpa("SavedItemFolderId");
                            target.bsvlm = savedItemFolderIdReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "SavedItemFolderId");
                        }
                        break;
                    case "Items":
                        {
                            // cjfft.miffk is called for each Items element, so a second Items
                            // replaces fjrxg rather than adding to it.
                            itemsReader = cjfft.miffk("Items");
                            target.fjrxg = itemsReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Items");
                        }
                        break;
                    case "MessageDisposition":
                        {
                            string value = reader.ReadContentAsString();
                            // Converted by kavoj.fshwz, the same converter oyois uses for its
                            // MessageDisposition; jpbfi becomes true only in this case.
                            target.qocds = kavoj.fshwz(value);
                            target.jpbfi = true;
                        }
                       
                        break;
                    case "SendMeetingInvitations":
                        {
                            string value = reader.ReadContentAsString();
                            // ylozb.mlkkk converts the text, and jbqzp is set in the same case, so
                            // the two are only written together.
                            target.dkzda = ylozb.mlkkk(value);
                            target.jbqzp = true;
                        }
                       
                        break;
                    default:
                        {
                            // Any other name is passed to nphgb.bfrjh with this target.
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
