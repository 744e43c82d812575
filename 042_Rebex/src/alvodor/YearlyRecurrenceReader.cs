/*
 * Reads an aejmf, usable as a muipm, by delegating every element or attribute node to
 * RecurrenceBaseReader.ReadRecurrenceBase. That method runs a full loop of its own over the same
 * XmlReader and forwards nodes to a celoi reader, so the fields set depend wholly on that chain.
 */
namespace alvodor
{
    #region usings
    using System;
    using System.Xml;
    #endregion

    internal class YearlyRecurrenceReader : loqhh<aejmf>
    {
        RecurrenceBaseReader baseReader;

#region ReaderInstance
#endregion ReaderInstance

        public static YearlyRecurrenceReader GetInstance(string elementName)
        {
            YearlyRecurrenceReader instance = nddso.peips<YearlyRecurrenceReader>(elementName);
            if (instance == null)
            {
                instance = new YearlyRecurrenceReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public YearlyRecurrenceReader(string elementName) : base(elementName)
        {
            this.baseReader = RecurrenceBaseReader.GetInstance(null);
        }


        public override void uyzam(System.Xml.XmlReader reader, aejmf target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                // Text, end tags and other node kinds are not forwarded; they only pass through
                // the ibdvv and ovvrv steps.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    this.baseReader.ReadRecurrenceBase(reader, target);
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
