/*
 * Fills a qxnro with limits and switches read from child elements: four boolean flags through
 * Convert.ToBoolean, four integer limits through Convert.ToInt32, and a list of internal domains
 * parsed by dkwgf. Scalar elements are read by stepping onto their text node, while
 * InternalDomains is walked child by child on a subtree reader. Names not in the switch go to a
 * suzmd fallback that parses into the same target. avrlc returns the instance nddso.peips yields
 * for a name, building and registering a new one only when that is null.
 */
namespace alvodor
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class plsil : loqhh<qxnro>
    {
        /// <summary>
        /// Built once in the constructor with a null name and reused for every unlisted element.
        /// </summary>
        private suzmd baseParser;

        /// <summary>
        /// Refetched through dkwgf.bhfsm for each Domain child before that child is parsed.
        /// </summary>
        private dkwgf domainParser;

        public static plsil avrlc(string name)
        {
            plsil m = nddso.peips<plsil>(name);
            if ((m == null))
            {
                m = new plsil(name);
                nddso.qovip(m);
            }
            return m;
        }

        public plsil(string name) : 
                base(name)
        {
            this.baseParser = suzmd.anakf(null);
        }

        public override void uyzam(XmlReader reader, qxnro target)
        {
            if ((this.qqgqu(reader) == true))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "MailTipsEnabled":
                            // For an empty element the flag keeps its prior value; only a
                            // non-empty element moves the reader onto its text.
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string mailTipsEnabledText = reader.Value;
                                // Convert.ToBoolean accepts only "true" or "false", ignoring
                                // letter case; "1" throws FormatException.
                                target.xkgbl = System.Convert.ToBoolean(mailTipsEnabledText);
                            }
                            break;
                        case "MaxRecipientsPerGetMailTipsRequest":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string maxRecipientsText = reader.Value;
                                // Convert.ToInt32 uses the current culture: "100" gives 100, while
                                // "1e2" or a value above 2147483647 throws and ends the parse.
                                target.fiuqu = System.Convert.ToInt32(maxRecipientsText);
                            }
                            break;
                        case "MaxMessageSize":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string maxMessageSizeText = reader.Value;
                                // Parsed into an int, so a size above 2147483647 throws
                                // OverflowException rather than wrapping.
                                target.svcqc = System.Convert.ToInt32(maxMessageSizeText);
                            }
                            break;
                        case "LargeAudienceThreshold":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string thresholdText = reader.Value;
                                target.kixpx = System.Convert.ToInt32(thresholdText);
                            }
                            break;
                        case "ShowExternalRecipientCount":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string showExternalText = reader.Value;
                                target.dgmsw = System.Convert.ToBoolean(showExternalText);
                            }
                            break;
                        case "InternalDomains":
                            // The domain list starts empty each time and replaces jjctv, so an
                            // empty InternalDomains yields a zero-length array and drops any
                            // domains already on target.
                            XmlReader domainsReader = reader.ReadSubtree();
                            List<avnxt> domains = new List<avnxt>();
                            while ((this.stmtu(domainsReader) == true))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = domainsReader.LocalName;
                                    switch (childName)
                                    {
                                        case "Domain":
                                            this.domainParser = dkwgf.bhfsm("Domain");
                                            domains.Add(this.domainParser.vccpr(domainsReader.ReadSubtree()));
                                            // uugem runs on the outer reader with the child's name
                                            // after each Domain is parsed.
                                            this.uugem(reader, "Domain");
                                            break;
                                    }
                                }
                                this.uzcoh(domainsReader);
                            }
                            target.jjctv = domains.ToArray();
                            break;
                        case "PolicyTipsEnabled":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string policyTipsText = reader.Value;
                                target.nggsf = System.Convert.ToBoolean(policyTipsText);
                            }
                            break;
                        case "LargeAudienceCap":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string capText = reader.Value;
                                // LargeAudienceCap is parsed the same way as
                                // LargeAudienceThreshold; the two values are not compared here.
                                target.pveam = System.Convert.ToInt32(capText);
                            }
                            break;
                        default:
                            // Unlisted names reach suzmd, which, as its own code shows, stores
                            // nothing on target.
                            this.baseParser.uyzam(reader, target);
                            break;
                    }
                }
                if ((this.ibdvv == true))
                {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
            return;
        }
    }
}
