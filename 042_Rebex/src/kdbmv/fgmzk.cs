/*
 * Fills an oimxj from an XML element, reading ItemCount as a 64-bit integer and ErrorMessage and
 * Mailbox as plain text. coxan returns the condenser registered in kyvmi for the element name, or
 * creates and registers one. acrsd steps through nodes with the shared base helpers and sets a
 * field only when a node's local name matches one of the three cases. zpclu uses it once for each
 * NonIndexableItemStatistic inside a NonIndexableItemStatistics list.
 */
namespace kdbmv
{
    using System;
    using System.Xml;

    //-----------------------------------------------------------------------
    // CLASS: fgmzk (XmlNonIndexableItemStatisticCondenser)
    //-----------------------------------------------------------------------
    internal class fgmzk : wmkpm<oimxj>
    {

        //-------------------------------------------------------------------
        // CONSTRUCTOR
        //-------------------------------------------------------------------
        public static fgmzk coxan(string elementName)
        {
            // A null result from pzgoh means nothing is registered yet under elementName.
            fgmzk condenser = kyvmi.pzgoh<fgmzk>(elementName);

            // The body can run only once, since the new instance assigned to condenser is not
            // null.
            while (condenser == null)
            {
                // create new instance
                var created = new fgmzk(elementName);

                // push to cache
                kyvmi.dzxae(created);

                condenser = created;
            }

            // return result
            return condenser;
        }

        public fgmzk(string elementName) : base(elementName)
        {
        }

        //-------------------------------------------------------------------
        // CONDENSER (METHOD OVERRIDE)
        //-------------------------------------------------------------------
        public override void acrsd(XmlReader reader, oimxj item)
        {
            // enter element
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            // As a do-while, this loop always examines the current node once, even if mnarx would
            // report no further node.
            do
            {
                // element begin detected
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // get element name
                    string name = reader.LocalName;

                    // The switch compares strings ordinally and with case, so "itemcount" would
                    // fall through with no effect.
                    switch (name)
                    {
                        case "ItemCount":
                            // read value and convert
                            if (!reader.IsEmptyElement)
                            {
                                // Read steps from the start tag to the node inside it, normally
                                // the text.
                                reader.Read();
                                string value = reader.Value;
                                // Convert.ToInt64 parses with the current culture. "42" gives 42,
                                // while "4.2", an empty value from <ItemCount></ItemCount>, or a
                                // number outside the long range throws and stops the whole
                                // condense.
                                item.mqawj = System.Convert.ToInt64(value);
                            }

                            break;

                        case "ErrorMessage":
                            // A self-closing <ErrorMessage/> skips the read, so sxfbh keeps its
                            // previous value.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.sxfbh = value;
                            }

                            break;

                        case "Mailbox":
                            // read value
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.curpg = value;
                                break;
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
