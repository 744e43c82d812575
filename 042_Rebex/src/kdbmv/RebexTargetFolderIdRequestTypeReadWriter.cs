/*
 * Reads an arrxv instance from XML by forwarding each element or attribute node to the acrsd
 * method of an hevsa reader. This is the same delegation the item-id request reader uses, and no
 * names are matched here.
 */
using System;
using System.Xml;

namespace kdbmv
{
    
    internal class RebexTargetFolderIdRequestTypeReadWriter : wmkpm<arrxv>
    {
        private hevsa baseReadWriter;
        
        /// <summary>
        /// When kyvmi.pzgoh has no instance for elementName, a new one is constructed, passed to
        /// kyvmi.dzxae and returned.
        /// </summary>
        public static RebexTargetFolderIdRequestTypeReadWriter GetOrCreate(string elementName)
        {
            RebexTargetFolderIdRequestTypeReadWriter rebexTargetFolderIdRequestTypeReadWriter = kyvmi.pzgoh<RebexTargetFolderIdRequestTypeReadWriter>(elementName);
            if (rebexTargetFolderIdRequestTypeReadWriter == null)
            {
                rebexTargetFolderIdRequestTypeReadWriter = new RebexTargetFolderIdRequestTypeReadWriter(elementName);
                kyvmi.dzxae(rebexTargetFolderIdRequestTypeReadWriter);
            }
            return rebexTargetFolderIdRequestTypeReadWriter;
        }
        
        public RebexTargetFolderIdRequestTypeReadWriter(string elementName) : 
                base(elementName)
        {
            // hevsa.rxdgn is called with a null argument once per instance; the result handles
            // every element or attribute node.
            this.baseReadWriter = kdbmv.hevsa.rxdgn(null);
        }
        
        public override void acrsd(System.Xml.XmlReader reader, arrxv s)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    // The arrxv target s is handed to the hevsa reader, so its acrsd fills the
                    // fields of this object.
                    this.baseReadWriter.acrsd(reader, s);
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }
}
