/*
 * Fills a mymvj from an XML element by matching child element or attribute local names against
 * AdditionalInfo, Mailbox and Status and copying each one's text into a field. rnctl hands out a
 * condenser for an element name: it reuses the one pzgoh finds in kyvmi, or builds one and
 * registers it with dzxae. acrsd moves through the nodes with the base-class helpers jxunj, yvdwq,
 * yqwke and mnarx, and writes a field only for a name it recognizes. ilbpr calls rnctl with
 * "MailboxHoldStatus" for each status in a MailboxHoldStatuses list.
 */
namespace kdbmv
{
    using System;
    using System.Xml;

    //-----------------------------------------------------------------------
    // CLASS: cphvl (XmlMailboxHoldStatusCondenser)
    //-----------------------------------------------------------------------
    internal class cphvl : wmkpm<mymvj>
    {

        //-------------------------------------------------------------------
        // CONSTRUCTOR
        //-------------------------------------------------------------------
        public static cphvl rnctl(string elementName)
        {
            // pzgoh may return null when no condenser is registered under elementName, and the
            // loop below handles that case.
            cphvl condenser = kyvmi.pzgoh<cphvl>(elementName);

            // This loop works as an if. Its body runs at most once, because created comes from new
            // and so is never null.
            while (condenser == null)
            {
                // create new instance
                var created = new cphvl(elementName);

                // push to cache
                kyvmi.dzxae(created);

                condenser = created;
            }

            // return result
            return condenser;
        }

        /// <summary>
        /// Only passes elementName to the wmkpm base; this class has no fields of its own to set.
        /// </summary>
        public cphvl(string elementName) : base(elementName)
        {
        }

        //-------------------------------------------------------------------
        // CONDENSER (METHOD OVERRIDE)
        //-------------------------------------------------------------------
        public override void acrsd(XmlReader reader, mymvj item)
        {
            // enter element
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            // Because this is a do-while, the node the reader is on after the entry step is
            // checked once before mnarx is first asked whether to go on.
            do
            {
                // element begin detected
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // get element name
                    string name = reader.LocalName;

                    // Matching is on LocalName, so a namespace prefix does not change which case
                    // is taken. Names not listed leave item unchanged.
                    switch (name)
                    {
                        //-------------------------------------------
                        // MailboxHoldStatus
                        //-------------------------------------------
                        case "AdditionalInfo":
                            // read value
                            if (!reader.IsEmptyElement)
                            {
                                // Read moves from the start tag to its first child node, whose
                                // Value is the text. With <Mailbox></Mailbox> that child is the
                                // end tag, so an empty string is stored. A self-closing element
                                // skips this block and keeps the earlier value.
                                reader.Read();
                                string value = reader.Value;
                                item.axegn = value;
                            }
                            break;

                        case "Mailbox":
                            // read value
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.wahcw = value;
                            }

                            break;

                        case "Status":
                            // read value
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // The raw text is converted by qfcah.rafwu before it is stored in
                                // pakks; it is not kept as a string.
                                item.pakks = qfcah.rafwu(value);
                            }

                            break;
                    }
                }

                // go to next node
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            // check if there is another condensable node
            while (this.mnarx(reader));
        }
    }
}
