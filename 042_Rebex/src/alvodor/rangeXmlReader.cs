/*
 * Reads recurrence range elements into objects. A shared base pass takes StartDate, and three
 * readers build on it: one adds EndDate, one adds NumberOfOccurrences and one adds nothing. Each
 * of the three handles its own name and hands every other element or attribute node, with the same
 * reader and target, to RecurrenceRangeBaseReader.ReadRangeBase, which needs the target as an
 * xxpkp. Dates are parsed with XmlConvert in RoundtripKind mode, while the occurrence count uses
 * Convert.ToInt32.
 */
namespace alvodor
{
    #region usings
    using System;
    using System.Xml;
    #endregion

    /// <summary>
    /// Derives from hzbur, not loqhh, so it has no uyzam override; the range readers below reach it
    /// through ReadRangeBase.
    /// </summary>
    internal class RecurrenceRangeBaseReader : hzbur
    {
        #region ReaderInstance
        #endregion ReaderInstance

        /// <summary>
        /// Returns what nddso.peips finds for elementName, or makes a new reader for that name and
        /// passes it to nddso.qovip before returning it.
        /// </summary>
        public static RecurrenceRangeBaseReader GetInstance(string elementName)
        {
            RecurrenceRangeBaseReader instance = nddso.peips<RecurrenceRangeBaseReader>(elementName);
            if (instance == null)
            {
                instance = new RecurrenceRangeBaseReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public RecurrenceRangeBaseReader(string elementName) : base(elementName)
        {
        }


        /// <summary>
        /// Runs the same qqgqu, do-while and ovvrv pattern as the typed readers, matching StartDate
        /// and passing over all other names; its callers invoke it from inside their own loops, on
        /// their own reader.
        /// </summary>
        public void ReadRangeBase(System.Xml.XmlReader reader, xxpkp target)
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
                        case "StartDate":
                            // A self-closed StartDate leaves qyabs unchanged.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // XmlConvert.ToDateTime reads the XML date format independent
                                // of culture and throws FormatException on text it cannot read.
                                // That exception ends the whole read.
                                target.qyabs = XmlConvert.ToDateTime(value,
                                    XmlDateTimeSerializationMode.RoundtripKind);
                            }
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


    internal class EndDateRangeReader : loqhh<niebq>
    {
        /// <summary>
        /// Taken in the constructor with a null element name; the same field serves every node that
        /// is not EndDate.
        /// </summary>
        RecurrenceRangeBaseReader rangeReader;

#region ReaderInstance
#endregion ReaderInstance

        public static EndDateRangeReader GetInstance(string elementName)
        {
            EndDateRangeReader instance = nddso.peips<EndDateRangeReader>(elementName);
            if (instance == null)
            {
                instance = new EndDateRangeReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public EndDateRangeReader(string elementName) : base(elementName)
        {
            this.rangeReader = RecurrenceRangeBaseReader.GetInstance(null);
        }


        public override void uyzam(System.Xml.XmlReader reader, niebq target)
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
                        // EndDate is parsed the same way as StartDate. In RoundtripKind a value
                        // ending in Z comes back with DateTimeKind.Utc, one without a zone as
                        // Unspecified, and one with a numeric offset is converted to local time
                        // with Kind Local.
                        case "EndDate":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.rpntn = XmlConvert.ToDateTime(value,
                                    XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            break;
                        // Every name other than EndDate, StartDate included, goes to
                        // ReadRangeBase, which starts its own loop over the same reader.
                        default:
                            this.rangeReader.ReadRangeBase(reader, target);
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

    internal class NumberedRangeReader : loqhh<xvgjc>
    {
        RecurrenceRangeBaseReader rangeReader;

#region ReaderInstance
#endregion ReaderInstance

        public static NumberedRangeReader GetInstance(string elementName)
        {
            NumberedRangeReader instance = nddso.peips<NumberedRangeReader>(elementName);
            if (instance == null)
            {
                instance = new NumberedRangeReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public NumberedRangeReader(string elementName) : base(elementName)
        {
            this.rangeReader = RecurrenceRangeBaseReader.GetInstance(null);
        }


        public override void uyzam(System.Xml.XmlReader reader, xvgjc target)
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
                        // Convert.ToInt32 uses the current culture and accepts 0 and negative
                        // values such as -1. A value such as 2147483648 throws OverflowException
                        // and 3.5 throws FormatException, and either ends the read. A self-closed
                        // element leaves nvvsu unchanged.
                        case "NumberOfOccurrences":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.nvvsu = System.Convert.ToInt32(value);
                            }
                            break;
                        default:
                            this.rangeReader.ReadRangeBase(reader, target);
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

    /// <summary>
    /// Adds no names of its own: an owroh is filled through ReadRangeBase alone, so StartDate is
    /// the one name this chain matches.
    /// </summary>
    internal class NoEndRangeReader : loqhh<owroh>
    {
        RecurrenceRangeBaseReader rangeReader;

#region ReaderInstance
#endregion ReaderInstance

        public static NoEndRangeReader GetInstance(string elementName)
        {
            NoEndRangeReader instance = nddso.peips<NoEndRangeReader>(elementName);
            if (instance == null)
            {
                instance = new NoEndRangeReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public NoEndRangeReader(string elementName) : base(elementName)
        {
            this.rangeReader = RecurrenceRangeBaseReader.GetInstance(null);
        }


        public override void uyzam(System.Xml.XmlReader reader, owroh target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Each element or attribute node starts a ReadRangeBase call, whose loop moves
                    // the shared reader before control returns here.
                    this.rangeReader.ReadRangeBase(reader, target);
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
