/*
 * Fills an iljak object from an XmlReader and keeps only a FolderId element. Its subtree is read
 * by the alszd serializer cached under that name and stored in oohni. Other element or attribute
 * nodes are passed over without being read.
 */
using xxeeh;
using System;
using System.Xml;
using System.Net.Mail;

namespace xxeeh
{
    internal class bqzzv : qcrqy<iljak>
    {
        private alszd folderIdSerializer;
        public static bqzzv nohwf(string elementName) { bqzzv item; if ((item = (bqzzv)ishkr.iscur<bqzzv>(elementName)) == null) { item = new bqzzv(elementName); ishkr.tznpd(item); }; return item; }
        public bqzzv(string elementName) : base(elementName) { }
        public override void mtkvd(System.Xml.XmlReader xmlReader, iljak obj)
        {
            if (gzoxv(xmlReader)) mpjoc(xmlReader);
            do
            {
                if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
                {
                    if (xmlReader.LocalName == "FolderId")
                    {
                        folderIdSerializer = alszd.jozcq("FolderId");
                        // A repeated FolderId overwrites oohni, so the last one wins.
                        obj.oohni = folderIdSerializer.psqsz(xmlReader.ReadSubtree());
                        jkkwj(xmlReader, "FolderId");
                    }
                }

                if (nkzhl) mpjoc(xmlReader);
            } while (tlkha(xmlReader));
        }
    }
}
