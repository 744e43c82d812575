/*
 * Reads XML into objects through a family of per-element readers, each deriving from qcrqy<T> and
 * overriding mtkvd to fill a caller-supplied target of type T in place. Every reader runs the same
 * loop. It calls mpjoc once when gzoxv returns true, then switches on LocalName for each element
 * or attribute node, calls mpjoc again whenever nkzhl is set, and repeats while tlkha returns
 * true. Most readers send names they do not handle to a base reader with the same target, which
 * forms chains such as pxtpo to tgddw to xpijh to wzgho. Instances come from static factories that
 * look a name up in ishkr and register a new instance only when that lookup returns null.
 */
using System;
using System.Xml;

namespace xxeeh
{

    /// <summary>
    /// Reads a xwugn by handing every element and attribute to a vkebw. It declares no names of its
    /// own, so its switch has only the default branch.
    /// </summary>
    internal class xzkqv : qcrqy<xwugn>
    {
        /// <summary>
        /// Set once in the constructor and reused on every mtkvd call on this instance. Because a
        /// xwugn target is passed to its mtkvd, xwugn must be usable where that method's parameter
        /// type is expected.
        /// </summary>
        private vkebw baseSerializer;

        /// <summary>
        /// Returns the instance that ishkr.iscur finds for name, or builds one and registers it
        /// with ishkr.tznpd. Only a freshly built instance is registered; a found instance is
        /// returned without a second tznpd call.
        /// </summary>
        public static xzkqv enlgw(string name)
        {
            xzkqv cached = ishkr.iscur<xzkqv>(name);
            xzkqv fresh = cached ?? new xzkqv(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        /// <summary>
        /// Passes the element name to qcrqy, then fetches the vkebw through its factory with a null
        /// name. Building this reader therefore also runs that factory's lookup and, on a miss, its
        /// registration.
        /// </summary>
        public xzkqv(string elementName) : base(elementName)
        {
            baseSerializer = vkebw.zgytl(null);
        }

        /// <summary>
        /// Fills the caller's targetValue in place rather than returning a new object. That is what
        /// lets a reader higher in a chain pass the same object down to this one.
        /// </summary>
        public override void mtkvd(XmlReader reader, xwugn targetValue)
        {
            // When gzoxv returns true, mpjoc runs once before the first node is examined;
            // otherwise the loop starts from the reader's current node.
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            // The do-while examines the current node at least once, even if tlkha would return
            // false straight away, so a reader already positioned on a wanted node is not skipped.
            do
            {
                // Only element and attribute nodes are dispatched. Text, whitespace, end tags and
                // other node types go straight on to the nkzhl check and tlkha.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // Every name goes to the vkebw with the same reader and target. Any
                            // reads it performs advance this same reader, which is where this loop
                            // continues from.
                            baseSerializer.mtkvd(reader, targetValue);
                            break;
                    }
                }
                // nkzhl is checked after every node, including nodes that were not dispatched, and
                // triggers another mpjoc before tlkha decides whether to continue.
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Same loop as xzkqv, but it reads a hosaz and forwards through wzgho.jvoao instead of an
    /// mtkvd override.
    /// </summary>
    internal class ydqfl : qcrqy<hosaz>
    {
        private wzgho baseSerializer;

        /// <summary>
        /// Cache-or-create by name, registering with ishkr only when iscur returns null.
        /// </summary>
        public static ydqfl xcqvi(string name)
        {
            ydqfl cached = ishkr.iscur<ydqfl>(name);
            ydqfl fresh = cached ?? new ydqfl(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public ydqfl(string elementName) : base(elementName)
        {
            // Obtained through wzgho.ogvrw with a null name, the same call that xpijh, aumvf,
            // pmnsd and scrck make.
            baseSerializer = wzgho.ogvrw(null);
        }

        public override void mtkvd(XmlReader reader, hosaz targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // The hosaz target is passed unchanged for every element or attribute
                            // name, so wzgho decides which names it fills.
                            baseSerializer.jvoao(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Reads a dfcrc via wzgho.jvoao. It is also tgddw's base reader, so every name tgddw leaves
    /// unhandled arrives here with a qexzj target.
    /// </summary>
    internal class xpijh : qcrqy<dfcrc>
    {
        private wzgho baseSerializer;
        
        /// <summary>
        /// Called by tgddw's constructor with a null name, as well as by any direct user with a
        /// real element name.
        /// </summary>
        public static xpijh mfdxl(string name)
        {
            xpijh cached = ishkr.iscur<xpijh>(name);
            xpijh fresh = cached ?? new xpijh(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public xpijh(string elementName) : base(elementName)
        {
            baseSerializer = wzgho.ogvrw(null);
        }

        public override void mtkvd(XmlReader reader, dfcrc targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // Forwards every name, so this reader adds nothing of its own between
                            // tgddw and wzgho apart from the shared loop.
                            baseSerializer.jvoao(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Handles one name itself, NewBodyContent, and forwards the rest to xpijh. pxtpo, srcdg, iovbf
    /// and hywco all use it as their base, so NewBodyContent is parsed here for each of them.
    /// </summary>
    internal class tgddw : qcrqy<qexzj>
    {
        
        private xpijh baseSerializer;
        /// <summary>
        /// Reassigned on each NewBodyContent element, so it holds the reader from the most recent
        /// one and is null until one is seen.
        /// </summary>
        private oiiht bodyContentSerializer;

        
        /// <summary>
        /// Used with a null name by the constructors of pxtpo, srcdg, iovbf and hywco.
        /// </summary>
        public static tgddw xmmxu(string name)
        {
            tgddw cached = ishkr.iscur<tgddw>(name);
            tgddw fresh = cached ?? new tgddw(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public tgddw(string elementName) : base(elementName)
        {
            // Constructing tgddw fetches or builds an xpijh. A newly built xpijh in turn fetches a
            // wzgho, so the chain is in place once this constructor returns.
            baseSerializer = xpijh.mfdxl(null);
        }

        public override void mtkvd(XmlReader reader, qexzj targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "NewBodyContent":
                            // Fetched by name through oiiht.siejz on every match rather than once
                            // in the constructor.
                            bodyContentSerializer = oiiht.siejz("NewBodyContent");
                            // ReadSubtree gives psqsz a reader limited to the current element and
                            // its descendants, so psqsz cannot read past NewBodyContent. Its
                            // result is stored in ntkgo.
                            targetValue.ntkgo = bodyContentSerializer.psqsz(reader.ReadSubtree());
                            // jkkwj gets the same element name and runs right after the subtree is
                            // parsed, before this loop's nkzhl and tlkha steps.
                            this.jkkwj(reader, "NewBodyContent");
                            break;
                        default:
                            // Any other name goes down with the qexzj target, which must therefore
                            // be usable as a dfcrc for this call to compile.
                            baseSerializer.mtkvd(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Reads a huhlx entirely through tgddw. A NewBodyContent element under it therefore ends up in
    /// the ntkgo member of the same huhlx object.
    /// </summary>
    internal class pxtpo : qcrqy<huhlx>
    {
        private tgddw baseSerializer;

        public static pxtpo ujhdp(string name)
        {
            pxtpo cached = ishkr.iscur<pxtpo>(name);
            pxtpo fresh = cached ?? new pxtpo(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public pxtpo(string elementName) : base(elementName)
        {
            // Shares tgddw's null-name factory call with srcdg, iovbf and hywco.
            baseSerializer = tgddw.xmmxu(null);
        }

        public override void mtkvd(XmlReader reader, huhlx targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // huhlx must be usable as a qexzj, since tgddw.mtkvd receives this
                            // target unchanged.
                            baseSerializer.mtkvd(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// ztror reader with the same tgddw delegation as pxtpo, including NewBodyContent handling.
    /// </summary>
    internal class srcdg : qcrqy<ztror>
    {
        private tgddw baseSerializer;

        public static srcdg dntbz(string name)
        {
            srcdg cached = ishkr.iscur<srcdg>(name);
            srcdg fresh = cached ?? new srcdg(name);

            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public srcdg(string elementName) : base(elementName)
        {
            baseSerializer = tgddw.xmmxu(null);
        }

        public override void mtkvd(XmlReader reader, ztror targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // Passes the ztror target down, so ztror must convert to qexzj.
                            baseSerializer.mtkvd(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// jlgia reader built the same way, delegating every name to tgddw.
    /// </summary>
    internal class iovbf : qcrqy<jlgia>
    {
        private tgddw baseSerializer;

        public static iovbf fbcvp(string name)
        {
            iovbf cached = ishkr.iscur<iovbf>(name);
            iovbf fresh = cached ?? new iovbf(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public iovbf(string elementName) : base(elementName)
        {
            baseSerializer = tgddw.xmmxu(null);
        }

        public override void mtkvd(XmlReader reader, jlgia targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // The jlgia target reaches tgddw and, for names other than
                            // NewBodyContent, xpijh and wzgho.
                            baseSerializer.mtkvd(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// jivnb reader delegating every name to tgddw.
    /// </summary>
    internal class hywco : qcrqy<jivnb>
    {
        private tgddw baseSerializer;

        public static hywco ppnpy(string name)
        {
            hywco cached = ishkr.iscur<hywco>(name);
            hywco fresh = cached ?? new hywco(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }
        public hywco(string elementName) : base(elementName)
        {
            baseSerializer = tgddw.xmmxu(null);
        }

        public override void mtkvd(XmlReader reader, jivnb targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // Nothing is consumed here directly; the reader moves only through
                            // tgddw's chain and the shared loop steps.
                            baseSerializer.mtkvd(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Reads a zwcur by forwarding everything to an ihgso obtained from ihgso.ekjag with a null
    /// name. ftkbx has the same shape for gohie.
    /// </summary>
    internal class bxobh : qcrqy<zwcur>
    {
        private ihgso baseSerializer;

        public static bxobh fflxo(string name)
        {
            bxobh cached = ishkr.iscur<bxobh>(name);
            bxobh fresh = cached ?? new bxobh(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public bxobh(string elementName) : base(elementName)
        {
            baseSerializer = ihgso.ekjag(null);
        }

        public override void mtkvd(XmlReader reader, zwcur targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // zwcur must be usable as the parameter type of ihgso.mtkvd.
                            baseSerializer.mtkvd(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// cqnpx reader forwarding to wzgho.jvoao. It also serves as mqhxy's base reader.
    /// </summary>
    internal class aumvf : qcrqy<cqnpx>
    {
        private wzgho baseSerializer;

        public static aumvf gjlgr(string name)
        {
            aumvf cached = ishkr.iscur<aumvf>(name);
            aumvf fresh = cached ?? new aumvf(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public aumvf(string elementName) : base(elementName)
        {
            baseSerializer = wzgho.ogvrw(null);
        }

        public override void mtkvd(XmlReader reader, cqnpx targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            baseSerializer.jvoao(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Counterpart of tgddw for jeyjs. NewBodyContent is parsed here into gricm, and everything
    /// else goes to aumvf and from there to wzgho.
    /// </summary>
    internal class mqhxy : qcrqy<jeyjs>
    {
        
        private aumvf baseSerializer;
        /// <summary>
        /// Like tgddw's field, this is replaced on each NewBodyContent element and stays null until
        /// the first one.
        /// </summary>
        private oiiht bodyContentSerializer;
        
        public static mqhxy ukety(string name)
        {
            mqhxy cached = ishkr.iscur<mqhxy>(name);
            mqhxy fresh = cached ?? new mqhxy(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public mqhxy(string elementName) : base(elementName)
        {
            // Fetching aumvf here also runs its wzgho.ogvrw call when a new aumvf has to be built.
            baseSerializer = aumvf.gjlgr(null);
        }

        public override void mtkvd(XmlReader reader, jeyjs targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "NewBodyContent":
                            bodyContentSerializer = oiiht.siejz("NewBodyContent");
                            // Same subtree pattern as tgddw, but the parsed result goes to gricm
                            // rather than ntkgo.
                            targetValue.gricm = bodyContentSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "NewBodyContent");
                            break;
                        default:
                            // The jeyjs target must be usable as a cqnpx for this call to compile.
                            baseSerializer.mtkvd(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// dkcjg reader forwarding every name to wzgho.jvoao.
    /// </summary>
    internal class pmnsd : qcrqy<dkcjg>
    {
        private wzgho baseSerializer;
        
        public static pmnsd llqnq(string name)
        {
            pmnsd cached = ishkr.iscur<pmnsd>(name);
            pmnsd fresh = cached ?? new pmnsd(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public pmnsd(string elementName) : base(elementName)
        {
            baseSerializer = wzgho.ogvrw(null);
        }

        public override void mtkvd(XmlReader reader, dkcjg targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // jvoao is called with a dkcjg here, so that type must fit its
                            // parameter as well.
                            baseSerializer.jvoao(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// wlnkq reader with the same wzgho.jvoao forwarding.
    /// </summary>
    internal class scrck : qcrqy<wlnkq>
    {
        private wzgho baseSerializer;

        public static scrck vqefa(string name)
        {
            scrck cached = ishkr.iscur<scrck>(name);
            scrck fresh = cached ?? new scrck(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public scrck(string elementName) : base(elementName)
        {
            baseSerializer = wzgho.ogvrw(null);
        }

        public override void mtkvd(XmlReader reader, wlnkq targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // Every element or attribute name goes down with the wlnkq target.
                            baseSerializer.jvoao(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// gohie reader forwarding to ihgso, mirroring bxobh.
    /// </summary>
    internal class ftkbx : qcrqy<gohie>
    {
        private ihgso baseSerializer;
    
        public static ftkbx pxfca(string name)
        {
            ftkbx cached = ishkr.iscur<ftkbx>(name);
            ftkbx fresh = cached ?? new ftkbx(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public ftkbx(string elementName) : base(elementName)
        {
            baseSerializer = ihgso.ekjag(null);
        }

        public override void mtkvd(XmlReader reader, gohie targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // gohie must be usable as ihgso.mtkvd's parameter type.
                            baseSerializer.mtkvd(reader, targetValue);
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Ends a chain. It has no base reader, maps seven boolean elements onto ubjns fields, and
    /// drops every other name.
    /// </summary>
    internal class mhrhi : qcrqy<ubjns>
    {
        
        public static mhrhi qgnsi(string name)
        {
            mhrhi cached = ishkr.iscur<mhrhi>(name);
            mhrhi fresh = cached ?? new mhrhi(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        /// <summary>
        /// Only the name is passed on; there is no base reader to fetch.
        /// </summary>
        public mhrhi(string elementName) : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, ubjns targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "CreateAssociated":
                            // A self-closing element fails this test and leaves the field
                            // unchanged. For a non-empty element, Read steps onto its first child,
                            // whose Value is taken as the text.
                            if (reader.IsEmptyElement == false)
                            {
                                // After this Read the reader sits on the child node, so the
                                // following nkzhl and tlkha steps start from there rather than
                                // from the element.
                                reader.Read();
                                string stringValue = reader.Value;
                                // Convert.ToBoolean accepts True or False in any letter case, with
                                // surrounding whitespace. Other text, such as 1, throws
                                // FormatException. An element written with separate open and close
                                // tags but no text makes Read land on the end tag, whose Value is
                                // empty, and that throws too.
                                targetValue.xyipc = Convert.ToBoolean(stringValue);
                            }
                            break;
                        case "CreateContents":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string stringValue = reader.Value;
                                targetValue.lunif = Convert.ToBoolean(stringValue);
                            }
                            break;
                        case "CreateHierarchy":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string stringValue = reader.Value;
                                targetValue.xchxc = Convert.ToBoolean(stringValue);
                            }
                            break;
                        case "Delete":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string stringValue = reader.Value;
                                targetValue.soevz = Convert.ToBoolean(stringValue);
                            }
                            break;
                        case "Modify":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string stringValue = reader.Value;
                                targetValue.bltke = Convert.ToBoolean(stringValue);
                            }
                            break;
                        case "Read":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string stringValue = reader.Value;
                                targetValue.mazke = Convert.ToBoolean(stringValue);
                            }
                            break;
                        case "ViewPrivateItems":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string stringValue = reader.Value;
                                targetValue.twppo = Convert.ToBoolean(stringValue);
                                // Only ViewPrivateItems also sets a companion flag. krpdm stays
                                // unset when the element is absent or self-closing, or when its
                                // text fails to convert.
                                targetValue.krpdm = true;
                            }
                            break;
                        default:
                            // Unrecognised names are skipped rather than forwarded, since mhrhi
                            // has no base reader.
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }

    /// <summary>
    /// Ends a chain for ekfhg. FlagStatus text goes through jkfcy.bsfuq, three date elements go
    /// through XmlConvert, and other names are ignored.
    /// </summary>
    internal class bsoms : qcrqy<ekfhg>
    {
        public static bsoms nbkkg(string name)
        {
            bsoms cached = ishkr.iscur<bsoms>(name);
            bsoms fresh = cached ?? new bsoms(name);
            if (cached == null)
            {
                ishkr.tznpd(fresh);
            }
            return fresh;
        }

        public bsoms(string elementName) : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, ekfhg targetValue)
        {
            bool isInitialElement = gzoxv(reader);
            if (isInitialElement)
            {
                this.mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "FlagStatus":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string stringValue = reader.Value;
                                // FlagStatus sets no companion flag, unlike the three date
                                // elements below, and a self-closing FlagStatus leaves oxcom
                                // unchanged.
                                targetValue.oxcom = jkfcy.bsfuq(stringValue);
                            }
                            break;
                        case "StartDate":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string stringValue = reader.Value;
                                // XmlConvert.ToDateTime parses using the xs:dateTime rules. Text
                                // with no date in it throws FormatException and ends the read.
                                targetValue.qchhz = XmlConvert.ToDateTime(stringValue,
                                    XmlDateTimeSerializationMode.RoundtripKind);
                                // flnzb is set only after ToDateTime returns. A parse that throws
                                // leaves it unset, as does a self-closing StartDate.
                                targetValue.flnzb = true;
                            }
                            break;
                        case "DueDate":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string stringValue = reader.Value;
                                // RoundtripKind keeps the zone form of the text. A trailing Z
                                // gives a Utc value, an explicit offset gives a Local value
                                // adjusted to local time, and text with no zone gives Unspecified.
                                targetValue.lvqun = XmlConvert.ToDateTime(stringValue,
                                    XmlDateTimeSerializationMode.RoundtripKind);
                                // yxkbc pairs with DueDate the same way flnzb pairs with
                                // StartDate.
                                targetValue.yxkbc = true;
                            }
                            break;
                        case "CompleteDate":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string stringValue = reader.Value;
                                targetValue.isjtq = XmlConvert.ToDateTime(stringValue,
                                    XmlDateTimeSerializationMode.RoundtripKind);
                                // nwnml marks CompleteDate as present and parsed.
                                targetValue.nwnml = true;
                            }
                            break;
                        default:
                            // Other names under this element are ignored, with no base reader to
                            // receive them.
                            break;
                    }
                }
                if (this.nkzhl)
                {
                    this.mpjoc(reader);
                }
            }
            while (this.tlkha(reader));
        }
    }
}
