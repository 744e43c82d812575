/*
 * Fills an htedf from XML. A DLExpansion child is parsed by an rrqcm parser, six paging values are
 * read straight from the reader, and anything else goes to a vmnyu parser built once in the
 * constructor. The do/while body runs at least once, so the node the reader sits on after the
 * optional kauyc call is examined before xjgse decides whether to continue.
 */
using System;
using System.Xml;
using rtuin;

namespace rtuin
{
    internal class epnov : dlzjm<htedf>
    {
        private vmnyu baseParser;
        private rrqcm expansionParser;

        public static epnov rrqgz(string elementName)
        {
            epnov o;
            epnov genObject = tjugs.dcvcu<epnov>(elementName);
            while ((genObject == null))
            {
                genObject = new epnov(elementName);
                tjugs.bxkbt(genObject);
            }
            o = genObject;
            return o;
        }

        public epnov(string elementName) :
                base(elementName)
        {
            this.baseParser = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, htedf o)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        // The whole DLExpansion subtree goes to rrqcm, and its result replaces
                        // rbwzl. A second DLExpansion would overwrite the first.
                        case "DLExpansion":
                            this.expansionParser = rrqcm.nhvql("DLExpansion");
                            o.rbwzl = this.expansionParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "DLExpansion");
                            break;

                        // Each numeric or boolean case stores the parsed value and sets a paired
                        // flag that nothing else in this method touches. The flag therefore shows
                        // the element was present even when the value read is 0 or false.
                        case "IndexedPagingOffset":
                            o.ynhdg = reader.ReadContentAsInt();
                            o.ngapo = true;
                            break;

                        case "NumeratorOffset":
                            o.dnzub = reader.ReadContentAsInt();
                            o.cnbug = true;
                            break;

                        case "AbsoluteDenominator":
                            o.rauis = reader.ReadContentAsInt();
                            o.pvpah = true;
                            break;

                        // The one boolean in the set, read with ReadContentAsBoolean instead of
                        // ReadContentAsInt; its flag hbqeq follows the same rule as the integer
                        // cases.
                        case "IncludesLastItemInRange":
                            o.htwgg = reader.ReadContentAsBoolean();
                            o.hbqeq = true;
                            break;

                        case "TotalItemsInView":
                            o.palng = reader.ReadContentAsInt();
                            o.ughke = true;
                            break;

                        default:
                            // Any element not listed above, including unknown ones, is given to
                            // vmnyu with the same reader and object.
                            this.baseParser.pnnag(reader, o);
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
}
