/*
 * Fills an xidgg from an XML element: it converts ErrorCode to int and IsArchive to bool, and
 * copies ErrorMessage and Mailbox as text. igznj returns the condenser registered in kyvmi for the
 * element name, or creates and registers a new one. acrsd walks the nodes with the base-class
 * helpers and fills a field only for a matching local name. Any conversion failure propagates out
 * of acrsd and leaves item partly filled.
 */
namespace kdbmv
{
    using System;
    using System.Xml;

    //-----------------------------------------------------------------------
    // CLASS: gylmg (XmlFailedMailboxCondenser)
    //-----------------------------------------------------------------------
    internal class gylmg : wmkpm<xidgg>
    {

        //-------------------------------------------------------------------
        // CONSTRUCTOR
        //-------------------------------------------------------------------
        public static gylmg igznj(string elementName)
        {
            // pzgoh returns null when kyvmi has no condenser for elementName yet.
            gylmg condenser = kyvmi.pzgoh<gylmg>(elementName);

            // Runs at most once, because the assignment at the end of the body always makes
            // condenser non-null.
            while (condenser == null)
            {
                // create new instance
                var created = new gylmg(elementName);

                // push to cache
                kyvmi.dzxae(created);

                condenser = created;
            }

            // return result
            return condenser;
        }

        public gylmg(string elementName) : base(elementName)
        {
        }

        //-------------------------------------------------------------------
        // CONDENSER (METHOD OVERRIDE)
        //-------------------------------------------------------------------
        public override void acrsd(XmlReader reader, xidgg item)
        {
            // enter element
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            // The do-while handles the current node before mnarx decides whether there is another.
            do
            {
                // element begin detected
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // get element name
                    string name = reader.LocalName;

                    // String switch cases are ordinal and case-sensitive, so "errorcode" is
                    // ignored.
                    switch (name)
                    {
                        case "ErrorCode":
                            // read value and convert
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // Convert.ToInt32 uses the current culture. "-5" gives -5, "" or
                                // "abc" throws FormatException, and "3000000000" throws
                                // OverflowException.
                                item.jqwsh = System.Convert.ToInt32(value);
                            }
                            break;

                        case "ErrorMessage":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.nigcj = value;
                            }

                            break;

                        // A self-closing IsArchive element skips the read, so dhxuh stays at its
                        // prior value.
                        case "IsArchive":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // Convert.ToBoolean accepts "True" or "False" in any letter case,
                                // ignoring surrounding whitespace. So "true" gives true, but "1"
                                // throws FormatException.
                                item.dhxuh = System.Convert.ToBoolean(value);
                            }
                            break;

                        case "Mailbox":
                            // read value
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.bltpt = value;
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
