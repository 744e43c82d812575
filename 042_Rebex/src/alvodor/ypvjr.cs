/*
 * Parses a condition element into a uhwei that holds one value in logob and a kqxzb in hjosb
 * telling which child it came from: RecipientIs through ccmjs, SenderDepartments through tpgqa,
 * And through uvbgx, and True or AllInternal as raw text. qzyun returns the instance nddso.peips
 * yields for a name or builds and registers one. Each matched child overwrites both fields, so
 * only the last recognised child counts.
 */
namespace alvodor
{
    using System;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class ypvjr : loqhh<uhwei>
    {
        private ccmjs recipientIsParser;

        private tpgqa senderDepartmentsParser;

        private uvbgx andParser;

        public static ypvjr qzyun(string name)
        {
            ypvjr m = nddso.peips<ypvjr>(name);
            if ((m == null))
            {
                m = new ypvjr(name);
                nddso.qovip(m);
            }
            return m;
        }

        public ypvjr(string name) : 
                base(name)
        {
        }

        public override void uyzam(XmlReader reader, uhwei target)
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
                        case "RecipientIs":
                            this.recipientIsParser = ccmjs.viilb("RecipientIs");
                            target.logob = this.recipientIsParser.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "RecipientIs");
                            // hjosb is set in the same case as the value, so the pair always
                            // describes one child.
                            target.hjosb = kqxzb.hbzxw;
                            break;
                        case "SenderDepartments":
                            this.senderDepartmentsParser = tpgqa.jfkmc("SenderDepartments");
                            target.logob = this.senderDepartmentsParser.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "SenderDepartments");
                            target.hjosb = kqxzb.abncj;
                            break;
                        case "True":
                            // Unlike in uvbgx, an empty True leaves logob and hjosb unchanged, so
                            // a condition holding only <True/> keeps whatever it had before.
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string trueText = reader.Value;
                                target.logob = trueText;
                                target.hjosb = kqxzb.rkdgu;
                            }
                            break;
                        case "AllInternal":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string allInternalText = reader.Value;
                                target.logob = allInternalText;
                                target.hjosb = kqxzb.rnyhp;
                            }
                            break;
                        case "And":
                            this.andParser = uvbgx.gjqzv("And");
                            // The And subtree is parsed by uvbgx into its parallel arrays, and
                            // that result becomes logob with kind angsw.
                            target.logob = this.andParser.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "And");
                            target.hjosb = kqxzb.angsw;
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
