/*
 * Reads XML into typed target objects through 33 reader classes that differ only in the target
 * type fixed by their rzsxd base. Each class is obtained through a static factory. The factory
 * asks sbqzx.clgez for an instance under a name and, when none comes back, builds one and
 * registers it with sbqzx.wmrrj. The constructor passes the name to the base and fixes a jryog
 * content reader taken from jryog.zhxoh(null). The dzuse override calls vvzss once up front when
 * ijaxs holds. It then walks nodes in a do-while loop driven by fskki, forwarding only Element and
 * EndElement nodes and the unchanged target to that content reader, and calling vvzss on every
 * pass where bxuni is set.
 */
namespace ccwsx {
    /// <summary>
    /// Reader whose dzuse takes oocgr targets; the base type argument fixes that type, so the
    /// override's signature must keep oocgr.
    /// </summary>
    internal class mqmji : rzsxd<oocgr> {
        private jryog contentReader;
        /// <summary>
        /// A new mqmji is built only when sbqzx.clgez returns null for the name, and it is passed
        /// to sbqzx.wmrrj before being returned, so the caller and the registry get the same
        /// object.
        /// </summary>
        public static mqmji ohite(string name) {
            mqmji instance=sbqzx.clgez<mqmji>(name); if (instance==null) {
                instance=new mqmji(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public mqmji(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, oocgr target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            // A do-while is used so the node the reader is on when the loop starts is tested once,
            // even if fskki would report nothing further; a plain while loop calling fskki first
            // would skip that node.
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class pqtpd : rzsxd<kkdhc> {
        /// <summary>
        /// Set once in the constructor and read only by dzuse; it receives every Element and
        /// EndElement node this class passes over.
        /// </summary>
        private jryog contentReader;
        public static pqtpd jilkm(string name) {
            pqtpd instance=sbqzx.clgez<pqtpd>(name); if (instance==null) {
                instance=new pqtpd(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        /// <summary>
        /// The public constructor does not register anything; only jilkm calls sbqzx.wmrrj, so an
        /// object created here directly with new is not handed to the registry.
        /// </summary>
        public pqtpd(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, kkdhc target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                // Only these two node types are forwarded; Text, CDATA, Whitespace, Comment and
                // ProcessingInstruction nodes pass through the loop without reaching
                // contentReader.
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class mkyuh : rzsxd<kzbsv> {
        private jryog contentReader;
        /// <summary>
        /// The name goes straight to sbqzx.clgez and to the constructor with no null check here, so
        /// how a null name is handled is up to those calls.
        /// </summary>
        public static mkyuh ezjql(string name) {
            mkyuh instance=sbqzx.clgez<mkyuh>(name); if (instance==null) {
                instance=new mkyuh(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public mkyuh(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, kzbsv target) {
            // The ijaxs test runs once, before the loop, not once per node; when it holds, vvzss
            // is applied to the reader at its starting position.
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class aqdhs : rzsxd<tcdtj> {
        private jryog contentReader;
        /// <summary>
        /// The lookup is keyed by the name string alone: two calls with different names each go
        /// through clgez on their own and can yield two distinct aqdhs objects.
        /// </summary>
        public static aqdhs gmqwt(string name) {
            aqdhs instance=sbqzx.clgez<aqdhs>(name); if (instance==null) {
                instance=new aqdhs(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public aqdhs(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// Overrides rzsxd&lt;tcdtj&gt;.dzuse, so a caller holding the base type reaches this node
        /// loop.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, tcdtj target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                // bxuni is read again on every pass, after the forwarding step, including passes
                // on nodes that were not forwarded.
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class jlgew : rzsxd<qmoic> {
        private jryog contentReader;
        public static jlgew ovrql(string name) {
            jlgew instance=sbqzx.clgez<jlgew>(name); if (instance==null) {
                instance=new jlgew(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public jlgew(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// If ijaxs and bxuni both hold at the start, vvzss runs twice on the first pass: once
        /// before the loop and once after the forwarding step.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, qmoic target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                // EndElement is forwarded as well as Element, so contentReader receives closing
                // tags as well as opening ones.
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class qorxl : rzsxd<ekssx> {
        private jryog contentReader;
        /// <summary>
        /// The object returned on the creating path is exactly the one just passed to sbqzx.wmrrj;
        /// no copy is made in between.
        /// </summary>
        public static qorxl hobii(string name) {
            qorxl instance=sbqzx.clgez<qorxl>(name); if (instance==null) {
                instance=new qorxl(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public qorxl(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// The only call in this method that receives the target is contentReader.dzuse; ijaxs,
        /// vvzss, bxuni and fskki never see the ekssx object.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, ekssx target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class nuruq : rzsxd<kxdue> {
        /// <summary>
        /// Obtained from jryog.zhxoh with the same null argument for every instance, so neither the
        /// name nor the target type is passed into that call.
        /// </summary>
        private jryog contentReader;
        public static nuruq fvzdn(string name) {
            nuruq instance=sbqzx.clgez<nuruq>(name); if (instance==null) {
                instance=new nuruq(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public nuruq(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// Nothing in the loop body ends the loop; how far the reader advances is decided by fskki
        /// alone.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, kxdue target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class bdxyu : rzsxd<nmcgx> {
        private jryog contentReader;
        public static bdxyu oiyft(string name) {
            bdxyu instance=sbqzx.clgez<bdxyu>(name); if (instance==null) {
                instance=new bdxyu(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public bdxyu(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, nmcgx target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                // If the reader starts on an Element and fskki then stops on a Text node, then on
                // an EndElement, then returns false, contentReader.dzuse is called twice (Element,
                // EndElement), while bxuni is checked three times.
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class fjyvf : rzsxd<qrilo> {
        private jryog contentReader;
        /// <summary>
        /// Static entry point for getting a fjyvf by name; the public constructor can still be used
        /// directly and skips the registry.
        /// </summary>
        public static fjyvf hvvsr(string name) {
            fjyvf instance=sbqzx.clgez<fjyvf>(name); if (instance==null) {
                instance=new fjyvf(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public fjyvf(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// A null target is not checked here and is forwarded as is to contentReader.dzuse.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, qrilo target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                // An Attribute node matches neither test, so if the reader sits on an attribute
                // that node is not forwarded.
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class qvoog : rzsxd<szbgl> {
        private jryog contentReader;
        public static qvoog asmnz(string name) {
            qvoog instance=sbqzx.clgez<qvoog>(name); if (instance==null) {
                instance=new qvoog(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public qvoog(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// contentReader sees nodes in the same order that fskki moves through them, because
        /// forwarding happens inside each pass before fskki is called.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, szbgl target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                // vvzss comes after forwarding, so on a pass where bxuni holds it acts on the
                // reader in the state contentReader.dzuse left it.
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class wutif : rzsxd<rnvav> {
        private jryog contentReader;
        /// <summary>
        /// The null test is the only decision: any non-null result from sbqzx.clgez is returned as
        /// is, with no further check on it here.
        /// </summary>
        public static wutif zegvk(string name) {
            wutif instance=sbqzx.clgez<wutif>(name); if (instance==null) {
                instance=new wutif(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        /// <summary>
        /// The base constructor runs before contentReader is assigned, as C# requires, so any base
        /// code run during construction would still see contentReader as null.
        /// </summary>
        public wutif(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, rnvav target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                // The node type is read again on each pass, after fskki has moved the reader, so
                // each test applies to the current node.
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class thurw : rzsxd<dzwcq> {
        private jryog contentReader;
        public static thurw lmnjn(string name) {
            thurw instance=sbqzx.clgez<thurw>(name); if (instance==null) {
                instance=new thurw(name);
                // Registration happens before the return, so if sbqzx.wmrrj throws, the exception
                // leaves this method and the caller gets no instance.
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public thurw(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, dzwcq target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                // For dzwcq targets, a pass that lands on a non-element node still goes on to the
                // bxuni check and the fskki call.
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class vpysp : rzsxd<dxsqd> {
        private jryog contentReader;
        /// <summary>
        /// The same name is used for the sbqzx.clgez lookup and for the new vpysp's base, so the
        /// registered object carries the name it was looked up by.
        /// </summary>
        public static vpysp uxpiv(string name) {
            vpysp instance=sbqzx.clgez<vpysp>(name); if (instance==null) {
                instance=new vpysp(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public vpysp(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, dxsqd target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                // When bxuni is false, each pass only tests the node type, possibly forwards the
                // node, and calls fskki.
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class uoads : rzsxd<zeodl> {
        /// <summary>
        /// Private and assigned only in the constructor, so only this class's dzuse forwards to it.
        /// </summary>
        private jryog contentReader;
        public static uoads ycsut(string name) {
            uoads instance=sbqzx.clgez<uoads>(name); if (instance==null) {
                instance=new uoads(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public uoads(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, zeodl target) {
            // ijaxs and vvzss get the reader only; the zeodl target is never passed to them.
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    // The reader passed on is still on the node just tested, so contentReader
                    // starts at that Element or EndElement.
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class qrrgi : rzsxd<jviks> {
        private jryog contentReader;
        public static qrrgi idsuq(string name) {
            // An existing instance under the name is always returned; the constructor runs only on
            // the null branch.
            qrrgi instance=sbqzx.clgez<qrrgi>(name); if (instance==null) {
                instance=new qrrgi(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public qrrgi(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, jviks target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            // Because the Element or EndElement test opens each pass, a pass that starts on any
            // other node type goes straight to the bxuni check.
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class srbcr : rzsxd<mford> {
        private jryog contentReader;
        public static srbcr unabt(string name) {
            srbcr instance=sbqzx.clgez<srbcr>(name); if (instance==null) {
                instance=new srbcr(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public srbcr(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// Even a reader with nothing further gets one pass: if the first fskki call returns false,
        /// the starting node has already been tested and, if it was an Element or EndElement,
        /// forwarded.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, mford target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class uomiy : rzsxd<wjgvj> {
        private jryog contentReader;
        public static uomiy isjog(string name) {
            // sbqzx.wmrrj is called only on the path that built a new uomiy; when clgez returns an
            // object, nothing is registered.
            uomiy instance=sbqzx.clgez<uomiy>(name); if (instance==null) {
                instance=new uomiy(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public uomiy(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// The wjgvj version follows the same ijaxs, loop, fskki sequence as the other readers
        /// here; only the target type differs.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, wjgvj target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class vpwin : rzsxd<djwme> {
        private jryog contentReader;
        public static vpwin iruiu(string name) {
            vpwin instance=sbqzx.clgez<vpwin>(name); if (instance==null) {
                instance=new vpwin(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public vpwin(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, djwme target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                // XmlReader reports no EndElement for an empty element such as <a/>, so for those
                // elements contentReader receives only the Element node.
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class doatc : rzsxd<nyduv> {
        private jryog contentReader;
        public static doatc kxuhl(string name) {
            doatc instance=sbqzx.clgez<doatc>(name); if (instance==null) {
                instance=new doatc(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public doatc(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// Two separate conditions lead to vvzss: ijaxs, tested once before the loop, and bxuni,
        /// tested inside it on every pass.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, nyduv target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class yaequ : rzsxd<lvxcp> {
        private jryog contentReader;
        public static yaequ kjtrf(string name) {
            // A lookup result of null is the only signal used to decide between returning a found
            // yaequ and building one.
            yaequ instance=sbqzx.clgez<yaequ>(name); if (instance==null) {
                instance=new yaequ(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public yaequ(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, lvxcp target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    // The lvxcp target is passed on every forwarded node, so contentReader.dzuse
                    // may be called on the same target many times in one dzuse call.
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class cebgz : rzsxd<anndw> {
        private jryog contentReader;
        public static cebgz uzgbx(string name) {
            cebgz instance=sbqzx.clgez<cebgz>(name); if (instance==null) {
                instance=new cebgz(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public cebgz(string name) : base(name) {
            // contentReader is fixed here and is never replaced later, so every dzuse call on this
            // cebgz forwards to the same jryog object.
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, anndw target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                // bxuni is not passed the reader; it is evaluated on its own on each pass, after
                // any forwarding.
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class spkri : rzsxd<yhnix> {
        private jryog contentReader;
        public static spkri roixd(string name) {
            spkri instance=sbqzx.clgez<spkri>(name); if (instance==null) {
                instance=new spkri(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public spkri(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// Works on yhnix targets; vvzss may be called both before the loop and inside it, so it
        /// can run more than once per dzuse call.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, yhnix target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class opjvd : rzsxd<dhjtz> {
        private jryog contentReader;
        public static opjvd yvrds(string name) {
            // Returns the registered opjvd when sbqzx.clgez finds one; otherwise builds, registers
            // and returns a new one.
            opjvd instance=sbqzx.clgez<opjvd>(name); if (instance==null) {
                instance=new opjvd(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public opjvd(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, dhjtz target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                // Comparing NodeType to exactly Element or EndElement means XmlDeclaration and
                // DocumentType nodes are skipped just like text.
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class ujxsh : rzsxd<btpon> {
        private jryog contentReader;
        public static ujxsh pfktd(string name) {
            ujxsh instance=sbqzx.clgez<ujxsh>(name); if (instance==null) {
                instance=new ujxsh(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public ujxsh(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// For btpon targets, one dzuse call may forward many Element and EndElement nodes, as long
        /// as fskki keeps returning true.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, btpon target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class ginci : rzsxd<gijgl> {
        private jryog contentReader;
        public static ginci ozchk(string name) {
            // The new ginci is stored in instance before registration, so the same reference is
            // both registered and returned.
            ginci instance=sbqzx.clgez<ginci>(name); if (instance==null) {
                instance=new ginci(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public ginci(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, gijgl target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                // On a pass where bxuni is true, vvzss runs whether or not the node was forwarded.
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class qswgc : rzsxd<damtt> {
        private jryog contentReader;
        public static qswgc vsacw(string name) {
            qswgc instance=sbqzx.clgez<qswgc>(name); if (instance==null) {
                instance=new qswgc(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public qswgc(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// The loop checks fskki only after a full pass, so the damtt target may see a forwarded
        /// node even when the reader has nothing after it.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, damtt target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class tmhbm : rzsxd<plsmm> {
        private jryog contentReader;
        public static tmhbm dczgz(string name) {
            tmhbm instance=sbqzx.clgez<tmhbm>(name); if (instance==null) {
                instance=new tmhbm(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        /// <summary>
        /// Each tmhbm gets its own call to jryog.zhxoh(null) here; whether those calls return
        /// shared objects is up to jryog.
        /// </summary>
        public tmhbm(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, plsmm target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class jrbvs : rzsxd<xxrcg> {
        private jryog contentReader;
        public static jrbvs cejyf(string name) {
            jrbvs instance=sbqzx.clgez<jrbvs>(name); if (instance==null) {
                instance=new jrbvs(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public jrbvs(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// Element and EndElement nodes go to contentReader together with this xxrcg target; every
        /// other node type is only passed to fskki.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, xxrcg target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class hzhiz : rzsxd<ejwci> {
        private jryog contentReader;
        public static hzhiz qspkc(string name) {
            // Asking again with a name after a hzhiz was registered under it lets sbqzx.clgez
            // supply that instance instead of a new one.
            hzhiz instance=sbqzx.clgez<hzhiz>(name); if (instance==null) {
                instance=new hzhiz(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public hzhiz(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, ejwci target) {
            // The ijaxs test looks at the reader before any node is forwarded, so its vvzss call
            // happens before contentReader sees anything.
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class udzmd : rzsxd<ajghz> {
        private jryog contentReader;
        public static udzmd ludgi(string name) {
            udzmd instance=sbqzx.clgez<udzmd>(name); if (instance==null) {
                instance=new udzmd(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public udzmd(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// For ajghz targets, the reader's final position is wherever fskki left it when it
        /// returned false.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, ajghz target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class glzvz : rzsxd<insdv> {
        private jryog contentReader;
        public static glzvz erykx(string name) {
            glzvz instance=sbqzx.clgez<glzvz>(name); if (instance==null) {
                instance=new glzvz(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public glzvz(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// The insdv reader handles end tags through the same contentReader call as start tags; no
        /// branch here tells the two apart.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, insdv target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class qlrnl : rzsxd<lvbbu> {
        private jryog contentReader;
        public static qlrnl iqmba(string name) {
            // Each qlrnl is tied to the name it was created with, through the base constructor.
            qlrnl instance=sbqzx.clgez<qlrnl>(name); if (instance==null) {
                instance=new qlrnl(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public qlrnl(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        public override void dzuse(System.Xml.XmlReader reader, lvbbu target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    // Because vvzss follows the forwarding step, whatever it does to the reader
                    // takes effect before fskki moves on.
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
    internal class zsuzb : rzsxd<uygoy> {
        private jryog contentReader;
        public static zsuzb subox(string name) {
            zsuzb instance=sbqzx.clgez<zsuzb>(name); if (instance==null) {
                instance=new zsuzb(name);
                sbqzx.wmrrj(instance);
            } return instance;
        }
        public zsuzb(string name) : base(name) {
            contentReader=jryog.zhxoh(null);
        }
        /// <summary>
        /// For uygoy targets the pattern is unchanged: an optional vvzss call up front, then
        /// element and end-element forwarding until fskki returns false.
        /// </summary>
        public override void dzuse(System.Xml.XmlReader reader, uygoy target) {
            if (ijaxs(reader)) {
                vvzss(reader);
            }
            do {
                if (reader.NodeType==System.Xml.XmlNodeType.Element || reader.NodeType==System.Xml.XmlNodeType.EndElement) {
                    contentReader.dzuse(reader,target);
                }
                if (bxuni) {
                    vvzss(reader);
                }
            } while(fskki(reader));
        }
    }
}
