/*
 * Fills a wqngt for one Member entry that fyixd parses from its Members list. Mailbox is read
 * through a bysvl reader on its own subtree, Status is mapped through kfrgu.hqbda with a companion
 * flag, and Key is taken as string content.
 */
namespace rtuin
{
    using System.Xml;

    internal class nybew : dlzjm<wqngt>
    {
        /// <summary>
        /// Fetched again from bysvl.aqfky on each Mailbox element, so it is null before the first
        /// one.
        /// </summary>
        private bysvl mailboxReader;

        public static nybew rxzyx(string element)
        {
            nybew result = tjugs.dcvcu<nybew>(element);
            var useCache = result != null;
            if (!useCache)
            {
                result = new nybew(element);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public nybew(string elementName) 
                : base (elementName)
        {
        }
        
        public override void pnnag(XmlReader reader, wqngt value)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            while (true)
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        case "Mailbox":
                            mailboxReader = bysvl.aqfky("Mailbox");
                            value.mkvhl = mailboxReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Mailbox");
                            break;
                        case "Status":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                // ihzsp is set only after kfrgu.hqbda returns, so it is true only
                                // when a non-self-closing Status element has been mapped.
                                value.ddypf = kfrgu.hqbda(text);
                                value.ihzsp = true;
                            }
                            break;
                        case "Key":
                            // Key has no IsEmptyElement check. ReadContentAsString returns the
                            // content at the current position as a string.
                            value.glcdy = reader.ReadContentAsString();
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
                if (!xjgse(reader))
                {
                    break;
                }
            }
        }
    }
}
