/*
 * Fills an hpigj target from the settings element. LobbyBypass, AccessLevel and Presenters each
 * have their text converted by their own parser and stored in a separate field. Any other element
 * or attribute name is passed over with no effect. Construction goes through GetReader, which
 * checks the ishkr registry first.
 */
namespace xxeeh
{
    internal class OnlineMeetingSettingsReader : qcrqy<hpigj>
    {
        public static OnlineMeetingSettingsReader GetReader(string elementName)
        {
            OnlineMeetingSettingsReader reader = ishkr.iscur<OnlineMeetingSettingsReader>(elementName);
            if (reader == null)
            {
                reader = new OnlineMeetingSettingsReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }

        public OnlineMeetingSettingsReader(string elementName) : base(elementName)
        {
        }


        public override void mtkvd(System.Xml.XmlReader reader, hpigj target)
        {
            // When gzoxv reports true for the starting position, mpjoc runs once before the loop,
            // so the first node examined may differ from the one the caller left.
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
                    if (localName == "LobbyBypass")
                    {
                        // An empty element such as <LobbyBypass/> has no text node, so the field
                        // keeps whatever value it held before.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text = reader.Value;
                            target.cifoi = lexdz.jkmwr(text);
                        }
                    }
                    else if (localName == "AccessLevel")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            // Read steps from the start tag onto its first child node, and that
                            // node's Value is the text handed to the converter.
                            reader.Read();
                            string text2 = reader.Value;
                            target.ojynl = nywuy.kjgwb(text2);
                        }
                    }
                    else if (localName == "Presenters")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text3 = reader.Value;
                            target.ezzom = ysivl.tpxvf(text3);
                        }
                    }
                }

                // nkzhl is checked after every node, so mpjoc may run once per iteration before
                // tlkha decides whether to continue.
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }
}
