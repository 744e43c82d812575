/*
 * Parses an element into a kespd holding two lists and one number: Rules children go through
 * vvxey, InternalDomains children go through dkwgf, and RefreshInterval is read as an int. Any
 * other element or attribute name is handed, with the same reader and target, to a suzmd built
 * with a null name, so a kespd is accepted where a jkzaw is expected. pbyus supplies the instance,
 * reusing what nddso.peips returns for a name and registering a new one otherwise. Each list
 * element replaces the previous array on target rather than adding to it.
 */
namespace alvodor
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class cujll : loqhh<kespd>
    {
        /// <summary>
        /// Created once in the constructor and used by every call for all names the switch does not
        /// list.
        /// </summary>
        private suzmd baseParser;

        /// <summary>
        /// Refetched through vvxey.phmks for each Rule child before that child is parsed.
        /// </summary>
        private vvxey ruleParser;

        private dkwgf domainParser;

        public static cujll pbyus(string name)
        {
            cujll m = nddso.peips<cujll>(name);
            if ((m == null))
            {
                m = new cujll(name);
                nddso.qovip(m);
            }
            return m;
        }

        public cujll(string name) : 
                base(name)
        {
            // Only the fallback parser is fetched here; the rule and domain parsers are fetched
            // per element inside uyzam.
            this.baseParser = suzmd.anakf(null);
        }

        public override void uyzam(XmlReader reader, kespd target)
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
                        case "Rules":
                            // A rule list is built from the Rules subtree and assigned to yimzq as
                            // a new array; an empty Rules gives a zero-length array and drops
                            // rules already on target.
                            XmlReader rulesReader = reader.ReadSubtree();
                            List<ifmiu> rules = new List<ifmiu>();
                            while ((this.stmtu(rulesReader) == true))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = rulesReader.LocalName;
                                    switch (childName)
                                    {
                                        case "Rule":
                                            this.ruleParser = vvxey.phmks("Rule");
                                            rules.Add(this.ruleParser.vccpr(rulesReader.ReadSubtree()));
                                            this.uugem(reader, "Rule");
                                            break;
                                    }
                                }
                                this.uzcoh(rulesReader);
                            }
                            target.yimzq = rules.ToArray();
                            break;
                        case "InternalDomains":
                            // Domains follow the same pattern: one avnxt per Domain child,
                            // collected into rrutp.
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
                                            this.uugem(reader, "Domain");
                                            break;
                                    }
                                }
                                this.uzcoh(domainsReader);
                            }
                            target.rrutp = domains.ToArray();
                            break;
                        case "RefreshInterval":
                            // Reads the current content as an int, so "300" becomes 300; text that
                            // is not an integer throws and ends the parse.
                            target.jibts = reader.ReadContentAsInt();
                            break;
                        default:
                            // Unlisted names go to the shared suzmd with the same reader and
                            // target; as its own code shows, that parser sets no fields and only
                            // runs its stepping loop.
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
