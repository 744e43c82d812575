/*
 * Fills an mfuhc target from a recurring date transition element. A Day child is parsed as an int
 * into kihhw. Every other element or attribute node goes to the RecurringTransitionReader, which
 * handles the fields the recurring forms share and passes the rest on to fcbme.
 */
namespace xxeeh
{
    internal class RecurringDateTransitionReader : qcrqy<mfuhc>
    {
        private RecurringTransitionReader recurringTransitionReader;

        public static RecurringDateTransitionReader GetReader(string elementName)
        {
            RecurringDateTransitionReader reader = ishkr.iscur<RecurringDateTransitionReader>(elementName);
            if (reader == null)
            {
                reader = new RecurringDateTransitionReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }

        public RecurringDateTransitionReader(string elementName) : base(elementName)
        {
            // Obtained through RecurringTransitionReader.GetReader with a null name, so it goes
            // through the same ishkr lookup as any other reader.
            this.recurringTransitionReader = RecurringTransitionReader.GetReader(null);
        }


        public override void mtkvd(System.Xml.XmlReader reader, mfuhc target)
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
                    if (reader.LocalName == "Day")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text = reader.Value;
                            // Convert.ToInt32 throws FormatException for non-numeric text and
                            // OverflowException beyond the Int32 range, and the exception
                            // propagates out of mtkvd.
                            target.kihhw = System.Convert.ToInt32(text);
                        }
                    }
                    else
                    {
                        // mfuhc is passed where slbgi is expected, so the same object receives
                        // TimeOffset, Month and any transition fields.
                        this.recurringTransitionReader.ReadRecurringTransition(reader, target);
                    }
                }

                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }
}
