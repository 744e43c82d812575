/*
 * Fills a wicxz target. A Kind element or attribute has its content converted by mcszd.nmxaq into
 * uhhxr, and the value of any text node reached during the walk is stored in xdwux.
 */
namespace xxeeh
{
    internal class TransitionTargetReader : qcrqy<wicxz>
    {
        public static TransitionTargetReader GetReader(string elementName)
        {
            TransitionTargetReader reader = ishkr.iscur<TransitionTargetReader>(elementName);
            if (reader == null)
            {
                reader = new TransitionTargetReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }

        public TransitionTargetReader(string elementName) : base(elementName)
        {
        }


        public override void mtkvd(System.Xml.XmlReader reader, wicxz target)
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
                    if (reader.LocalName == "Kind")
                    {
                        // ReadContentAsString consumes the content and advances the reader, so the
                        // node tested below may already be past Kind.
                        string text = reader.ReadContentAsString();
                        target.uhhxr = mcszd.nmxaq(text);
                    }
                }

                // This test reads the reader's current NodeType again instead of the value saved
                // above. When there are several text nodes, each one overwrites xdwux and the last
                // one wins.
                if (reader.NodeType == System.Xml.XmlNodeType.Text)
                {
                    target.xdwux = reader.Value;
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
