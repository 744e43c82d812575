/*
 * Reads the fields shared by the recurring transition forms into an slbgi target. TimeOffset stays
 * raw text in bcmxh, Month is parsed as an int into cgicz, and anything else goes to an fcbme
 * reader on the same target. It exposes ReadRecurringTransition instead of overriding mtkvd, so
 * RecurringDateTransitionReader and RecurringDayTransitionReader call it directly for the nodes
 * they do not handle.
 */
namespace xxeeh
{
    internal class RecurringTransitionReader : avfhc
    {
        private fcbme transitionReader;

        public static RecurringTransitionReader GetReader(string elementName)
        {
            RecurringTransitionReader reader = ishkr.iscur<RecurringTransitionReader>(elementName);
            if (reader == null)
            {
                reader = new RecurringTransitionReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }

        public RecurringTransitionReader(string elementName) : base(elementName)
        {
            // The fcbme delegate is created once per instance, with a null name.
            this.transitionReader = fcbme.jbnmn(null);
        }


        public void ReadRecurringTransition(System.Xml.XmlReader reader, slbgi target)
        {
            // Called from inside another reader's loop, so gzoxv and mpjoc act on whatever node
            // that caller has reached.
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
                    if (localName == "TimeOffset")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text = reader.Value;
                            target.bcmxh = text;
                        }
                    }
                    else if (localName == "Month")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text2 = reader.Value;
                            // Month becomes whatever Int32 the text holds, and Convert.ToInt32
                            // throws on text that is not numeric.
                            target.cgicz = System.Convert.ToInt32(text2);
                        }
                    }
                    else
                    {
                        this.transitionReader.mtkvd(reader, target);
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
