/*
 * Reads an event element into a uhdpu object: the TimeStamp text, the item or folder id, and the
 * parent folder id, with each id parsed from its own subtree. Any other element name, including
 * Watermark, goes to the nczrt serializer obtained in the constructor, which fills the inherited
 * watermark field.
 */
using System;
using System.Xml;
using System.Net.Mail;

namespace xxeeh
{
    internal class sllpr : qcrqy<uhdpu>
    {
        private nczrt baseSerializer;
        private wrgra itemIdSerializer;
        private alszd folderIdSerializer;
        public static sllpr hnkee(string elementName) { sllpr item; if ((item = (sllpr)ishkr.iscur<sllpr>(elementName)) == null) { item = new sllpr(elementName); ishkr.tznpd(item); }; return item; }
        /// <summary>
        /// The base serializer is fetched through the same cached factory, using a null element
        /// name.
        /// </summary>
        public sllpr(string elementName) : base(elementName) { baseSerializer = nczrt.leuzk(null); }
        public override void mtkvd(System.Xml.XmlReader xmlReader, uhdpu obj)
        {
            if (gzoxv(xmlReader)) mpjoc(xmlReader);
            do
            {
                if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
                {
                    switch (xmlReader.LocalName) {
                        case "TimeStamp":
                            if (!xmlReader.IsEmptyElement) {
                                xmlReader.Read();
                                string value = xmlReader.Value;
                                // Convert.ToDateTime parses the text with the current culture's
                                // formatting rules.
                                obj.oricc = System.Convert.ToDateTime(value);
                            }
                            break;
                        case "ItemId":
                            itemIdSerializer = wrgra.sdukf("ItemId");
                            obj.trkyd = itemIdSerializer.psqsz(xmlReader.ReadSubtree());
                            jkkwj(xmlReader, "ItemId");
                            break;
                        // ItemId and FolderId both write trkyd, so only the last of them read is
                        // kept. ParentFolderId uses the same alszd type, but it is cached under
                        // its own name and stored in syynu.
                        case "FolderId":
                            folderIdSerializer = alszd.jozcq("FolderId");
                            obj.trkyd = folderIdSerializer.psqsz(xmlReader.ReadSubtree());
                            jkkwj(xmlReader, "FolderId");
                            break;
                        case "ParentFolderId":
                            folderIdSerializer = alszd.jozcq("ParentFolderId");
                            obj.syynu = folderIdSerializer.psqsz(xmlReader.ReadSubtree());
                            jkkwj(xmlReader, "ParentFolderId");
                            break;
                        default:
                            baseSerializer.mtkvd(xmlReader, obj);
                            break;
                    };
                }

                if (nkzhl) mpjoc(xmlReader);
            } while (tlkha(xmlReader));
        }
    }
}
