/*
 * Turns XML read from an XmlReader into populated objects, with one class per target type, each
 * deriving from wmkpm<T>. Each class has a static factory that asks kyvmi.pzgoh for an instance
 * under the element name and, only when that returns null, builds one and registers it with
 * kyvmi.dzxae. Reading happens in acrsd: after an optional first yvdwq step, a do-while loop looks
 * at each Element or Attribute node and switches on its LocalName. It fills the target's fields
 * from text, from lists of child elements, or from a nested serializer (lpvij, krzbb or czfdu)
 * given a subtree reader. Any name the switch doesn't list is passed with the same target to an
 * rppgk obtained in the constructor, and the loop continues while mnarx(reader) is true, stepping
 * with yvdwq whenever yqwke is set.
 */
namespace kdbmv
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    
    
    /// <summary>
    /// Fills an njgob: a FolderNames list becomes the string array nlynk, a Mailbox child is parsed
    /// through lpvij into dvmow, and every other name goes to the fallback rppgk.
    /// </summary>
    internal class piusa : wmkpm<njgob>
    {
        
        /// <summary>
        /// Handler for every element or attribute name the switch in acrsd doesn't list; set once
        /// in the constructor from rppgk.gsdkd(null) and reused by every later call on this
        /// instance.
        /// </summary>
        private rppgk baseSerializer;

        /// <summary>
        /// Not set in the constructor, so it stays null until the first Mailbox element is read; it
        /// is fetched again from lpvij.wavix each time one is met.
        /// </summary>
        private lpvij mailboxSerializer;
        
        /// <summary>
        /// Lookup comes first, so a second call with the same element name can get the instance
        /// that kyvmi.dzxae registered instead of building another; a new object is created only
        /// when kyvmi.pzgoh returns null.
        /// </summary>
        public static piusa vfast(string elementName)
        {
            piusa serializer = kyvmi.pzgoh<piusa>(elementName);
            if (serializer == null)
            {
                serializer = new piusa(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Only the fallback serializer is prepared here; the element name goes to the wmkpm base,
        /// and the nested serializers are fetched later, when their elements appear.
        /// </summary>
        public piusa(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, njgob target)
        {
            // The extra yvdwq step runs only when jxunj(reader) is true, and before any node is
            // examined.
            bool atStart = jxunj(reader);
            if (atStart)
            {
                this.yvdwq(reader);
            }
            // Being a do-while, the body runs once before mnarx is consulted, so the node the
            // reader is on after the opening step is always examined at least once.
            do
            {
                // Only Element and Attribute nodes are dispatched; text, whitespace and end tags
                // skip the switch and go straight to the step below. LocalName carries no prefix,
                // so matching ignores which namespace prefix the input used.
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "FolderNames":
                            // ReadSubtree gives a reader limited by XmlReader rules to the
                            // FolderNames element and its descendants, so collecting names can't
                            // run past its end tag.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            List<string> names = new List<string>();
                            while (this.biwiw(subtree))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    if ((subtree.LocalName == "FolderName"))
                                    {
                                        // Read moves off the FolderName start tag, so Value is its
                                        // text for a form like <FolderName>Inbox</FolderName>,
                                        // giving "Inbox".
                                        subtree.Read();
                                        string name = subtree.Value;
                                        names.Add(name);
                                    }
                                }
                                // The step here is applied to the subtree reader, so this inner
                                // loop's movement stays inside the FolderNames scope.
                                this.yvdwq(subtree);
                            }
                            // The array is assigned even when nothing was collected, so an empty
                            // FolderNames leaves nlynk as a zero-length array, not null; a second
                            // FolderNames element replaces the first array.
                            target.nlynk = names.ToArray();
                            break;
                        case "Mailbox":
                            // The serializer is requested by the name "Mailbox", and its weocm
                            // reads from a subtree reader, so it sees this element alone; fwmup
                            // then gets the outer reader and the same name.
                            this.mailboxSerializer = lpvij.wavix("Mailbox");
                            target.dvmow = this.mailboxSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "Mailbox");
                            break;
                        default:
                            // Names listed above never reach this call; everything else is passed
                            // with the same reader position and target.
                            this.baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                // Whether the reader is stepped after each node depends on yqwke, a member value
                // read here but not changed by this method.
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Fills an aibiw: an Ids list becomes the string array qjpsf, and ReturnFullTimeZoneData sets
    /// stabj together with the flag srhxk.
    /// </summary>
    internal class xpvxu : wmkpm<aibiw>
    {
        /// <summary>
        /// Fallback for all names other than Ids and ReturnFullTimeZoneData, created once per
        /// instance in the constructor.
        /// </summary>
        private rppgk baseSerializer;
        
        /// <summary>
        /// Same cache-then-create pattern as the other factories, keyed on elementName.
        /// </summary>
        public static xpvxu veltt(string elementName)
        {
            xpvxu serializer = kyvmi.pzgoh<xpvxu>(elementName);
            if (serializer == null)
            {
                serializer = new xpvxu(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        public xpvxu(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, aibiw target)
        {
            bool atStart = jxunj(reader);
            if (atStart)
            {
                this.yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "Ids":
                            // Same collection pattern as FolderNames, but it matches Id children;
                            // an Ids element with no Id gives qjpsf an empty array.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            List<string> ids = new List<string>();
                            while (this.biwiw(subtree))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    if ((subtree.LocalName == "Id"))
                                    {
                                        subtree.Read();
                                        string id = subtree.Value;
                                        ids.Add(id);
                                    }
                                }
                                this.yvdwq(subtree);
                            }
                            // A repeated Ids element replaces the earlier array rather than
                            // appending to it.
                            target.qjpsf = ids.ToArray();
                            break;
                        case "ReturnFullTimeZoneData":
                            // Parsing follows XML Schema boolean rules: "true" or "1" give true,
                            // "false" or "0" give false, and any other text makes the call throw.
                            target.stabj = reader.ReadContentAsBoolean();
                            // srhxk becomes true only after a value has been parsed, so it marks
                            // that stabj came from the input rather than from its default.
                            target.srhxk = true;
                            break;
                        default:
                            this.baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
    
    /// <summary>
    /// Fills a cpsze: only a Mailbox child is handled here, parsed through lpvij into jbxhh; every
    /// other name goes to the fallback.
    /// </summary>
    internal class ijjxc : wmkpm<cpsze>
    {
        private rppgk baseSerializer;

        /// <summary>
        /// Null until the first Mailbox element; it is fetched again from lpvij.wavix for each one.
        /// </summary>
        private lpvij mailboxSerializer;
        
        public static ijjxc uuymo(string elementName)
        {
            ijjxc serializer = kyvmi.pzgoh<ijjxc>(elementName);
            if (serializer == null)
            {
                serializer = new ijjxc(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        public ijjxc(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, cpsze target)
        {
            bool atStart = jxunj(reader);
            if (atStart)
            {
                this.yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "Mailbox":
                            this.mailboxSerializer = lpvij.wavix("Mailbox");
                            // jbxhh is overwritten on each Mailbox, so with duplicates the last
                            // one read is kept.
                            target.jbxhh = this.mailboxSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "Mailbox");
                            break;
                        default:
                            this.baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Fills a gffxd with two plain text fields: ConfigurationObject into jvtkv and PromptName into
    /// owxpo.
    /// </summary>
    internal class hhxdn : wmkpm<gffxd>
    {
        private rppgk baseSerializer;
        
        public static hhxdn hztno(string elementName)
        {
            hhxdn serializer = kyvmi.pzgoh<hhxdn>(elementName);
            if (serializer == null)
            {
                serializer = new hhxdn(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// The name given here is also the key under which hztno looks the instance up in kyvmi.
        /// </summary>
        public hhxdn(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, gffxd target)
        {
            bool atStart = jxunj(reader);
            if (atStart)
            {
                yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "ConfigurationObject":
                            // IsEmptyElement is true only for the self-closing form
                            // <ConfigurationObject/>, and then jvtkv keeps its previous value. A
                            // start and end tag with nothing between is not empty in this sense:
                            // Read lands on the end tag, whose Value is an empty string.
                            if ((reader.IsEmptyElement == false))
                            {
                                // For <ConfigurationObject>abc</ConfigurationObject>, Read moves
                                // onto the text node and jvtkv becomes "abc"; the reader is left
                                // there for the step logic below.
                                reader.Read();
                                string configurationObject = reader.Value;
                                target.jvtkv = configurationObject;
                            }
                            break;
                        case "PromptName":
                            // Same empty-element rule as ConfigurationObject: <PromptName/> leaves
                            // owxpo unchanged.
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string promptName = reader.Value;
                                target.owxpo = promptName;
                            }
                            break;
                        default:
                            baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills an fqchx from ConfigurationObject, stored as text in egngj, and
    /// HoursElapsedSinceLastModified, stored as an int in iurhx.
    /// </summary>
    internal class qevfc : wmkpm<fqchx>
    {
        private rppgk baseSerializer;
        
        public static qevfc txhag(string elementName)
        {
            qevfc serializer = kyvmi.pzgoh<qevfc>(elementName);
            if (serializer == null)
            {
                serializer = new qevfc(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        public qevfc(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, fqchx target)
        {
            bool atStart = jxunj(reader);
            if (atStart)
            {
                yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "ConfigurationObject":
                            // A self-closing ConfigurationObject skips the Read, so egngj is left
                            // as it was.
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string configurationObject = reader.Value;
                                target.egngj = configurationObject;
                            }
                            break;
                        case "HoursElapsedSinceLastModified":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string hours = reader.Value;
                                // Convert.ToInt32 parses the text with the current culture: "48"
                                // gives 48, text that isn't an integer throws FormatException, and
                                // values beyond Int32 range such as "3000000000" throw
                                // OverflowException. Nothing here catches these, so they propagate
                                // out of acrsd.
                                target.iurhx = System.Convert.ToInt32(hours);
                            }
                            break;
                        default:
                            baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Fills an mkgdg with ConfigurationObject and PromptName text plus AudioData, which is decoded
    /// from base64 into a byte array.
    /// </summary>
    internal class jerjo : wmkpm<mkgdg>
    {
        private rppgk baseSerializer;
        
        public static jerjo qpnor(string elementName)
        {
            jerjo serializer = kyvmi.pzgoh<jerjo>(elementName);
            if (serializer == null)
            {
                serializer = new jerjo(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        public jerjo(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, mkgdg target)
        {
            bool atStart = jxunj(reader);
            if (atStart)
            {
                yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "ConfigurationObject":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string configurationObject = reader.Value;
                                target.kfnss = configurationObject;
                            }
                            break;
                        case "PromptName":
                            // A self-closing PromptName leaves gxeay unchanged.
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string promptName = reader.Value;
                                target.gxeay = promptName;
                            }
                            break;
                        case "AudioData":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string audioData = reader.Value;
                                // FromBase64String ignores whitespace in the text; "AQID" gives
                                // the bytes 1, 2, 3, while a wrong length or a character outside
                                // the base64 alphabet throws FormatException.
                                target.oocto = System.Convert.FromBase64String(audioData);
                            }
                            break;
                        default:
                            baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Fills a wxiwx with ConfigurationObject text in pkobe and a PromptNames list, whose String
    /// children become the array fvhko.
    /// </summary>
    internal class xxnod : wmkpm<wxiwx>
    {
        private rppgk baseSerializer;
        
        public static xxnod oogbk(string elementName)
        {
            xxnod serializer = kyvmi.pzgoh<xxnod>(elementName);
            if (serializer == null)
            {
                serializer = new xxnod(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        public xxnod(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, wxiwx target)
        {
            bool atStart = jxunj(reader);
            if (atStart)
            {
                yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "ConfigurationObject":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string configurationObject = reader.Value;
                                target.pkobe = configurationObject;
                            }
                            break;
                        case "PromptNames":
                            // Entries come only from children named String; other children inside
                            // PromptNames add nothing to the list.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            List<string> promptNames = new List<string>();
                            while (biwiw(subtree))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    if ((subtree.LocalName == "String"))
                                    {
                                        subtree.Read();
                                        string promptName = subtree.Value;
                                        promptNames.Add(promptName);
                                    }
                                }
                                yvdwq(subtree);
                            }
                            // Assigned even when no String child was found, giving fvhko a
                            // zero-length array.
                            target.fvhko = promptNames.ToArray();
                            break;
                        default:
                            baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Fills an rlwea; its one handled element is PhoneCallId, parsed through krzbb into hdoxc.
    /// </summary>
    internal class rvwts : wmkpm<rlwea>
    {
        private rppgk baseSerializer;

        /// <summary>
        /// Stays null until a PhoneCallId element is read, then it holds the serializer krzbb.cupmh
        /// returned for that name.
        /// </summary>
        private krzbb phoneCallIdSerializer;
        
        public static rvwts loltg(string elementName)
        {
            rvwts serializer = kyvmi.pzgoh<rvwts>(elementName);
            if (serializer == null)
            {
                serializer = new rvwts(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        public rvwts(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, rlwea target)
        {
            bool atStart = jxunj(reader);
            if (atStart)
            {
                this.yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "PhoneCallId":
                            // weocm reads from a subtree reader, so it sees only the PhoneCallId
                            // element; fwmup then gets the outer reader and the same name.
                            this.phoneCallIdSerializer = krzbb.cupmh("PhoneCallId");
                            target.hdoxc = this.phoneCallIdSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "PhoneCallId");
                            break;
                        default:
                            this.baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
    
    /// <summary>
    /// Fills an sjbqt the same way the rlwea case works, with the parsed PhoneCallId landing in
    /// dkrwp.
    /// </summary>
    internal class vddjr : wmkpm<sjbqt>
    {
        private rppgk baseSerializer;

        private krzbb phoneCallIdSerializer;
        
        public static vddjr gppjt(string elementName)
        {
            vddjr serializer = kyvmi.pzgoh<vddjr>(elementName);
            if (serializer == null)
            {
                serializer = new vddjr(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        public vddjr(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, sjbqt target)
        {
            bool atStart = jxunj(reader);
            if (atStart)
            {
                this.yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "PhoneCallId":
                            this.phoneCallIdSerializer = krzbb.cupmh("PhoneCallId");
                            // With more than one PhoneCallId, dkrwp keeps the last one parsed.
                            target.dkrwp = this.phoneCallIdSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "PhoneCallId");
                            break;
                        default:
                            this.baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
    
    /// <summary>
    /// Fills an ijven from an ItemId child, parsed through czfdu into wiebn, and DialString text
    /// stored in vsplq.
    /// </summary>
    internal class vqgfx : wmkpm<ijven>
    {
        private rppgk baseSerializer;

        /// <summary>
        /// Obtained from czfdu.aflis on each ItemId element; null until one is seen.
        /// </summary>
        private czfdu itemIdSerializer;
        
        public static vqgfx mswoi(string elementName)
        {
            vqgfx serializer = kyvmi.pzgoh<vqgfx>(elementName);
            if (serializer == null)
            {
                serializer = new vqgfx(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        public vqgfx(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, ijven target)
        {
            bool atStart = jxunj(reader);
            if (atStart)
            {
                yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "ItemId":
                            // The lookup name "ItemId" matches the name later passed to fwmup.
                            this.itemIdSerializer = czfdu.aflis("ItemId");
                            target.wiebn = this.itemIdSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "ItemId");
                            break;
                        case "DialString":
                            // A self-closing DialString leaves vsplq untouched; an open-and-close
                            // pair with no text sets it to an empty string.
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string dialString = reader.Value;
                                target.vsplq = dialString;
                            }
                            break;
                        default:
                            baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills an emjzm: SendingAs goes into rpxal and each Mailbox under Recipients into the bzdec
    /// array gvsvg, both parsed through lpvij, while MailTipsRequested text is converted by
    /// tgwat.nkdbe into valwh.
    /// </summary>
    internal class jjlia : wmkpm<emjzm>
    {
        private rppgk baseSerializer;

        /// <summary>
        /// One field serves both SendingAs and Mailbox parsing; it is reassigned with the matching
        /// name before each use, so after a call it holds whichever was fetched last.
        /// </summary>
        private lpvij mailboxSerializer;
        
        public static jjlia olahy(string elementName)
        {
            jjlia serializer = kyvmi.pzgoh<jjlia>(elementName);
            if (serializer == null)
            {
                serializer = new jjlia(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        public jjlia(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, emjzm target)
        {
            bool atStart = jxunj(reader);
            if (atStart)
            {
                yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "SendingAs":
                            // The serializer is requested under "SendingAs" rather than "Mailbox",
                            // and the same name is passed to fwmup afterwards.
                            this.mailboxSerializer = lpvij.wavix("SendingAs");
                            target.rpxal = this.mailboxSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "SendingAs");
                            break;
                        case "Recipients":
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            // The array is assigned even if no Mailbox child is found, so gvsvg is
                            // never left null after a Recipients element.
                            List<bzdec> recipients = new List<bzdec>();
                            while (biwiw(subtree))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    if ((subtree.LocalName == "Mailbox"))
                                    {
                                        // The field is refreshed under the name "Mailbox" here
                                        // because it may still hold the one fetched for
                                        // "SendingAs". Each recipient gets its own nested subtree,
                                        // so weocm sees one Mailbox at a time, in document order.
                                        this.mailboxSerializer = lpvij.wavix("Mailbox");
                                        recipients.Add(this.mailboxSerializer.weocm(subtree.ReadSubtree()));
                                        this.fwmup(reader, "Mailbox");
                                    }
                                }
                                yvdwq(subtree);
                            }
                            target.gvsvg = recipients.ToArray();
                            break;
                        case "MailTipsRequested":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string mailTipsRequested = reader.Value;
                                // The raw text is handed to tgwat.nkdbe and its result stored; a
                                // self-closing MailTipsRequested skips the call entirely and
                                // leaves valwh as it was.
                                target.valwh = tgwat.nkdbe(mailTipsRequested);
                            }
                            break;
                        default:
                            baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Fills a wyewq from a single MailboxSmtpAddress text element into ocxlt; all other names go
    /// to the fallback.
    /// </summary>
    internal class dvhil : wmkpm<wyewq>
    {
        private rppgk baseSerializer;
        
        public static dvhil avnsl(string elementName)
        {
            dvhil serializer = kyvmi.pzgoh<dvhil>(elementName);
            if (serializer == null)
            {
                serializer = new dvhil(elementName);
                kyvmi.dzxae(serializer);
            }
            return serializer;
        }
        
        public dvhil(string elementName) : 
                base(elementName)
        {
            baseSerializer = rppgk.gsdkd(null);
        }
        
        public override void acrsd(XmlReader reader, wyewq target)
        {
            bool atStart = jxunj(reader);
            if (atStart)
            {
                yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "MailboxSmtpAddress":
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                string address = reader.Value;
                                // The address is stored exactly as read, with no trimming or
                                // format check in this method.
                                target.ocxlt = address;
                            }
                            break;
                        default:
                            baseSerializer.wxkqc(reader, target);
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }
}
