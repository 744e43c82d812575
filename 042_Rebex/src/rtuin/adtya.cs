/*
 * Fills an iogks object from XML. pnnag walks the reader node by node, and for each element or
 * attribute whose local name it recognises it converts the text and stores it on the matching
 * field. Numeric settings are parsed as Int32, quality goes through qbvmk.xfzhs and the meeting
 * time through Convert.ToDateTime. DetailedSuggestionsWindow is handed whole to an anvjl
 * serializer. Instances come from oedgl, which reuses what tjugs holds for the element name.
 */
using System;
namespace rtuin
{
    using System.Xml.Serialization;
    internal class adtya : dlzjm<iogks>
    {
        private anvjl windowSerializer;

        /// <summary>
        /// Returns the instance that tjugs.dcvcu finds for this element name. Only when that lookup
        /// yields null is a new adtya built and passed to tjugs.bxkbt, so later calls with the same
        /// name can get it back.
        /// </summary>
        public static adtya oedgl(string elementName)
        {
            var result = tjugs.dcvcu<adtya>(elementName);
            if (result == null)
            {
                result = new adtya(elementName);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public adtya(string elementName) : base(elementName) { }
        public override void pnnag(System.Xml.XmlReader reader, iogks value)
        {
            if (lbfyj(reader))
                this.kauyc(reader);
            do
            {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "GoodThreshold":
                            // An empty element such as <GoodThreshold/> has no text node, so it is
                            // skipped and neither xlvsx nor its flag mwgoa is touched.
                            if (reader.IsEmptyElement)
                                break;
                            // Read moves from the start tag onto its text child, whose Value holds
                            // the number; for "5", xlvsx becomes 5 and mwgoa true. Convert.ToInt32
                            // throws FormatException on non-numeric text and OverflowException
                            // outside the Int32 range.
                            reader.Read();
                            var goodThreshold = reader.Value;
                            value.xlvsx = System.Convert.ToInt32(goodThreshold);
                            value.mwgoa = true;
                            break;
                        case "MaximumResultsByDay":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var maximumResults = reader.Value;
                            value.iqnso = System.Convert.ToInt32(maximumResults);
                            value.vuprk = true;
                            break;
                        case "MaximumNonWorkHourResultsByDay":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var maximumNonWorkHourResults = reader.Value;
                            value.gvlxb = System.Convert.ToInt32(maximumNonWorkHourResults);
                            value.iwtfd = true;
                            break;
                        case "MeetingDurationInMinutes":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var meetingDuration = reader.Value;
                            value.jrjwc = System.Convert.ToInt32(meetingDuration);
                            value.gidnx = true;
                            break;
                        case "MinimumSuggestionQuality":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var suggestionQuality = reader.Value;
                            value.qtcml = qbvmk.xfzhs(suggestionQuality);
                            value.tjsek = true;
                            break;
                        case "DetailedSuggestionsWindow":
                            // The anvjl serializer is given a subtree reader limited to the
                            // DetailedSuggestionsWindow element, and its result is cast to ewsns.
                            // bhzob is then called on the outer reader with the same name.
                            this.windowSerializer = anvjl.ufckj("DetailedSuggestionsWindow");
                            value.yymbo = (ewsns)this.windowSerializer.wfwje(reader.ReadSubtree());
                            this.bhzob(reader, "DetailedSuggestionsWindow");
                            break;
                        case "CurrentMeetingTime":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var meetingTime = reader.Value;
                            // Convert.ToDateTime parses with the current culture's rules and
                            // throws FormatException on text it cannot read.
                            value.xzizz = System.Convert.ToDateTime(meetingTime);
                            value.fixgc = true;
                            break;
                        case "GlobalObjectId":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var globalObjectId = reader.Value;
                            // Stored as the raw string with no conversion, and unlike the other
                            // scalar cases no flag is set alongside it.
                            value.ezyvl = globalObjectId;
                            break;

                    }
                }

                if (tmjpg)
                    this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }
    }
}
