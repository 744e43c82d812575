/*
 * Fills a bulvi target from a recurring day transition element. DayOfWeek is kept as raw text in
 * zqcwc, and Occurrence is parsed as an int into cmtjt. Every other element or attribute is
 * delegated to the RecurringTransitionReader with the same target. That reader passes what it does
 * not recognise on to fcbme, so the children of one element are spread across three readers.
 */
namespace xxeeh
{
    internal class RecurringDayTransitionReader : qcrqy<bulvi>
    {
        private RecurringTransitionReader recurringTransitionReader;

        public static RecurringDayTransitionReader GetReader(string elementName)
        {
            RecurringDayTransitionReader reader = ishkr.iscur<RecurringDayTransitionReader>(elementName);
            if (reader == null)
            {
                reader = new RecurringDayTransitionReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }

        public RecurringDayTransitionReader(string elementName) : base(elementName)
        {
            this.recurringTransitionReader = RecurringTransitionReader.GetReader(null);
        }


        public override void mtkvd(System.Xml.XmlReader reader, bulvi target)
        {
            if (this.gzoxv(reader))
            {
                this.mpjoc(reader);
            }

            do
            {
                System.Xml.XmlNodeType nodeType = reader.NodeType;
                if (nodeType == System.Xml.XmlNodeType.Element || nodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = reader.LocalName;
                    if (localName == "DayOfWeek")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text = reader.Value;
                            // The day name is stored as it stands, with no conversion to a day
                            // enumeration here.
                            target.zqcwc = text;
                        }
                    }
                    else if (localName == "Occurrence")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text2 = reader.Value;
                            // Occurrence text must be an integer in Int32 range, otherwise
                            // Convert.ToInt32 throws and the read stops.
                            target.cmtjt = System.Convert.ToInt32(text2);
                        }
                    }
                    else
                    {
                        this.recurringTransitionReader.ReadRecurringTransition(reader, target);
                    }
                }

                // After each node, nkzhl decides whether mpjoc is called before tlkha tests for
                // another node. The body always runs at least once because of the do-while.
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }
}
