/*
 * Reads a delete-item request from XML into an sdkdo instance. acrsd parses each ItemId child of
 * an ItemIds element with a czfdu reader, using a subtree reader for each child, and collects the
 * results in document order into kpdbu. Every other element or attribute node is forwarded to an
 * rppgk base reader.
 */
using System.Collections.Generic;
using System;
using System.Xml;

namespace kdbmv
{
    
    internal class RebexDeleteItemRequestTypeReadWriter : wmkpm<sdkdo>
    {
        private rppgk baseReadWriter;
        private czfdu itemIdReadWriter;
        
        /// <summary>
        /// A new instance is created and handed to kyvmi.dzxae only when kyvmi.pzgoh returns null
        /// for elementName.
        /// </summary>
        public static RebexDeleteItemRequestTypeReadWriter GetOrCreate(string elementName)
        {
            RebexDeleteItemRequestTypeReadWriter rebexDeleteItemRequestTypeReadWriter = kyvmi.pzgoh<RebexDeleteItemRequestTypeReadWriter>(elementName);
            if (rebexDeleteItemRequestTypeReadWriter == null)
            {
                rebexDeleteItemRequestTypeReadWriter = new RebexDeleteItemRequestTypeReadWriter(elementName);
                kyvmi.dzxae(rebexDeleteItemRequestTypeReadWriter);
            }
            return rebexDeleteItemRequestTypeReadWriter;
        }
        
        public RebexDeleteItemRequestTypeReadWriter(string elementName) : 
                base(elementName)
        {
            this.baseReadWriter = kdbmv.rppgk.gsdkd(null);
        }
        
        public override void acrsd(System.Xml.XmlReader reader, sdkdo s)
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
                    if ((reader.LocalName == "ItemIds"))
                    {
                        // The subtree reader is bounded by the ItemIds element, so the inner loop
                        // cannot run past it.
                        System.Xml.XmlReader reader2 = reader.ReadSubtree();
                        // The list grows by one entry per ItemId child; children with other names
                        // are ignored.
                        List<sanba> itemIds = new List<sanba>();
                        while (this.biwiw(reader2))
                        {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                            {
                                if ((reader2.LocalName == "ItemId"))
                                {
                                    this.itemIdReadWriter = czfdu.aflis("ItemId");
                                    // No cast is applied, so weocm's result is assignable to
                                    // sanba.
                                    itemIds.Add(this.itemIdReadWriter.weocm(reader2.ReadSubtree()));
                                    fwmup(reader, "ItemId");
                                }
                            }
                            yvdwq(reader2);
                        }
                        // A later ItemIds element replaces this array; one without ItemId children
                        // yields a zero-length array.
                        s.kpdbu = itemIds.ToArray();
                    }
                    else
                    {
                        // Other nodes go to the base reader's wxkqc with the same target s.
                        this.baseReadWriter.wxkqc(reader, s);
                    }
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
