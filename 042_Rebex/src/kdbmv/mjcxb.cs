/*
 * Fills a uavwa from an XML element that holds details of one item. ErrorDescription, SortValue
 * and AdditionalInfo are text; ErrorCode goes through gvydu.gzfqf; IsPartiallyIndexed and
 * IsPermanentFailure are booleans; AttemptCount is an int; LastAttemptTime is a DateTime; and
 * ItemId goes through the czfdu condenser. dilwz returns the condenser registered under the
 * element name, or creates and registers one. A badly formed number, boolean or date throws from
 * Convert and ends the condense with item partly filled.
 */
namespace kdbmv
{
    using System;
    using System.Xml;

    //-----------------------------------------------------------------------
    // CLASS: mjcxb (XmlNonIndexableItemDetailCondenser)
    //-----------------------------------------------------------------------
    internal class mjcxb : wmkpm<uavwa>
    {
        /// <summary>
        /// Null until an ItemId element appears; then it is assigned from czfdu.aflis("ItemId").
        /// </summary>
        private czfdu itemIdCondenser;

        //-------------------------------------------------------------------
        // CONSTRUCTOR
        //-------------------------------------------------------------------
        public static mjcxb dilwz(string elementName)
        {
            // pzgoh gives null when no mjcxb is registered for elementName.
            mjcxb condenser = kyvmi.pzgoh<mjcxb>(elementName);

            // Runs at most once, since condenser is set to a freshly created, non-null instance.
            while (condenser == null)
            {
                // create new instance
                var created = new mjcxb(elementName);

                // push to cache
                kyvmi.dzxae(created);

                condenser = created;
            }

            // return result
            return condenser;
        }

        public mjcxb(string elementName) : base(elementName)
        {
        }

        //-------------------------------------------------------------------
        // CONDENSER (METHOD OVERRIDE)
        //-------------------------------------------------------------------
        public override void acrsd(XmlReader reader, uavwa item)
        {
            // enter element
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            // As a do-while, the loop handles the current node once before mnarx is checked.
            do
            {
                // element begin detected
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // get element name
                    string name = reader.LocalName;

                    // Case-sensitive ordinal matching: a name differing only in case is ignored.
                    switch (name)
                    {
                        case "ErrorDescription":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.aedxv = value;
                            }
                            break;

                        case "ErrorCode":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // The error code text is mapped by gvydu.gzfqf; it is not stored
                                // as a string.
                                item.ezdag = gvydu.gzfqf(value);
                            }

                            break;

                        case "IsPartiallyIndexed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // Convert.ToBoolean accepts "true" or "false" in any case; "1" or
                                // "yes" throws FormatException.
                                item.ngern = System.Convert.ToBoolean(value);
                            }

                            break;

                        case "IsPermanentFailure":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.fksea = System.Convert.ToBoolean(value);
                            }

                            break;

                        case "ItemId":
                            // ItemId is condensed by its own condenser, not read with a single
                            // Read as the text cases are.
                            itemIdCondenser = czfdu.aflis("ItemId");
                            // ReadSubtree keeps czfdu within the ItemId element, and the result
                            // goes straight into yhgcb.
                            item.yhgcb = itemIdCondenser.weocm(reader.ReadSubtree());
                            // Called with the outer reader after the ItemId subtree has been
                            // condensed.
                            this.fwmup(reader, "ItemId");
                            break;

                        case "SortValue":
                            // read value
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.hmhgz = value;
                            }
                            break;

                        case "AttemptCount":
                            // read value
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // "3" gives 3. An empty or non-numeric value throws
                                // FormatException, and a value above int.MaxValue throws
                                // OverflowException.
                                item.nqolz = System.Convert.ToInt32(value);
                            }
                            break;

                        case "LastAttemptTime":
                            // read value
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // Convert.ToDateTime parses with the current culture, so the same
                                // text can parse differently, or fail, under different regional
                                // settings.
                                item.owmxj = System.Convert.ToDateTime(value);
                                // pixwc is set to true only after LastAttemptTime had content and
                                // parsed. An empty or absent element leaves it unchanged.
                                item.pixwc = true;
                            }
                            break;

                        case "AdditionalInfo":
                            // read value
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.gljje = value;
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
