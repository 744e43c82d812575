/*
 * Reads a wlgjy from XML. DaysOfWeek text is converted by czomq.xshaf and DayOfWeekIndex text by
 * xbiuk.ecoww. Any other element or attribute name falls through to the celoi reader, which gets
 * the same XmlReader and target. Unlike the readers built on RecurrenceBaseReader, this one calls
 * celoi.fysct directly for the names it does not handle.
 */
namespace alvodor
{
    #region usings
    using System;
    using System.Xml;
    #endregion

    internal class RelativeRecurrencePatternReader : loqhh<wlgjy>
    {
        celoi baseReader;

#region ReaderInstance
#endregion ReaderInstance

        public static RelativeRecurrencePatternReader GetInstance(string elementName)
        {
            RelativeRecurrencePatternReader instance = nddso.peips<RelativeRecurrencePatternReader>(elementName);
            if (instance == null)
            {
                instance = new RelativeRecurrencePatternReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public RelativeRecurrencePatternReader(string elementName) : base(elementName)
        {
            this.baseReader = celoi.lcybw(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, wlgjy target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "DaysOfWeek":
                            // A self-closed DaysOfWeek or DayOfWeekIndex leaves its field as it
                            // was; otherwise Read moves to the child node and its Value goes to
                            // the converter.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.gnbww = czomq.xshaf(value);
                            }
                            break;
                        case "DayOfWeekIndex":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.sznlw = xbiuk.ecoww(value);
                            }
                            break;
                        // This switch does not pass DaysOfWeek or DayOfWeekIndex to fysct; only
                        // names it has no case for reach the celoi reader.
                        default:
                            this.baseReader.fysct(reader, target);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }

}
