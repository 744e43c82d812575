/*
 * Fills a dqggt by passing each element or attribute node straight to
 * RecurrenceBaseReader.ReadRecurrenceBase, which takes the target as a muipm; this class matches
 * no element name. The called method starts its own qqgqu check and do-while on the same
 * XmlReader, so the nested loop decides how far the reader moves.
 */
namespace alvodor
{
    #region usings
    using System;
    using System.Xml;
    #endregion

    internal class YearRecurrenceReader : loqhh<dqggt>
    {
        RecurrenceBaseReader baseReader;

#region ReaderInstance
#endregion ReaderInstance

        public static YearRecurrenceReader GetInstance(string elementName)
        {
            YearRecurrenceReader instance = nddso.peips<YearRecurrenceReader>(elementName);
            if (instance == null)
            {
                instance = new YearRecurrenceReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public YearRecurrenceReader(string elementName) : base(elementName)
        {
            // Obtained with a null element name rather than this reader's own elementName.
            this.baseReader = RecurrenceBaseReader.GetInstance(null);
        }


        public override void uyzam(System.Xml.XmlReader reader, dqggt target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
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
