/*
 * Fills a wzgzr from a response element. A MailboxHoldResult child is condensed by ilbpr into
 * imppf, and every other element or attribute goes to a zhxsz condenser that writes into the same
 * item. eruvo returns the condenser registered in kyvmi for the element name, or creates and
 * registers one. The zhxsz condenser is obtained once per instance in the constructor; the ilbpr
 * condenser is fetched again each time a MailboxHoldResult is met.
 */
namespace kdbmv
{
    using System;
    using System.Xml;

    //-----------------------------------------------------------------------
    // CLASS: kndta (XmlInPlaceHoldReportResultCondenser)
    //-----------------------------------------------------------------------
    internal class kndta : wmkpm<wzgzr>
    {
        /// <summary>
        /// Built in the constructor from zhxsz.jhuyf(null) and reused for every node other than
        /// MailboxHoldResult, across all calls.
        /// </summary>
        private zhxsz responseCondenser;
        /// <summary>
        /// Null until a MailboxHoldResult element is read; then it is assigned from ilbpr.lpkid.
        /// </summary>
        private ilbpr holdResultCondenser;

        //-------------------------------------------------------------------
        // CONSTRUCTOR
        //-------------------------------------------------------------------
        public static kndta eruvo(string elementName)
        {
            // A null result means no kndta is registered under elementName.
            kndta condenser = kyvmi.pzgoh<kndta>(elementName);

            // Its body runs at most once, because created is never null.
            while (condenser == null)
            {
                // create new instance
                var created = new kndta(elementName);

                // push to cache
                kyvmi.dzxae(created);

                condenser = created;
            }

            // return result
            return condenser;
        }

        public kndta(string elementName) : base(elementName)
        {
            // Fetched here so it is ready before acrsd first delegates to it.
            responseCondenser = zhxsz.jhuyf(null);
        }

        //-------------------------------------------------------------------
        // CONDENSER (METHOD OVERRIDE)
        //-------------------------------------------------------------------
        public override void acrsd(XmlReader reader, wzgzr item)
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
                        // The subtree reader limits ilbpr to this one element, and the condensed
                        // result replaces imppf.
                        item.imppf = holdResultCondenser.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "MailboxHoldResult");
                    }
                    else
                    {
                        // The same item is passed on, so fields set by zhxsz and imppf end up on
                        // one object.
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
