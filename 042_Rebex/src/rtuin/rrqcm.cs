/*
 * Fills a czegr from XML with a list of Mailbox entries plus five paging values. It has no
 * fallback parser, so unlisted elements are passed over. Mailboxes are parsed by bysvl parsers
 * fetched by name and appended to those already on o. The combined array is written back to
 * o.frwkx only after the loop ends.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using rtuin;

namespace rtuin
{
    internal class rrqcm : dlzjm<czegr>
    {
        private bysvl mailboxParser;

        public static rrqcm nhvql(string elementName)
        {
            rrqcm o;
            rrqcm genObject = tjugs.dcvcu<rrqcm>(elementName);
            while ((genObject == null))
            {
                genObject = new rrqcm(elementName);
                tjugs.bxkbt(genObject);
            }
            o = genObject;
            return o;
        }

        public rrqcm(string elementName) :
                base(elementName)
        {

        }

        public override void pnnag(XmlReader reader, czegr o)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            // Seeding the list from o.frwkx keeps earlier mailboxes. If o already has 2 and the
            // XML holds 4 Mailbox elements, frwkx ends with 6, with the old ones first.
            List<ewjhr> mailboxes;
            if (o.frwkx is null)
            {
                mailboxes = new List<ewjhr>();
            }
            else
            {
                mailboxes = new List<ewjhr>(o.frwkx);
            }

            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        // Each Mailbox subtree goes to bysvl, and bhzob is then called with the
                        // same name before the loop checks tmjpg.
                        case "Mailbox":
                            this.mailboxParser = bysvl.aqfky("Mailbox");
                            mailboxes.Add(this.mailboxParser.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "Mailbox");
                            break;

                        // The paging cases mirror those in epnov. Each writes its value and sets a
                        // matching flag reached only here, so a value of 0 can be told apart from
                        // an element that never appeared.
                        case "IndexedPagingOffset":
                            o.fhcre = reader.ReadContentAsInt();
                            o.eygwh = true;
                            break;

                        case "NumeratorOffset":
                            o.ywnus = reader.ReadContentAsInt();
                            o.xjxzp = true;
                            break;

                        case "AbsoluteDenominator":
                            o.qjncy = reader.ReadContentAsInt();
                            o.gotlm = true;
                            break;

                        case "IncludesLastItemInRange":
                            o.kccss = reader.ReadContentAsBoolean();
                            o.tmmyp = true;
                            break;

                        case "TotalItemsInView":
                            o.hcmka = reader.ReadContentAsInt();
                            o.ippgf = true;
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
            // Because the array is assigned after the loop, frwkx is not updated if a sub-parse or
            // conversion throws partway through.
            o.frwkx = mailboxes.ToArray();
        }
    }
}
