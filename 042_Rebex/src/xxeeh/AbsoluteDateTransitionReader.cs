/*
 * Fills a pfdgj target from the current XML element by walking its nodes. A child named DateTime
 * is parsed with Convert.ToDateTime into vrldp, and every other element or attribute node goes to
 * an fcbme reader working on the same target. Instances come from GetReader, which asks the ishkr
 * registry by element name before building one.
 */
namespace xxeeh
{
    internal class AbsoluteDateTransitionReader : qcrqy<pfdgj>
    {
        private fcbme transitionReader;

        public static AbsoluteDateTransitionReader GetReader(string elementName)
        {
            // A new reader is built and handed to ishkr.tznpd only when the lookup by this name
            // yields null.
            AbsoluteDateTransitionReader reader = ishkr.iscur<AbsoluteDateTransitionReader>(elementName);
            if (reader == null)
            {
                reader = new AbsoluteDateTransitionReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }

        public AbsoluteDateTransitionReader(string elementName) : base(elementName)
        {
            // Created once per instance with a null element name, then reused for every node that
            // is not DateTime.
            this.transitionReader = fcbme.jbnmn(null);
        }


        public override void mtkvd(System.Xml.XmlReader reader, pfdgj target)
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
                    if (reader.LocalName == "DateTime")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text = reader.Value;
                            target.vrldp = System.Convert.ToDateTime(text);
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
