/*
 * Reads only a start date: "StartDate" is parsed with XmlConvert into e.D of a TFT supplied by the
 * caller, and every other name is ignored. Like QWV it derives from MO and its JB is not an
 * override. NWV, PWV and RWV use it as their fallback, each passing its own target and the reader
 * it is walking.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class SWV : MO
    {
        public SWV(string @namespace) : 
                base(@namespace)
        {
        }

        public static SWV SB(string @namespace)
        {
            SWV def = FO.B<SWV>(@namespace);
            if (def == null)
            {
                def = new SWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public void JB(XmlReader reader, TFT e)
        {
            if (LB(reader))
            {
                this.GB(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element
                    || reader.NodeType == XmlNodeType.Attribute)
                {
                    string value;

                    switch (reader.LocalName)
                    {
                    case "StartDate":
                        // A self-closing StartDate leaves e.D unchanged. With RoundtripKind, the
                        // DateTimeKind follows the text: Utc for a trailing Z, Unspecified when no
                        // zone is given.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // XmlConvert.ToDateTime reads the XML date format independent of
                            // culture, or throws FormatException.
                            e.D
                                    = XmlConvert.ToDateTime(value,
                                        XmlDateTimeSerializationMode.RoundtripKind);
                        }

                        break;
                    default:
                        break;
                    }
                }

                if (this.YB)
                {
                    this.GB(reader);
                }
            }
            while (this.FB(reader));
        }
    }
}
