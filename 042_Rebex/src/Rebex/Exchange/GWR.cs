/*
 * Collects the items of an AZJ from XML. Each child whose local name matches one of eleven item
 * kinds is parsed by that kind's pooled reader and appended to a working list. After the loop, the
 * list is written back to Items as a new array. Items already on the object are kept at the front,
 * so a second Parse call on the same object extends the array instead of replacing it. Names not
 * in the switch are passed over with no effect. GetReader shares one instance per name through
 * EmbeddedPool.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using Rebex.Exchange.WebServices;

namespace Rebex.Exchange
{
    class GWR : PA<AZJ>
    {
        /// <summary>
        /// None of these fields is set in the constructor; each one is assigned in its case just
        /// before use and afterwards holds only the most recently fetched reader for that item
        /// kind.
        /// </summary>
        private YP _item0;
        private KU _item1a;
        private BO _item2;
        private MO _item3;
        private EP _item4a;
        private HO _item5;
        private GO _item6a;
        private UO _item7a;
        private YO _item8;
        private CP _item9;
        private PO _item10;

        public GWR(string p_name)
            : base(p_name)
        {
        }

        /// <summary>
        /// Returns the pooled reader for p_name, building and adding one to EmbeddedPool only when
        /// Get returns null.
        /// </summary>
        public static GWR GetReader(string p_name)
        {
            GWR t_item = EmbeddedPool.Get<GWR>(p_name);
            if (t_item == null)
            {
                t_item = new GWR(p_name);
                EmbeddedPool.Add(t_item);
            }
            return t_item;
        }

        public override void Parse(XmlReader p_reader, AZJ p_obj)
        {
            // Copying the existing array keeps earlier items. If Items holds 2 entries and the XML
            // has 3 Message elements, the result has 5, with the original two first. A null Items
            // starts an empty list.
            List<WEK> t_saveval = (p_obj.Items != null ? new List<WEK>(p_obj.Items) : new List<WEK>());
            
            // The if covers only FastSkip; the do loop runs in either case and first examines the
            // node current at entry.
            if (CheckSchemaMatch(p_reader))
                FastSkip(p_reader);

                do
                {
                    if (p_reader.NodeType == XmlNodeType.Element || p_reader.NodeType == XmlNodeType.Attribute)
                    {
                        // There is no default branch, so unknown names are neither stored nor
                        // handed on to another reader.
                        switch (p_reader.LocalName)
                        {
                            case "Message":
                                // Every case follows the same steps: fetch the reader for the
                                // element name, parse a subtree reader bounded to that element,
                                // add the returned value (which must fit the WEK list), then call
                                // SkipElement with the same name.
                                _item0 = YP.GetReader("Message");
                                t_saveval.Add(_item0.Parse(p_reader.ReadSubtree()));
                                SkipElement(p_reader, "Message");
                                    break;
                            case "DistributionList":
                                _item1a = KU.GetReader("DistributionList");
                                t_saveval.Add(_item1a.Parse(p_reader.ReadSubtree()));
                                SkipElement(p_reader, "DistributionList");
                                    break;
                            case "MeetingRequest":
                                _item2 = BO.GetReader("MeetingRequest");
                                t_saveval.Add(_item2.Parse(p_reader.ReadSubtree()));
                                SkipElement(p_reader, "MeetingRequest");
                                    break;
                            case "MeetingMessage":
                                _item3 = MO.GetReader("MeetingMessage");
                                t_saveval.Add(_item3.Parse(p_reader.ReadSubtree()));
                                SkipElement(p_reader, "MeetingMessage");
                                        break;
                            case "CalendarItem":
                                _item4a = EP.GetReader("CalendarItem");
                                t_saveval.Add(_item4a.Parse(p_reader.ReadSubtree()));
                                SkipElement(p_reader, "CalendarItem");
                                    break;
                            case "MeetingCancellation":
                                _item5 = HO.GetReader("MeetingCancellation");
                                t_saveval.Add(_item5.Parse(p_reader.ReadSubtree()));
                                SkipElement(p_reader, "MeetingCancellation");
                                        break;
                            case "PostItem":
                                _item6a = GO.GetReader("PostItem");
                                t_saveval.Add(_item6a.Parse(p_reader.ReadSubtree()));
                                SkipElement(p_reader, "PostItem");
                                        break;
                            case "Task":
                                _item7a = UO.GetReader("Task");
                                t_saveval.Add(_item7a.Parse(p_reader.ReadSubtree()));
                                SkipElement(p_reader, "Task");
                                        break;
                            case "Contact":
                                _item8 = YO.GetReader("Contact");
                                t_saveval.Add(_item8.Parse(p_reader.ReadSubtree()));
                                SkipElement(p_reader, "Contact");
                                        break;
                            // LocalName excludes any namespace prefix, so a generic "Item" element
                            // is matched here whatever prefix it carries.
                            case "Item":
                                _item9 = CP.GetReader("Item");
                                t_saveval.Add(_item9.Parse(p_reader.ReadSubtree()));
                                SkipElement(p_reader, "Item");
                                        break;
                            case "MeetingResponse":
                                _item10 = PO.GetReader("MeetingResponse");
                                t_saveval.Add(_item10.Parse(p_reader.ReadSubtree()));
                                SkipElement(p_reader, "MeetingResponse");
                                        break;
                        }
                    }
                    if (SchemaMatched)
                        FastSkip(p_reader);
                }
                while (ReadNext(p_reader));

            // This is assigned even when nothing matched, so after Parse, Items is never null; at
            // the least it is an empty array or a copy of the earlier items.
            p_obj.Items = t_saveval.ToArray();
        }

    }
}
