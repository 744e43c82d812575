/*
 * Parses one service configuration response into an appyk, sending each known child to its own
 * parser on a subtree reader: MailTipsConfiguration to plsil, UnifiedMessagingConfiguration to
 * gftdj, ProtectionRulesConfiguration to cujll and PolicyNudgeRulesConfiguration to xjmdu.
 * Anything else goes to an edwcc fallback created in the constructor. shtlb reuses the instance
 * nddso.peips returns for a name and only builds and registers a new one when that is null. Each
 * configuration field on target is replaced if its element appears again.
 */
namespace alvodor
{
    using System;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class mxatl : loqhh<appyk>
    {
        /// <summary>
        /// Handles every name the switch does not list, parsing into the same appyk.
        /// </summary>
        private edwcc baseParser;

        private plsil mailTipsParser;

        private gftdj unifiedMessagingParser;

        private cujll protectionRulesParser;

        private xjmdu policyNudgeParser;

        public static mxatl shtlb(string name)
        {
            mxatl m = nddso.peips<mxatl>(name);
            if ((m == null))
            {
                m = new mxatl(name);
                nddso.qovip(m);
            }
            return m;
        }

        public mxatl(string name) : 
                base(name)
        {
            // Only the fallback is fetched up front; each configuration parser is fetched when its
            // element is met.
            this.baseParser = edwcc.xcolc(null);
        }

        public override void uyzam(XmlReader reader, appyk target)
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
                        case "MailTipsConfiguration":
                            this.mailTipsParser = plsil.avrlc("MailTipsConfiguration");
                            // The subtree reader confines plsil to the MailTipsConfiguration
                            // element; uugem is then called with that name on the outer reader.
                            target.pxzmd = this.mailTipsParser.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "MailTipsConfiguration");
                            break;
                        case "UnifiedMessagingConfiguration":
                            this.unifiedMessagingParser = gftdj.hbnxh("UnifiedMessagingConfiguration");
                            target.kllle = this.unifiedMessagingParser.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "UnifiedMessagingConfiguration");
                            break;
                        case "ProtectionRulesConfiguration":
                            this.protectionRulesParser = cujll.pbyus("ProtectionRulesConfiguration");
                            target.ptowf = this.protectionRulesParser.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ProtectionRulesConfiguration");
                            break;
                        case "PolicyNudgeRulesConfiguration":
                            this.policyNudgeParser = xjmdu.suohq("PolicyNudgeRulesConfiguration");
                            target.qqeer = this.policyNudgeParser.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "PolicyNudgeRulesConfiguration");
                            break;
                        default:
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
