/*
 * Reads a tbrdo from XML. A TimeWindow element is delegated to the anvjl serializer and stored as
 * a gdlzx. MergedFreeBusyIntervalInMinutes is parsed as an Int32, and RequestedView is converted
 * through nyvtj.flxlr. Each of the two scalar settings sets a companion flag only when it was
 * actually read.
 */
using System;
using System.Xml.XPath;
namespace rtuin
{
    using System.Xml.Serialization;
    internal class mkijs : dlzjm<tbrdo>
    {
        private anvjl timeWindowSerializer;

        public static mkijs suhrl(string elementName)
        {
            var result = tjugs.dcvcu<mkijs>(elementName);
            if (result == null)
            {
                result = new mkijs(elementName);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public mkijs(string elementName) : base(elementName) { }
        public override void pnnag(System.Xml.XmlReader reader, tbrdo value)
        {
            if (lbfyj(reader))
                this.kauyc(reader);
            do
            {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "TimeWindow":
                            // The same anvjl factory serves adtya's DetailedSuggestionsWindow;
                            // here it is asked for "TimeWindow" and its result is cast to gdlzx.
                            timeWindowSerializer = anvjl.ufckj("TimeWindow");
                            value.meyxz = (gdlzx)timeWindowSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "TimeWindow");
                            break;
                        case "MergedFreeBusyIntervalInMinutes":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var interval = reader.Value;
                            // For text "30", kzebl becomes 30 and zekrz true; non-numeric text
                            // throws FormatException before the flag is set.
                            value.kzebl = System.Convert.ToInt32(interval);
                            value.zekrz = true;
                            break;
                        case "RequestedView":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var requestedView = reader.Value;
                            // hcqbq is set only after flxlr returns, so a conversion that throws
                            // leaves both fields untouched.
                            value.qzgjy = nyvtj.flxlr(requestedView);
                            value.hcqbq = true;
                            break;
                    }
                }

                if (tmjpg) this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }

    }
}
