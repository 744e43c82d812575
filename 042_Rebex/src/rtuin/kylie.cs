/*
 * Reads an fbbvu from XML. The nested Email element is delegated to the iqpxb serializer and
 * AttendeeType is converted through jodgt.csnmq. ExcludeConflicts is parsed as a boolean, with a
 * flag recording that it was given.
 */
using System;
namespace rtuin
{
    using System.Xml.Serialization;
    internal class kylie : dlzjm<fbbvu>
    {
        private iqpxb emailSerializer;
        public static kylie jxvfg(string elementName)
        {
            var result = tjugs.dcvcu<kylie>(elementName);
            if (result == null)
            {
                result = new kylie(elementName);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public kylie(string elementName) : base(elementName) { }
        public override void pnnag(System.Xml.XmlReader reader, fbbvu value)
        {
            if (lbfyj(reader))
                this.kauyc(reader);
            do
            {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "Email":
                            // The iqpxb instance comes from its factory for "Email" and reads only
                            // the subtree of this element. The enpku it returns becomes lvfoh,
                            // after which bhzob is called with the same name on the outer reader.
                            this.emailSerializer = iqpxb.ewtdi("Email");
                            value.lvfoh = (enpku)this.emailSerializer.wfwje(reader.ReadSubtree());
                            this.bhzob(reader, "Email");
                            break;
                        case "AttendeeType":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var attendeeType = reader.Value;
                            value.bhzgc = jodgt.csnmq(attendeeType);
                            break;
                        case "ExcludeConflicts":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var excludeConflicts = reader.Value;
                            // Convert.ToBoolean accepts only "true" or "false", ignoring case and
                            // surrounding whitespace, so "1" throws FormatException. On success
                            // mswst is set alongside vjbdg.
                            value.vjbdg = System.Convert.ToBoolean(excludeConflicts);
                            value.mswst = true;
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
