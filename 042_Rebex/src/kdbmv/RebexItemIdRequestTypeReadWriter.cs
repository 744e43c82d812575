/*
 * Reads an eoapu instance from XML without matching any names itself. Every element or attribute
 * node it visits is passed to the acrsd method of an hevsa reader, which is created once in the
 * constructor. GetOrCreate registers new instances through kyvmi.
 */
using System;
using System.Xml;

namespace kdbmv
{
    
    internal class RebexItemIdRequestTypeReadWriter : wmkpm<eoapu>
    {
        private hevsa baseReadWriter;
        
        /// <summary>
        /// When kyvmi.pzgoh returns null for elementName, a new instance is built, passed to
        /// kyvmi.dzxae and returned.
        /// </summary>
        public static RebexItemIdRequestTypeReadWriter GetOrCreate(string elementName)
        {
            RebexItemIdRequestTypeReadWriter rebexItemIdRequestTypeReadWriter = kyvmi.pzgoh<RebexItemIdRequestTypeReadWriter>(elementName);
            if (rebexItemIdRequestTypeReadWriter == null)
            {
                rebexItemIdRequestTypeReadWriter = new RebexItemIdRequestTypeReadWriter(elementName);
                kyvmi.dzxae(rebexItemIdRequestTypeReadWriter);
            }
            return rebexItemIdRequestTypeReadWriter;
        }
        
        public RebexItemIdRequestTypeReadWriter(string elementName) : 
                base(elementName)
        {
            // hevsa.rxdgn is called with a null argument; its result handles all element and
            // attribute nodes in acrsd.
            this.baseReadWriter = kdbmv.hevsa.rxdgn(null);
        }
        
        public override void acrsd(System.Xml.XmlReader reader, eoapu s)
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
                    // Passing s lets the hevsa reader's acrsd fill this eoapu target directly.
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
