/*
 * Fills an sgmzt from a response element. A MailboxHoldResult child is condensed by ilbpr into
 * bxpit, and every other element or attribute goes to a zhxsz condenser that fills the same item.
 * pyibm returns the condenser kyvmi holds for the element name, or creates and registers one. The
 * zhxsz condenser is fetched once in the constructor; the ilbpr condenser is fetched again for
 * each MailboxHoldResult.
 */
namespace kdbmv
{
    using System;
    using System.Xml;

    //-----------------------------------------------------------------------
    // CLASS: sjdid (XmlSetHoldOnMailboxesResponseCondenser)
    //-----------------------------------------------------------------------
    internal class sjdid : wmkpm<sgmzt>
    {
        /// <summary>
        /// Obtained once in the constructor and shared by every acrsd call on this instance.
        /// </summary>
        private zhxsz responseCondenser;
        /// <summary>
        /// Null until acrsd meets a MailboxHoldResult; then it is set from ilbpr.lpkid.
        /// </summary>
        private ilbpr holdResultCondenser;

        //-------------------------------------------------------------------
        // CONSTRUCTOR
        //-------------------------------------------------------------------
        public static sjdid pyibm(string elementName)
        {
            // null here means no sjdid is registered yet under elementName.
            sjdid condenser = kyvmi.pzgoh<sjdid>(elementName);

            // At most one pass, because created is never null.
            while (condenser == null)
            {
                // create new instance
                var created = new sjdid(elementName);

                // push to cache
                kyvmi.dzxae(created);

                condenser = created;
            }

            // return result
            return condenser;
        }

        public sjdid(string elementName) : base(elementName)
        {
            // Fetched up front so every node other than MailboxHoldResult has a handler from the
            // first acrsd call.
            responseCondenser = zhxsz.jhuyf(null);
        }

        //-------------------------------------------------------------------
        // CONDENSER (METHOD OVERRIDE)
        //-------------------------------------------------------------------
        public override void acrsd(XmlReader reader, sgmzt item)
        {
            // enter element
            if (this.jxunj(reader))
            {
                this.yvdwq(reader);
            }

            do
            {
                // element begin detected
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // get element name
                    if (reader.LocalName == "MailboxHoldResult")
                    {
                        holdResultCondenser = ilbpr.lpkid("MailboxHoldResult");
                        // ilbpr reads only the MailboxHoldResult subtree, and its result
                        // overwrites bxpit.
                        item.bxpit = holdResultCondenser.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "MailboxHoldResult");
                    }
                    else
                    {
                        // item is passed through unchanged, so zhxsz sets its fields on the same
                        // sgmzt object.
                        responseCondenser.acrsd(reader, item);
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
