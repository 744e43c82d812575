/*
 * Turns XML into model objects, with one deserializer class for each target type, each derived
 * from zfvls<T> for the object it fills. Every class has a static factory that returns the
 * instance ldtsy.mchvn finds for a name, and otherwise builds one and hands it to ldtsy.pqxye.
 * Each sblzi override walks the reader in a do/while loop kept going by kqgdt and acts only on
 * element and attribute nodes. Leaf values are copied or converted from text. Nested objects are
 * passed to a child deserializer through ReadSubtree(), followed by fpeku with the same name.
 * Classes holding a hydjj send every other name to it with the same target, while the rest skip
 * such names, and repeated children are gathered in a List and stored as an array.
 */
namespace gnyis
{
    using System;
    using System.Xml;
    using System.Collections.Generic;

    /// <summary>
    /// Fills an ldaty. It reads SubscriptionId and Watermark itself and gives every other element
    /// or attribute to baseDeserializer with the same target, so both write into one object.
    /// </summary>
    internal class jxsbr : zfvls<ldaty>
    {
        /// <summary>
        /// Obtained once in the constructor from hydjj.tseml(null) and used on every later call to
        /// sblzi. It is the fallback for names this class does not match.
        /// </summary>
        private hydjj baseDeserializer;

        /// <summary>
        /// Asks ldtsy.mchvn for an instance registered under p0. Only when that gives null does it
        /// construct one and pass it to ldtsy.pqxye. Callers therefore get whatever the registry
        /// returns for a known name, rather than a fresh object each time.
        /// </summary>
        public static jxsbr hudeq(string p0)
        {
            jxsbr deserializer = ldtsy.mchvn<jxsbr>(p0);
            if (deserializer == null)
            {
                deserializer = new jxsbr(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        /// <summary>
        /// p0 goes to the zfvls constructor; the factory passes the same value it used for the
        /// lookup.
        /// </summary>
        public jxsbr(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        /// <summary>
        /// dspjo runs first only when qlyhz accepts the reader's position. Because the loop is a
        /// do/while, the current node is always examined once, even when kqgdt would end the walk
        /// straight away.
        /// </summary>
        public override void sblzi(XmlReader p0, ldaty p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                // Only element and attribute nodes are dispatched. Text, whitespace and end tags
                // go straight to the rvymr check below.
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    string name = p0.LocalName;

                    switch (name)
                    {
                        case "SubscriptionId":
                            {
                                // An empty element such as <SubscriptionId/> has no text child, so
                                // Read would move on to the next sibling or end tag and store that
                                // node's Value. The break leaves cfusq as it was.
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                // Read steps from the start tag to its first child node, and that
                                // node's Value is stored untrimmed as the field's text.
                                p0.Read();
                                string subscriptionId = p0.Value;
                                p1.cfusq = subscriptionId;

                                break;
                            }
                        case "Watermark":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string watermark = p0.Value;
                                p1.goswp = watermark;

                                break;
                            }

                        default:
                            {
                                // Every unmatched name, including attributes, goes to the hydjj
                                // with the same reader and target, so anything it reads also lands
                                // on p1.
                                this.baseDeserializer.sblzi(p0, p1);
                                break;
                            }
                    }
                }

                // After each node, dspjo runs only if rvymr is set; kqgdt then decides whether
                // another node is visited.
                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills a ygerz. A TimeZoneDefinitions element is parsed by a wvssg into jhrsx, and every
    /// other element or attribute goes to baseDeserializer.
    /// </summary>
    internal class srxzz : zfvls<ygerz>
    {
        private hydjj baseDeserializer;
        /// <summary>
        /// Not set in the constructor; it is fetched from the registry again each time a
        /// TimeZoneDefinitions element is met.
        /// </summary>
        private wvssg definitionsDeserializer;

        public static srxzz lemrq(string p0)
        {
            srxzz deserializer = ldtsy.mchvn<srxzz>(p0);
            if (deserializer == null)
            {
                deserializer = new srxzz(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public srxzz(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, ygerz p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    if (p0.LocalName == "TimeZoneDefinitions")
                    {
                        // The child reads only ReadSubtree(), a reader bounded to this one
                        // element. fpeku is then called with the same element name, matching the
                        // pattern every nested read in these classes uses.
                        this.definitionsDeserializer = wvssg.jhcax("TimeZoneDefinitions");
                        p1.jhrsx = this.definitionsDeserializer.vynbh(p0.ReadSubtree());
                        this.fpeku(p0, "TimeZoneDefinitions");
                    }
                    else
                    {
                        this.baseDeserializer.sblzi(p0, p1);
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Collects TimeZoneDefinition children into the mklrm array of a kkawj, parsing each with an
    /// lyufh. Other names are skipped, because this class holds no hydjj.
    /// </summary>
    internal class wvssg : zfvls<kkawj>
    {
        private lyufh definitionDeserializer;

        public static wvssg jhcax(string p0)
        {
            wvssg deserializer = ldtsy.mchvn<wvssg>(p0);
            if (deserializer == null)
            {
                deserializer = new wvssg(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public wvssg(string p0)
            : base(p0)

        {
        }

        public override void sblzi(XmlReader p0, kkawj p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            List<jzxdi> definitions;
            // The list starts as a copy of any array already on the target, so a second call on
            // the same kkawj appends rather than replaces. With two existing entries and three new
            // TimeZoneDefinition elements, mklrm ends with five, old ones first.
            if (p1.mklrm == null)
            {
                definitions = new List<jzxdi>();
            }
            else
            {
                definitions = new List<jzxdi>(p1.mklrm);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    if (p0.LocalName == "TimeZoneDefinition")
                    {
                        // Fetched anew for every definition, although the name is always the same,
                        // and each result is added in document order.
                        this.definitionDeserializer = lyufh.jltar("TimeZoneDefinition");
                        definitions.Add(this.definitionDeserializer.vynbh(p0.ReadSubtree()));
                        this.fpeku(p0, "TimeZoneDefinition");
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
            // The array is written only after the loop. If a child throws part-way, mklrm keeps
            // its earlier value. When the target started with null and no matches were found, an
            // empty array is stored, not null.
            p1.mklrm = definitions.ToArray();
        }
    }

    /// <summary>
    /// Fills a yizxg. DLExpansion is parsed by a zshyi, five paging values are read as typed
    /// content with a flag each, and other names go to baseDeserializer.
    /// </summary>
    internal class oeruy : zfvls<yizxg>
    {
        private hydjj baseDeserializer;
        private zshyi expansionDeserializer;

        public static oeruy jvumd(string p0)
        {
            oeruy deserializer = ldtsy.mchvn<oeruy>(p0);
            if (deserializer == null)
            {
                deserializer = new oeruy(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public oeruy(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, yizxg p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    switch (p0.LocalName)
                    {
                        case "DLExpansion":
                            // The zshyi result replaces pitsm outright; that class only merges its
                            // own mailbox list, not the yizxg.
                            this.expansionDeserializer = zshyi.ilklf("DLExpansion");
                            p1.pitsm = this.expansionDeserializer.vynbh(p0.ReadSubtree());
                            this.fpeku(p0, "DLExpansion");
                            break;

                        case "IndexedPagingOffset":
                            // ReadContentAsInt converts the current node's text content, as on an
                            // attribute. Text that is not an integer makes it throw, and then the
                            // flag next to it stays unset.
                            p1.jgmrc = p0.ReadContentAsInt();
                            // Each flag is set true only alongside its value, so a 0 read from the
                            // input can be told apart from a value that never appeared.
                            p1.ojdek = true;
                            break;

                        case "NumeratorOffset":
                            p1.kbfvb = p0.ReadContentAsInt();
                            p1.ojaqh = true;
                            break;

                        case "AbsoluteDenominator":
                            p1.cigze = p0.ReadContentAsInt();
                            p1.usftx = true;
                            break;

                        case "IncludesLastItemInRange":
                            // ReadContentAsBoolean follows the XML Schema boolean form, so true,
                            // false, 1 and 0 are all accepted.
                            p1.efwgw = p0.ReadContentAsBoolean();
                            p1.bogzu = true;
                            break;

                        case "TotalItemsInView":
                            p1.zwwbo = p0.ReadContentAsInt();
                            p1.zbdve = true;
                            break;

                        default:
                            {
                                this.baseDeserializer.sblzi(p0, p1);
                                break;
                            }
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills a zvcvj with Mailbox children, each parsed by an fdtya into the vjsiy array, and with
    /// the same five paging values and flags that oeruy reads. Any other name is ignored.
    /// </summary>
    internal class zshyi : zfvls<zvcvj>
    {
        private fdtya mailboxDeserializer;

        public static zshyi ilklf(string p0)
        {
            zshyi deserializer = ldtsy.mchvn<zshyi>(p0);
            if (deserializer == null)
            {
                deserializer = new zshyi(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public zshyi(string p0)
            : base(p0)

        {
        }

        public override void sblzi(XmlReader p0, zvcvj p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            List<yblud> mailboxes;
            // Copying the existing array keeps mailboxes already on the target. New ones are
            // appended in document order, so one old entry plus two Mailbox elements gives three.
            if (p1.vjsiy == null)
            {
                mailboxes = new List<yblud>();
            }
            else
            {
                mailboxes = new List<yblud>(p1.vjsiy);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    switch (p0.LocalName)
                    {
                        case "Mailbox":
                            this.mailboxDeserializer = fdtya.csgpj("Mailbox");
                            mailboxes.Add(this.mailboxDeserializer.vynbh(p0.ReadSubtree()));
                            this.fpeku(p0, "Mailbox");
                            break;

                        case "IndexedPagingOffset":
                            // Same typed read as in oeruy: the integer comes from the current
                            // node's content, and vzkdx is set only once that read has succeeded.
                            p1.mdzfx = p0.ReadContentAsInt();
                            p1.vzkdx = true;
                            break;

                        case "NumeratorOffset":
                            p1.whahc = p0.ReadContentAsInt();
                            p1.vyagp = true;
                            break;

                        case "AbsoluteDenominator":
                            p1.bcjfu = p0.ReadContentAsInt();
                            p1.ekuea = true;
                            break;

                        case "IncludesLastItemInRange":
                            p1.hhiam = p0.ReadContentAsBoolean();
                            p1.awdlb = true;
                            break;

                        case "TotalItemsInView":
                            p1.jxtwj = p0.ReadContentAsInt();
                            p1.wfwih = true;
                            break;
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
            // Stored only once the walk ends. A target that started with null and saw no Mailbox
            // elements gets an empty array.
            p1.vjsiy = mailboxes.ToArray();
        }
    }

    /// <summary>
    /// Fills an xwiit by decoding AudioData from Base64 into the bytes of hactm, and forwards other
    /// names to baseDeserializer.
    /// </summary>
    internal class sdawz : zfvls<xwiit>
    {
        private hydjj baseDeserializer;

        public static sdawz meoit(string p0)
        {
            sdawz deserializer = ldtsy.mchvn<sdawz>(p0);
            if (deserializer == null)
            {
                deserializer = new sdawz(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public sdawz(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, xwiit p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    if (p0.LocalName == "AudioData")
                    {
                        // An empty AudioData element leaves hactm as it was, instead of setting an
                        // empty array.
                        if (!p0.IsEmptyElement)
                        {
                            p0.Read();
                            string audioData = p0.Value;
                            // FromBase64String throws FormatException on characters outside the
                            // Base64 alphabet, or on a length that does not fill 4-character
                            // groups. For example, the text AQID decodes to the three bytes 1, 2,
                            // 3.
                            p1.hactm = Convert.FromBase64String(audioData);
                        }
                    }
                    else
                    {
                        this.baseDeserializer.sblzi(p0, p1);
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills a vkdvk. A PromptNames element is walked through its own subtree and the text of each
    /// String child is collected into vjber; other names go to baseDeserializer.
    /// </summary>
    internal class zvobx : zfvls<vkdvk>
    {
        private hydjj baseDeserializer;

        public static zvobx nchrw(string p0)
        {
            zvobx deserializer = ldtsy.mchvn<zvobx>(p0);
            if (deserializer == null)
            {
                deserializer = new zvobx(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public zvobx(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, vkdvk p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    if (p0.LocalName == "PromptNames")
                    {
                        // The inner loop runs over a reader bounded to PromptNames, continues
                        // while ugqqb accepts it, and calls dspjo on that reader after each node.
                        XmlReader subtree = p0.ReadSubtree();
                        List<string> names = new List<string>();
                        while (this.ugqqb(subtree))
                        {
                            if (p0.NodeType == XmlNodeType.Element)
                            {
                                if (subtree.LocalName == "String")
                                {
                                    // Read steps into the String element, and its first child's
                                    // Value is added. Names keep the order in which they appear in
                                    // the input.
                                    subtree.Read();
                                    string promptName = subtree.Value;
                                    names.Add(promptName);
                                }
                            }

                            this.dspjo(subtree);
                        }

                        // vjber is replaced with only the names found in this element, unlike the
                        // list readers above, which copy an existing array first. No String
                        // children give an empty array.
                        p1.vjber = names.ToArray();
                    }
                    else
                    {
                        this.baseDeserializer.sblzi(p0, p1);
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills an aowbv by handing every element and attribute to baseDeserializer. It matches no
    /// names itself and adds only the loop and the qlyhz, rvymr and kqgdt steps around that call.
    /// </summary>
    internal class pwbcy : zfvls<aowbv>
    {
        private hydjj baseDeserializer;

        public static pwbcy nuyrn(string p0)
        {
            pwbcy deserializer = ldtsy.mchvn<pwbcy>(p0);
            if (deserializer == null)
            {
                deserializer = new pwbcy(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public pwbcy(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, aowbv p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    this.baseDeserializer.sblzi(p0, p1);
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Same shape as pwbcy, but for an lhrfg: every element and attribute goes to baseDeserializer.
    /// </summary>
    internal class hxfhc : zfvls<lhrfg>
    {
        private hydjj baseDeserializer;

        public static hxfhc vntvv(string p0)
        {
            hxfhc deserializer = ldtsy.mchvn<hxfhc>(p0);
            if (deserializer == null)
            {
                deserializer = new hxfhc(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public hxfhc(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, lhrfg p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    this.baseDeserializer.sblzi(p0, p1);
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Same shape again, for an fumbl: all element and attribute nodes are passed to
    /// baseDeserializer with the same target.
    /// </summary>
    internal class crevs : zfvls<fumbl>
    {
        private hydjj baseDeserializer;

        public static crevs kdseo(string p0)
        {
            crevs deserializer = ldtsy.mchvn<crevs>(p0);
            if (deserializer == null)
            {
                deserializer = new crevs(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public crevs(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, fumbl p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    this.baseDeserializer.sblzi(p0, p1);
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills an lzjno. PhoneCallInformation is parsed by a qsdht into catjt, and everything else
    /// goes to baseDeserializer.
    /// </summary>
    internal class kkhhf : zfvls<lzjno>
    {
        private hydjj baseDeserializer;
        /// <summary>
        /// Refetched from the registry on each PhoneCallInformation element, not in the
        /// constructor.
        /// </summary>
        private qsdht informationDeserializer;

        public static kkhhf ckkzz(string p0)
        {
            kkhhf deserializer = ldtsy.mchvn<kkhhf>(p0);
            if (deserializer == null)
            {
                deserializer = new kkhhf(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public kkhhf(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, lzjno p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    if (p0.LocalName == "PhoneCallInformation")
                    {
                        this.informationDeserializer = qsdht.ddnog("PhoneCallInformation");
                        p1.catjt = this.informationDeserializer.vynbh(p0.ReadSubtree());
                        this.fpeku(p0, "PhoneCallInformation");
                    }
                    else
                    {
                        this.baseDeserializer.sblzi(p0, p1);
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills a jzeak from call fields. The state and failure cause are converted by iugha.pfyuw and
    /// pyebe.bukpa, the SIP text is kept as a string, and the SIP code is parsed to an int with a
    /// flag. With no hydjj, any other name is skipped.
    /// </summary>
    internal class qsdht : zfvls<jzeak>
    {
        public static qsdht ddnog(string p0)
        {
            qsdht deserializer = ldtsy.mchvn<qsdht>(p0);
            if (deserializer == null)
            {
                deserializer = new qsdht(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public qsdht(string p0)
            : base(p0)

        {
        }

        public override void sblzi(XmlReader p0, jzeak p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    string name = p0.LocalName;
                    switch (name)
                    {
                        case "PhoneCallState":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string state = p0.Value;
                                // The element's text is passed unchanged to iugha.pfyuw, and its
                                // result becomes yrxeg; empty elements skip the call.
                                p1.yrxeg = iugha.pfyuw(state);

                                break;
                            }
                        case "ConnectionFailureCause":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string cause = p0.Value;
                                // The same pattern as the state: the raw text goes to pyebe.bukpa,
                                // and its result is stored in uuczw.
                                p1.uuczw = pyebe.bukpa(cause);

                                break;
                            }
                        case "SIPResponseText":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string responseText = p0.Value;
                                p1.bywlx = responseText;

                                break;
                            }
                        case "SIPResponseCode":
                            {
                                if (!p0.IsEmptyElement)
                                {
                                    p0.Read();
                                    string responseCode = p0.Value;
                                    // Convert.ToInt32 follows the current culture. 486 gives 486,
                                    // while text such as OK throws FormatException and values past
                                    // Int32 range throw OverflowException. gpwfd is set only after
                                    // a successful parse, so a failed one leaves it as it was.
                                    p1.nfcrh = Convert.ToInt32(responseCode);
                                    p1.gpwfd = true;
                                }

                                break;
                            }
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills an awrpj. PhoneCallId is parsed with a grhha into kjtiy, and other names go to
    /// baseDeserializer.
    /// </summary>
    internal class ifswp : zfvls<awrpj>
    {
        private hydjj baseDeserializer;
        private grhha idDeserializer;

        public static ifswp zpthp(string p0)
        {
            ifswp deserializer = ldtsy.mchvn<ifswp>(p0);
            if (deserializer == null)
            {
                deserializer = new ifswp(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public ifswp(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, awrpj p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    if (p0.LocalName == "PhoneCallId")
                    {
                        this.idDeserializer = grhha.jdhtc("PhoneCallId");
                        p1.kjtiy = this.idDeserializer.vynbh(p0.ReadSubtree());
                        this.fpeku(p0, "PhoneCallId");
                    }
                    else
                    {
                        this.baseDeserializer.sblzi(p0, p1);
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Reads only Id into the oekgh of a petxm. It has no hydjj, so every other name is skipped.
    /// </summary>
    internal class grhha : zfvls<petxm>
    {
        public static grhha jdhtc(string p0)
        {
            grhha deserializer = ldtsy.mchvn<grhha>(p0);
            if (deserializer == null)
            {
                deserializer = new grhha(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public grhha(string p0)
            : base(p0)

        {
        }

        public override void sblzi(XmlReader p0, petxm p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    if (p0.LocalName == "Id")
                    {
                        // ReadContentAsString returns the current node's text content; on an
                        // attribute named Id, that is the attribute's value.
                        p1.oekgh = p0.ReadContentAsString();
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills a vurit. MailTips goes to a ptgpu for vblrf, and all other names go to
    /// baseDeserializer; regcd fetches this class for each MailTipsResponseMessageType.
    /// </summary>
    internal class jmtfz : zfvls<vurit>
    {
        private hydjj baseDeserializer;
        private ptgpu mailTipsDeserializer;

        public static jmtfz dzhvu(string p0)
        {
            jmtfz deserializer = ldtsy.mchvn<jmtfz>(p0);
            if (deserializer == null)
            {
                deserializer = new jmtfz(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public jmtfz(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, vurit p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    if (p0.LocalName == "MailTips")
                    {
                        this.mailTipsDeserializer = ptgpu.aiwgp("MailTips");
                        p1.vblrf = this.mailTipsDeserializer.vynbh(p0.ReadSubtree());
                        this.fpeku(p0, "MailTips");
                    }
                    else
                    {
                        this.baseDeserializer.sblzi(p0, p1);
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills a kdulz with mail tip fields. Two nested objects come from fdtya and jwlys, pending
    /// tips from an aextb conversion, and the rest are strings, ints and booleans parsed from
    /// element text. Every int and boolean is paired with a flag, and unmatched names are skipped
    /// because no hydjj is held.
    /// </summary>
    internal class ptgpu : zfvls<kdulz>
    {
        private fdtya addressDeserializer;
        private jwlys outOfOfficeDeserializer;

        public static ptgpu aiwgp(string p0)
        {
            ptgpu deserializer = ldtsy.mchvn<ptgpu>(p0);
            if (deserializer == null)
            {
                deserializer = new ptgpu(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public ptgpu(string p0)
            : base(p0)

        {
        }

        public override void sblzi(XmlReader p0, kdulz p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    string name = p0.LocalName;
                    switch (name)
                    {
                        case "RecipientAddress":
                            {
                                // RecipientAddress uses the same fdtya type that zshyi uses for
                                // Mailbox, fetched under a different name.
                                this.addressDeserializer = fdtya.csgpj("RecipientAddress");
                                p1.xlddk = this.addressDeserializer.vynbh(p0.ReadSubtree());
                                this.fpeku(p0, "RecipientAddress");

                                break;
                            }
                        case "PendingMailTips":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string pending = p0.Value;
                                // The raw text goes to aextb.xewmq with no flag beside it, unlike
                                // the numeric and boolean tips below.
                                p1.zbdaj = aextb.xewmq(pending);

                                break;
                            }
                        case "OutOfOffice":
                            {
                                this.outOfOfficeDeserializer = jwlys.imjmi("OutOfOffice");
                                p1.idefb = this.outOfOfficeDeserializer.vynbh(p0.ReadSubtree());
                                this.fpeku(p0, "OutOfOffice");

                                break;
                            }
                        case "MailboxFull":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string mailboxFull = p0.Value;
                                // Convert.ToBoolean accepts True or False in any letter case and
                                // throws FormatException on other text. tqzlk is set only after
                                // the conversion returns.
                                p1.eshop = Convert.ToBoolean(mailboxFull);
                                p1.tqzlk = true;

                                break;
                            }
                        case "CustomMailTip":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string customTip = p0.Value;
                                // Kept as the text of the first child node, with no flag; an empty
                                // element leaves vznox as it was.
                                p1.vznox = customTip;

                                break;
                            }
                        case "TotalMemberCount":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string totalCount = p0.Value;
                                // Convert.ToInt32 uses the current culture. 25 gives 25 and sets
                                // nqfce, while a number above 2147483647 throws OverflowException
                                // before the flag is touched.
                                p1.ruzwm = Convert.ToInt32(totalCount);
                                p1.nqfce = true;

                                break;
                            }
                        case "ExternalMemberCount":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string externalCount = p0.Value;
                                p1.cdvit = Convert.ToInt32(externalCount);
                                p1.qheic = true;

                                break;
                            }
                        case "MaxMessageSize":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string maxSize = p0.Value;
                                // Parsed the same way as the member counts, so a size past Int32
                                // range throws instead of being clipped.
                                p1.csusq = Convert.ToInt32(maxSize);
                                p1.eksmy = true;

                                break;
                            }
                        case "DeliveryRestricted":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string restricted = p0.Value;
                                p1.tzpdo = Convert.ToBoolean(restricted);
                                p1.mzcnr = true;

                                break;
                            }
                        case "IsModerated":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string moderated = p0.Value;
                                p1.dcedp = Convert.ToBoolean(moderated);
                                p1.zzxkj = true;

                                break;
                            }
                        case "InvalidRecipient":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string invalid = p0.Value;
                                p1.iudmd = Convert.ToBoolean(invalid);
                                p1.ynrsi = true;

                                break;
                            }
                        case "Scope":
                            {
                                if (!p0.IsEmptyElement)
                                {
                                    p0.Read();
                                    string scope = p0.Value;
                                    // The last of the int fields, handled like the counts: ljpvr
                                    // becomes true only after oicsd has parsed.
                                    p1.oicsd = Convert.ToInt32(scope);
                                    p1.ljpvr = true;
                                }

                                break;
                            }
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills a jdacs. ReplyBody goes to an fdswa into vlxyk and Duration goes to an rrrrv into
    /// cfvnf; other names are skipped.
    /// </summary>
    internal class jwlys : zfvls<jdacs>
    {
        private fdswa replyBodyDeserializer;
        private rrrrv durationDeserializer;

        public static jwlys imjmi(string p0)
        {
            jwlys deserializer = ldtsy.mchvn<jwlys>(p0);
            if (deserializer == null)
            {
                deserializer = new jwlys(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public jwlys(string p0)
            : base(p0)

        {
        }

        public override void sblzi(XmlReader p0, jdacs p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    switch (p0.LocalName)
                    {
                        case "ReplyBody":
                            {
                                // Both nested reads use ReadSubtree() and are followed by fpeku
                                // with the same element name, so the outer walk resumes after the
                                // child.
                                this.replyBodyDeserializer = fdswa.aywao("ReplyBody");
                                p1.vlxyk = this.replyBodyDeserializer.vynbh(p0.ReadSubtree());
                                this.fpeku(p0, "ReplyBody");

                                break;
                            }
                        case "Duration":
                            {
                                this.durationDeserializer = rrrrv.hfmye("Duration");
                                p1.cfvnf = this.durationDeserializer.vynbh(p0.ReadSubtree());
                                this.fpeku(p0, "Duration");

                                break;
                            }
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills a pajhh with the Message text and a lang value; no other names are read.
    /// </summary>
    internal class fdswa : zfvls<pajhh>
    {
        public static fdswa aywao(string p0)
        {
            fdswa deserializer = ldtsy.mchvn<fdswa>(p0);
            if (deserializer == null)
            {
                deserializer = new fdswa(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public fdswa(string p0)
            : base(p0)

        {
        }

        public override void sblzi(XmlReader p0, pajhh p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    string name = p0.LocalName;
                    switch (name)
                    {
                        case "Message":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string message = p0.Value;
                                p1.hhdst = message;

                                break;
                            }
                        case "lang":
                            {
                                // Matches by local name only, so an xml:lang attribute would be
                                // caught here with its prefix ignored, and its value stored
                                // through ReadContentAsString.
                                p1.alzff = p0.ReadContentAsString();

                                break;
                            }
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills an sopvy with StartTime and EndTime parsed from element text; no flags mark whether
    /// either was present.
    /// </summary>
    internal class rrrrv : zfvls<sopvy>
    {
        public static rrrrv hfmye(string p0)
        {
            rrrrv deserializer = ldtsy.mchvn<rrrrv>(p0);
            if (deserializer == null)
            {
                deserializer = new rrrrv(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public rrrrv(string p0)
            : base(p0)

        {
        }

        public override void sblzi(XmlReader p0, sopvy p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    string name = p0.LocalName;
                    switch (name)
                    {
                        case "StartTime":
                            {
                                if (p0.IsEmptyElement)
                                {
                                    break;
                                }

                                p0.Read();
                                string startTime = p0.Value;
                                // Convert.ToDateTime follows the current culture's date rules,
                                // unlike the XmlConvert call in nrbet. A Z or offset suffix in the
                                // text yields a value converted to local time.
                                p1.kursc = Convert.ToDateTime(startTime);

                                break;
                            }
                        case "EndTime":
                            {
                                if (!p0.IsEmptyElement)
                                {
                                    p0.Read();
                                    string endTime = p0.Value;
                                    p1.qhrpp = Convert.ToDateTime(endTime);
                                }

                                break;
                            }
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills an axyno. Each MailTipsResponseMessageType under ResponseMessages is parsed by a jmtfz
    /// and stored in the mjajg array; other names go to baseDeserializer.
    /// </summary>
    internal class regcd : zfvls<axyno>
    {
        private hydjj baseDeserializer;
        private jmtfz responseDeserializer;

        public static regcd qhdey(string p0)
        {
            regcd deserializer = ldtsy.mchvn<regcd>(p0);
            if (deserializer == null)
            {
                deserializer = new regcd(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public regcd(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, axyno p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    if (p0.LocalName == "ResponseMessages")
                    {
                        // The inner loop walks a reader bounded to ResponseMessages. Each matching
                        // child gets its own nested ReadSubtree(), so the jmtfz sees only that one
                        // response.
                        XmlReader subtree = p0.ReadSubtree();
                        List<vurit> responses = new List<vurit>();
                        while (this.ugqqb(subtree))
                        {
                            if (p0.NodeType == XmlNodeType.Element)
                            {
                                if (subtree.LocalName == "MailTipsResponseMessageType")
                                {
                                    this.responseDeserializer = jmtfz.dzhvu("MailTipsResponseMessageType");
                                    responses.Add(this.responseDeserializer.vynbh(subtree.ReadSubtree()));
                                    this.fpeku(p0, "MailTipsResponseMessageType");
                                }
                            }

                            this.dspjo(subtree);
                        }

                        // mjajg is replaced with just the responses found here. Three
                        // MailTipsResponseMessageType children give three entries in document
                        // order, and none give an empty array.
                        p1.mjajg = responses.ToArray();
                    }
                    else
                    {
                        this.baseDeserializer.sblzi(p0, p1);
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills an mwuyj, reading PasswordExpirationDate into xelyp and forwarding other names to
    /// baseDeserializer.
    /// </summary>
    internal class nrbet : zfvls<mwuyj>
    {
        private hydjj baseDeserializer;

        public static nrbet vtnqd(string p0)
        {
            nrbet deserializer = ldtsy.mchvn<nrbet>(p0);
            if (deserializer == null)
            {
                deserializer = new nrbet(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public nrbet(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, mwuyj p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    if (p0.LocalName == "PasswordExpirationDate")
                    {
                        // An empty element leaves xelyp as it was. Otherwise RoundtripKind keeps
                        // the text's zone, so a Z suffix gives a UTC value and text without a zone
                        // gives an Unspecified one.
                        if (!p0.IsEmptyElement)
                        {
                            p0.Read();
                            string expirationDate = p0.Value;
                            // Parsed in the XML schema form, whatever the current culture, and
                            // text that is not a date throws FormatException.
                            p1.xelyp = XmlConvert.ToDateTime(
                                expirationDate, XmlDateTimeSerializationMode.RoundtripKind);
                        }
                    }
                    else
                    {
                        this.baseDeserializer.sblzi(p0, p1);
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }

    /// <summary>
    /// Fills an ivjow. ResolutionSet is parsed with a jbnzx into eqlek, and everything else goes to
    /// baseDeserializer.
    /// </summary>
    internal class bykxz : zfvls<ivjow>
    {
        private hydjj baseDeserializer;
        /// <summary>
        /// Fetched from the registry each time a ResolutionSet element is met and then used for
        /// that subtree alone.
        /// </summary>
        private jbnzx resolutionDeserializer;

        public static bykxz rewgz(string p0)
        {
            bykxz deserializer = ldtsy.mchvn<bykxz>(p0);
            if (deserializer == null)
            {
                deserializer = new bykxz(p0);
                ldtsy.pqxye(deserializer);
            }

            return deserializer;
        }

        public bykxz(string p0)
            : base(p0)

        {
            this.baseDeserializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader p0, ivjow p1)
        {
            if (this.qlyhz(p0))
            {
                this.dspjo(p0);
            }

            do
            {
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    if (p0.LocalName == "ResolutionSet")
                    {
                        this.resolutionDeserializer = jbnzx.vqqod("ResolutionSet");
                        p1.eqlek = this.resolutionDeserializer.vynbh(p0.ReadSubtree());
                        this.fpeku(p0, "ResolutionSet");
                    }
                    else
                    {
                        this.baseDeserializer.sblzi(p0, p1);
                    }
                }

                if (this.rvymr)
                {
                    this.dspjo(p0);
                }
            } while (this.kqgdt(p0));
        }
    }
}
