/*
 * Fills an mwqqa target from an address entry element. DisplayName and Annotation text are stored
 * as raw strings in qnodl and pubdh. A PostalAddress child is parsed by a separate glfbh reader
 * over a subtree, and its result is stored in epfry. Element names other than these three are
 * skipped.
 */
namespace xxeeh
{
    internal class PostalAddressEntryReader : qcrqy<mwqqa>
    {
        /// <summary>
        /// Reassigned from glfbh.dokli each time a PostalAddress element is met, so the field holds
        /// only the latest one.
        /// </summary>
        private glfbh postalAddressReader;

        public static PostalAddressEntryReader GetReader(string elementName)
        {
            PostalAddressEntryReader reader = ishkr.iscur<PostalAddressEntryReader>(elementName);
            if (reader == null)
            {
                reader = new PostalAddressEntryReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }

        public PostalAddressEntryReader(string elementName) : base(elementName)
        {
        }


        public override void mtkvd(System.Xml.XmlReader reader, mwqqa target)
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
                    if (localName == "DisplayName")
                    {
                        // A self-closing element leaves the field unchanged rather than clearing
                        // it.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text = reader.Value;
                            target.qnodl = text;
                        }
                    }
                    else if (localName == "Annotation")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string text2 = reader.Value;
                            target.pubdh = text2;
                        }
                    }
                    else if (localName == "PostalAddress")
                    {
                        this.postalAddressReader = glfbh.dokli("PostalAddress");
                        // ReadSubtree limits psqsz to the PostalAddress element and its
                        // descendants, and the outer reader must not be moved while that subtree
                        // reader is in use.
                        target.epfry = this.postalAddressReader.psqsz(reader.ReadSubtree());
                        // jkkwj acts on the outer reader with the same element name only after
                        // psqsz has returned, before the loop checks nkzhl and tlkha.
                        this.jkkwj(reader, "PostalAddress");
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
