/*
 * Fills an szmrx from XML. ItemShape is parsed into xyvrl by a yhypd reader, the ItemIds element
 * becomes the slgwu array built from four kinds of id child, and all other element or attribute
 * nodes go to the nphgb reader's bfrjh. Each id child is parsed from its own subtree by a reader
 * fetched through that type's factory, and the loop advances with kauyc while tmjpg and xjgse
 * allow it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    internal class ntevh : dlzjm<szmrx>
    {
        private nphgb baseReader;
        private yhypd itemShapeReader;
        private qfnys occurrenceItemIdReader;
        private cwkcj recurringMasterItemIdReader;
        private wsdpn recurringMasterItemIdRangesReader;
        private vmucm itemIdReader;
        
        /// <summary>
        /// Returns the instance tjugs.dcvcu gives for elementName; only when that is null is a new
        /// ntevh created and passed to tjugs.bxkbt.
        /// </summary>
        public static ntevh wkfji(string elementName)
        {
            ntevh cached = tjugs.dcvcu<ntevh>(elementName);
            ntevh instance = cached == null ? null : cached;
            
            if ( instance == null)
            {
                instance = new ntevh(elementName);
                tjugs.bxkbt(instance);
            }
            
            return instance;
        }

        public ntevh(string elementName) : base(elementName)
        {
            baseReader = nphgb.bewki(null);
        }
        
        public override void pnnag(System.Xml.XmlReader reader, szmrx target)
        {
            // lbfyj is consulted once before the loop; when it returns true, kauyc runs before any
            // node is matched.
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
                    case "ItemShape":
                        {
                            // yhypd.rlhzy is called every time ItemShape appears, and a repeated
                            // ItemShape overwrites xyvrl with the later result.
                            itemShapeReader = yhypd.rlhzy("ItemShape");
                            target.xyvrl = itemShapeReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ItemShape");
                        }
                        break;
                    case "ItemIds":
                        {
                            // ItemIds children keep their document order in slgwu; for example
                            // OccurrenceItemId then ItemId gives a two-element array with the
                            // occurrence id at index 0.
                            System.Xml.XmlReader idsReader = reader.ReadSubtree();
                            List<pydri> ids = new List<pydri>();
                            while (rzhry(idsReader) == true)
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (idsReader.LocalName)
                                    {
                                    // All four id kinds are cast to pydri so they can share one
                                    // list; a child with any other name adds nothing.
                                    case "OccurrenceItemId":
                                        {
                                            occurrenceItemIdReader = qfnys.xmufx("OccurrenceItemId");
                                            ids.Add((pydri)occurrenceItemIdReader.wfwje(idsReader.ReadSubtree()));
                                            bhzob(reader, "OccurrenceItemId");
                                        }
                                       
                                        break;
                                    case "RecurringMasterItemId":
                                        {
                                            recurringMasterItemIdReader = cwkcj.eirjs("RecurringMasterItemId");
                                            ids.Add((pydri)recurringMasterItemIdReader.wfwje(idsReader.ReadSubtree()));
                                            bhzob(reader, "RecurringMasterItemId");
                                        }
                                       
                                        break;
                                    case "RecurringMasterItemIdRanges":
                                        {
                                            recurringMasterItemIdRangesReader = wsdpn.htxvs("RecurringMasterItemIdRanges");
                                            ids.Add((pydri)recurringMasterItemIdRangesReader.wfwje(idsReader.ReadSubtree()));
                                            bhzob(reader, "RecurringMasterItemIdRanges");
                                        }
                                       
                                        break;
                                    case "ItemId":
                                        {
                                            itemIdReader = vmucm.kmnwk("ItemId");
                                            ids.Add((pydri)itemIdReader.wfwje(idsReader.ReadSubtree()));
                                            bhzob(reader, "ItemId");
                                        }
                                       
                                        break;
                                    }
                                }
                                
                                kauyc(idsReader);
                            }
                            // slgwu becomes a zero-length array when ItemIds has no matching
                            // child.
                            target.slgwu = ids.ToArray();
                        }
                       
                        break;
                    default:
                        {
                            // Unmatched element or attribute nodes go to nphgb.bfrjh with the same
                            // target.
                            baseReader.bfrjh(reader, target);
                        }
                       
                        break;
                    }
                }
                
                if (tmjpg == true)
                {
                    // kauyc runs here only when tmjpg is true after the case has finished.
                    kauyc(reader);
                }
            }
            while (xjgse(reader) == true);
        }
    }
}
