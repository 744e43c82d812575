/*
 * Fills a wfals from XML: ItemId goes into ztthf, the children of Updates and Attachments become
 * the itqoy and kqimm arrays, and MakeItemImmutable is parsed by hand into xtzzb. Each list is
 * built by walking a ReadSubtree reader over the container and casting each recognised child to
 * the shared element type, and all unmatched element or attribute nodes go to the nphgb reader's
 * bfrjh. The outer loop checks lbfyj before its first pass, calls kauyc when tmjpg is true, and
 * repeats while xjgse returns true.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    internal class yqnml : dlzjm<wfals>
    {
        private nphgb baseReader;
        private vmucm itemIdReader;
        private mkidp appendFieldReader;
        private azler deleteFieldReader;
        private uayhs setFieldReader;
        private wmtqk itemAttachmentReader;
        private arrkg fileAttachmentReader;
        
        /// <summary>
        /// Returns what tjugs.dcvcu gives for elementName; only on null is a new yqnml built and
        /// passed to tjugs.bxkbt.
        /// </summary>
        public static yqnml eaoln(string elementName)
        {
            yqnml cached = tjugs.dcvcu<yqnml>(elementName);
            yqnml instance = cached == null ? null : cached;
            
            if ( instance == null)
            {
                instance = new yqnml(elementName);
                tjugs.bxkbt(instance);
            }
            
            return instance;
        }

        public yqnml(string elementName) : base(elementName)
        {
            baseReader = nphgb.bewki(null);
        }
        
        public override void pnnag(System.Xml.XmlReader reader, wfals target)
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
                    case "ItemId":
                        {
                            // vmucm.kmnwk is the same ItemId reader ntevh uses inside ItemIds;
                            // here a single ItemId fills ztthf, and a repeated one overwrites it.
                            itemIdReader = vmucm.kmnwk("ItemId");
                            target.ztthf = itemIdReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ItemId");
                        }
                        break;
                    case "Updates":
                        {
                            // Updates children keep their order in itqoy, so SetItemField then
                            // DeleteItemField yields a two-element array in that order; children
                            // of other names add nothing.
                            System.Xml.XmlReader updatesReader = reader.ReadSubtree();
                            List<pnryv> updates = new List<pnryv>();
                            while (rzhry(updatesReader) == true)
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (updatesReader.LocalName)
                                    {
                                    case "AppendToItemField":
                                        {
                                            appendFieldReader = mkidp.klllt("AppendToItemField");
                                            // Each of the three update kinds is cast to pnryv so
                                            // they can share one list.
                                            updates.Add((pnryv)appendFieldReader.wfwje(updatesReader.ReadSubtree()));
                                            bhzob(reader, "AppendToItemField");
                                        }
                                       
                                        break;
                                    case "DeleteItemField":
                                        {
                                            deleteFieldReader = azler.obqvm("DeleteItemField");
                                            updates.Add((pnryv)deleteFieldReader.wfwje(updatesReader.ReadSubtree()));
                                            bhzob(reader, "DeleteItemField");
                                        }
                                       
                                        break;
                                    case "SetItemField":
                                        {
                                            setFieldReader = uayhs.tbaxg("SetItemField");
                                            updates.Add((pnryv)setFieldReader.wfwje(updatesReader.ReadSubtree()));
                                            bhzob(reader, "SetItemField");
                                        }
                                       
                                        break;
                                    }
                                }
                                
                                kauyc(updatesReader);
                            }
                            // An Updates element with no matching child leaves itqoy as a
                            // zero-length array.
                            target.itqoy = updates.ToArray();
                        }
                       
                        break;
                    case "Attachments":
                        {
                            // Attachments is walked the same way, collecting only ItemAttachment
                            // and FileAttachment children, cast to whhwc, into kqimm.
                            System.Xml.XmlReader attachmentsReader = reader.ReadSubtree();
                            List<whhwc> attachments = new List<whhwc>();
                            while (rzhry(attachmentsReader) == true)
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (attachmentsReader.LocalName)
                                    {
                                    case "ItemAttachment":
                                        {
                                            itemAttachmentReader = wmtqk.nmzck("ItemAttachment");
                                            attachments.Add((whhwc)itemAttachmentReader.wfwje(attachmentsReader.ReadSubtree()));
                                            bhzob(reader, "ItemAttachment");
                                        }
                                       
                                        break;
                                    case "FileAttachment":
                                        {
                                            fileAttachmentReader = arrkg.ibrtp("FileAttachment");
                                            attachments.Add((whhwc)fileAttachmentReader.wfwje(attachmentsReader.ReadSubtree()));
                                            bhzob(reader, "FileAttachment");
                                        }
                                       
                                        break;
                                    }
                                }
                                
                                kauyc(attachmentsReader);
                            }
                            // As with Updates, no matching child gives an empty array, not null.
                            target.kqimm = attachments.ToArray();
                        }
                       
                        break;
                    case "MakeItemImmutable":
                        {
                            // An empty MakeItemImmutable breaks out of the switch before xtzzb or
                            // wffji is touched, so both keep whatever values the target already
                            // had.
                            if (reader.IsEmptyElement == true)
                            {
                                break;
                            }
                            
                            // Read moves onto the element's first child node, whose Value supplies
                            // the text; for content 1 the text is "1", which converts to true.
                            reader.Read();
                            string value = reader.Value;
                            // XmlConvert.ToBoolean accepts "true", "false", "1" and "0"; the value
                            // is lowered so that any casing is accepted.
                            target.xtzzb = XmlConvert.ToBoolean(value.ToLowerInvariant());
                            // wffji is set only after the conversion succeeds;
                            // XmlConvert.ToBoolean throws FormatException on any other text, so a
                            // bad value leaves wffji unchanged.
                            target.wffji = true;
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
                
                // After the case has run, kauyc is called again only when tmjpg is true.
                if (tmjpg == true)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader) == true);
        }
    }
}
