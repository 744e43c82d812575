/*
 * Reads a create-item request from XML into a crwja instance. acrsd parses each Item child of an
 * Items element with a pmxlb reader on that child's own subtree and collects the results into the
 * array rvnne. All other element or attribute nodes go to an rppgk base reader that is created
 * once in the constructor.
 */
using System.Collections.Generic;
using System;
using System.Xml;

namespace kdbmv
{
    
    internal class RebexCreateItemRequestTypeReadWriter : wmkpm<crwja>
    {
        private rppgk baseReadWriter;
        private pmxlb itemReadWriter;
        
        /// <summary>
        /// When kyvmi.pzgoh returns null for elementName, a new instance is created, passed to
        /// kyvmi.dzxae and returned.
        /// </summary>
        public static RebexCreateItemRequestTypeReadWriter GetOrCreate(string elementName)
        {
            RebexCreateItemRequestTypeReadWriter rebexCreateItemRequestTypeReadWriter = kyvmi.pzgoh<RebexCreateItemRequestTypeReadWriter>(elementName);
            if (rebexCreateItemRequestTypeReadWriter == null)
            {
                rebexCreateItemRequestTypeReadWriter = new RebexCreateItemRequestTypeReadWriter(elementName);
                kyvmi.dzxae(rebexCreateItemRequestTypeReadWriter);
            }
            return rebexCreateItemRequestTypeReadWriter;
        }
        
        public RebexCreateItemRequestTypeReadWriter(string elementName) : 
                base(elementName)
        {
            this.baseReadWriter = kdbmv.rppgk.gsdkd(null);
        }
        
        public override void acrsd(System.Xml.XmlReader reader, crwja s)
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
                    if ((reader.LocalName == "Items"))
                    {
                        // The subtree reader is scoped to the Items element, so the inner loop
                        // ends with it.
                        System.Xml.XmlReader reader2 = reader.ReadSubtree();
                        // Items are appended in document order; children with any name other than
                        // Item are skipped.
                        List<qrjik> items = new List<qrjik>();
                        while (this.biwiw(reader2))
                        {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                            {
                                if ((reader2.LocalName == "Item"))
                                {
                                    this.itemReadWriter = pmxlb.oxqza("Item");
                                    // weocm's result is added without a cast, so its type is
                                    // assignable to qrjik.
                                    items.Add(this.itemReadWriter.weocm(reader2.ReadSubtree()));
                                    fwmup(reader, "Item");
                                }
                            }
                            yvdwq(reader2);
                        }
                        // Assignment replaces any earlier array; an Items element without Item
                        // children leaves a zero-length array, not null.
                        s.rvnne = items.ToArray();
                    }
                    else
                    {
                        // Any other element or attribute goes to the base reader's wxkqc with the
                        // same target s.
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
