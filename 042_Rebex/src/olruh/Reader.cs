/*
 * Fills object graphs from XML: each class reads one element type into one target object. Every
 * class has a static factory that asks ydzdb.hoeuw for an instance by name and, if none comes
 * back, builds one and passes it to ydzdb.rfvip. Its wkzpt override walks nodes in a do-while loop
 * driven by the base class members dhxbx, egilg, kbqdb and clyfc. Inside the loop it matches each
 * node's LocalName and either copies a text value, hands a ReadSubtree reader to another reader's
 * yfujs, or, in the derived readers, passes unmatched nodes to a base reader on the same target.
 * List-valued fields are built in local lists and written back as arrays after the loop.
 */
namespace olruh {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections.Generic;
    using System.Xml.Schema;
    
    /// <summary>
    /// Reads a choice element into a vydiy: the matched child's value goes into juboz and a gwyvu
    /// tag naming the branch goes into aoxcx.
    /// </summary>
    internal class hbqlw : zbjej<vydiy> {
        shxfs recipientIsReader;
        
        mdpfd senderDepartmentsReader;
        
        fpkyi andReader;
        
        /// <summary>
        /// Returns the instance ydzdb.hoeuw gives for this name; only when that is null is a new
        /// reader built and handed to ydzdb.rfvip before it is returned. The same lookup-or-create
        /// shape recurs in every factory below.
        /// </summary>
        public static hbqlw hrftz(string name) {
            hbqlw obj = ((hbqlw)(ydzdb.hoeuw<hbqlw>(name)));
            if ((obj ==null)) {
                obj = new hbqlw(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public hbqlw(string name) : 
                base(name) {
        }
        
        /// <summary>
        /// Each recognised child overwrites both juboz and aoxcx, so if several appear, the last
        /// one read decides the result. For example, RecipientIs followed by And leaves juboz
        /// holding the And result and aoxcx set to gwyvu.kazlg.
        /// </summary>
        public override void wkzpt(System.Xml.XmlReader reader, vydiy target) {
            // When dhxbx reports true for the incoming reader, egilg runs once before the first
            // node is examined.
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                // Attribute nodes are tested too, so an attribute with one of these local names
                // takes the same branch as an element would.
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "RecipientIs":
                            // The nested reader is fetched on every match and kept in a field;
                            // each branch looks up its reader by the element's own name.
                            recipientIsReader = shxfs.deogl("RecipientIs");
                            // The child element is parsed from a ReadSubtree reader, so the nested
                            // reader sees only this element's content. yfujs returns the object
                            // stored in juboz.
                            target.juboz = recipientIsReader.yfujs(reader.ReadSubtree());
                            // Once the sub-reader has been consumed, thsfv gets the outer reader
                            // and the same element name that the branch matched.
                            thsfv(reader, "RecipientIs");
                            target.aoxcx = gwyvu.yjhdo;
                            break;
                        case "SenderDepartments":
                            senderDepartmentsReader = mdpfd.vfdxd("SenderDepartments");
                            target.juboz = senderDepartmentsReader.yfujs(reader.ReadSubtree());
                            thsfv(reader, "SenderDepartments");
                            target.aoxcx = gwyvu.vbitt;
                            break;
                        case "True":
                            // An empty True element leaves juboz and aoxcx untouched, so the
                            // target keeps whatever choice it already had.
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            // Read moves from the start tag to its first child node. For text
                            // content, Value is that text; for a start and end tag with nothing
                            // between them, the reader lands on the end tag and Value is the empty
                            // string.
                            reader.Read();
                            string trueValue = reader.Value;
                            target.juboz = trueValue;
                            target.aoxcx = gwyvu.zinet;
                            break;
                        case "AllInternal":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string allInternalValue = reader.Value;
                            target.juboz = allInternalValue;
                            target.aoxcx = gwyvu.bhphp;
                            break;
                        case "And":
                            andReader = fpkyi.mrikq("And");
                            target.juboz = andReader.yfujs(reader.ReadSubtree());
                            thsfv(reader, "And");
                            target.aoxcx = gwyvu.kazlg;
                            break;
                    }
                }
                // When the base class's kbqdb flag is set, egilg is applied to the reader before
                // clyfc decides whether the loop continues.
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Reads a sequence of mixed conditions into a rjbyw as two parallel arrays: rzcwe holds each
    /// parsed value and yidgd holds an hdjem tag for the branch that produced it.
    /// </summary>
    internal class fpkyi : zbjej<rjbyw> {
        fpkyi andReader;
        
        mdpfd senderDepartmentsReader;
        
        shxfs recipientIsReader;
        
        public static fpkyi mrikq(string name) {
            fpkyi obj = ((fpkyi)(ydzdb.hoeuw<fpkyi>(name)));
            if ((obj ==null)) {
                obj = new fpkyi(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public fpkyi(string name) : 
                base(name) {
        }
        
        /// <summary>
        /// Each matched branch adds exactly one entry to items and one to kinds. If the two arrays
        /// start out the same length, index i of yidgd therefore names the kind of rzcwe[i].
        /// Children whose names are not in the switch add nothing.
        /// </summary>
        public override void wkzpt(System.Xml.XmlReader reader, rjbyw target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            List<object> items;
            // Existing arrays are copied rather than replaced, so calling this twice on one target
            // appends. For example, a target holding two items that reads And then True ends with
            // four items and four kinds.
            if ((target.rzcwe == null)) {
                items = new List<object>();
            }
            else {
                items = new List<object>(target.rzcwe);
            }
            List<hdjem> kinds;
            if ((target.yidgd == null)) {
                kinds = new List<hdjem>();
            }
            else {
                kinds = new List<hdjem>(target.yidgd);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    string value;
                    switch (localName) {
                        // A nested And is read by another fpkyi through the same factory, so
                        // condition trees of any depth are parsed by recursion through
                        // ReadSubtree.
                        case "And":
                            andReader = fpkyi.mrikq("And");
                            items.Add(andReader.yfujs(reader.ReadSubtree()));
                            thsfv(reader, "And");
                            kinds.Add(hdjem.klboe);
                            break;
                        case "SenderDepartments":
                            senderDepartmentsReader = mdpfd.vfdxd("SenderDepartments");
                            items.Add(senderDepartmentsReader.yfujs(reader.ReadSubtree()));
                            thsfv(reader, "SenderDepartments");
                            kinds.Add(hdjem.hbtkn);
                            break;
                        case "True":
                            // An empty True adds an empty string without moving the reader.
                            value = string.Empty;
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                            }
                            items.Add(value);
                            kinds.Add(hdjem.hrhnl);
                            break;
                        case "RecipientIs":
                            recipientIsReader = shxfs.deogl("RecipientIs");
                            items.Add(recipientIsReader.yfujs(reader.ReadSubtree()));
                            thsfv(reader, "RecipientIs");
                            kinds.Add(hdjem.whnkl);
                            break;
                        case "AllInternal":
                            // As with True, an empty AllInternal still records an entry, here an
                            // empty string tagged hdjem.zozsq, which keeps the two lists aligned.
                            value = string.Empty;
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                value = reader.Value;
                            }
                            items.Add(value);
                            kinds.Add(hdjem.zozsq);
                            break;
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
            // Both arrays are assigned only after the loop ends, so the target's arrays are not
            // changed while children are still being read.
            target.rzcwe = items.ToArray();
            target.yidgd = kinds.ToArray();
        }
    }
    
    /// <summary>
    /// Collects the text of every Value child into the string array pqnaq of an aukdj, appending to
    /// any values already present.
    /// </summary>
    internal class shxfs : zbjej<aukdj> {
        
        public static shxfs deogl(string name) {
            shxfs obj = ((shxfs)(ydzdb.hoeuw<shxfs>(name)));
            if ((obj ==null)) {
                obj = new shxfs(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public shxfs(string name) : 
                base(name) {
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, aukdj target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            List<string> values;
            if ((target.pqnaq == null)) {
                values = new List<string>();
            }
            else {
                values = new List<string>(target.pqnaq);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    // Only Value children are taken; any other child name is passed over, and Read
                    // followed by Value yields the child's first content node.
                    if ((reader.LocalName == "Value")) {
                        reader.Read();
                        string value = reader.Value;
                        values.Add(value);
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
            // Values keep document order. For example, three Value children on a target that
            // already holds one string give an array of four.
            target.pqnaq = values.ToArray();
        }
    }
    
    /// <summary>
    /// Does the same as shxfs, but for gukhb: each Value child's text is appended to mvexx, and any
    /// array already there is kept at the front.
    /// </summary>
    internal class mdpfd : zbjej<gukhb> {
        
        public static mdpfd vfdxd(string name) {
            mdpfd obj = ((mdpfd)(ydzdb.hoeuw<mdpfd>(name)));
            if ((obj ==null)) {
                obj = new mdpfd(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public mdpfd(string name) : 
                base(name) {
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, gukhb target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            List<string> values;
            if ((target.mvexx == null)) {
                values = new List<string>();
            }
            else {
                values = new List<string>(target.mvexx);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "Value")) {
                        reader.Read();
                        string value = reader.Value;
                        values.Add(value);
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
            target.mvexx = values.ToArray();
        }
    }
    
    /// <summary>
    /// Reads a call-like element into an nhera: every Argument child becomes an xibyb appended to
    /// fqggl, and the Name child is converted through hffyt.grqee into ibnvg.
    /// </summary>
    internal class uankc : zbjej<nhera> {
        xmhsd argumentReader;
        
        public static uankc lmuje(string name) {
            uankc obj = ((uankc)(ydzdb.hoeuw<uankc>(name)));
            if ((obj ==null)) {
                obj = new uankc(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public uankc(string name) : 
                base(name) {
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, nhera target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            // As in the other list readers, the arguments already on the target are copied first,
            // so new ones follow them in document order.
            List<xibyb> arguments;
            if ((target.fqggl == null)) {
                arguments = new List<xibyb>();
            }
            else {
                arguments = new List<xibyb>(target.fqggl);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Argument":
                            argumentReader = xmhsd.gferz("Argument");
                            arguments.Add(argumentReader.yfujs(reader.ReadSubtree()));
                            thsfv(reader, "Argument");
                            break;
                        case "Name":
                            // The element's text is read as a string and then passed to
                            // hffyt.grqee, whose result is stored. If several Name children
                            // appear, the last one wins.
                            string nameText = reader.ReadContentAsString();
                            target.ibnvg = hffyt.grqee(nameText);
                            break;
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
            target.fqggl = arguments.ToArray();
        }
    }
    
    /// <summary>
    /// Reads one Argument into an xibyb by storing the string content of its Value child in ytqny.
    /// </summary>
    internal class xmhsd : zbjej<xibyb> {
        
        public static xmhsd gferz(string name) {
            xmhsd obj = ((xmhsd)(ydzdb.hoeuw<xmhsd>(name)));
            if ((obj ==null)) {
                obj = new xmhsd(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public xmhsd(string name) : 
                base(name) {
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, xibyb target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "Value")) {
                        // ytqny is overwritten on each Value seen, so only the last Value child
                        // survives.
                        target.ytqny = reader.ReadContentAsString();
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }

    /// <summary>
    /// Adds three settings of its own on top of a zsnrk reader. Children it does not name fall
    /// through to that reader with the same target object, so both readers fill one ftdwf.
    /// </summary>
    internal class cmteh : zbjej<ftdwf> {
        zsnrk baseReader;
        
        public static cmteh opweq(string name) {
            cmteh obj = ((cmteh)(ydzdb.hoeuw<cmteh>(name)));
            if ((obj ==null)) {
                obj = new cmteh(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public cmteh(string name) : 
                base(name) {
            // The base reader is obtained once, at construction, through its factory with a null
            // name, and is reused for every later call.
            this.baseReader = zsnrk.ttyph(null);
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, ftdwf target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "UmEnabled":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string umEnabled = reader.Value;
                            // Convert.ToBoolean accepts only "True" or "False", in any letter case
                            // and with surrounding white space trimmed. So "true" gives true,
                            // while "1" or an empty string throws FormatException.
                            target.jphkm = System.Convert.ToBoolean(umEnabled);
                            break;
                        case "PlayOnPhoneDialString":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string dialString = reader.Value;
                            target.ywtsc = dialString;
                            break;
                        case "PlayOnPhoneEnabled":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string playOnPhoneEnabled = reader.Value;
                            target.gmbmw = System.Convert.ToBoolean(playOnPhoneEnabled);
                            break;
                        // Any other local name, including an attribute, is handed to the base
                        // reader. The base reader receives the outer reader at its current
                        // position, not a subtree.
                        default:
                            this.baseReader.wkzpt(reader, target);
                            break;
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }

    /// <summary>
    /// Captures arbitrary content as DOM elements: each element node reached by the loop is turned
    /// into an XmlElement by jdkgp.noarh and appended to sbysr.
    /// </summary>
    internal class gzaqu : zbjej<ldfua> {
        jdkgp elementReader;
        
        public static gzaqu gepex(string name) {
            gzaqu obj = ((gzaqu)(ydzdb.hoeuw<gzaqu>(name)));
            if ((obj ==null)) {
                obj = new gzaqu(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public gzaqu(string name) : 
                base(name) {
            // The element converter is built once in the constructor through jdkgp.tpolt(null) and
            // is shared by every call on this reader.
            this.elementReader = jdkgp.tpolt(null);
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, ldfua target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            List<System.Xml.XmlElement> elements;
            if ((target.sbysr == null)) {
                elements = new List<System.Xml.XmlElement>();
            }
            else {
                elements = new List<System.Xml.XmlElement>(target.sbysr);
            }
            do {
                // Unlike the other readers, attribute nodes are not matched here, so only element
                // nodes end up in sbysr.
                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    elements.Add(this.elementReader.noarh(reader));
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
            target.sbysr = elements.ToArray();
        }
    }
    
    /// <summary>
    /// Reads a response that carries a ResponseMessages wrapper. Each
    /// ServiceConfigurationResponseMessageType child inside the wrapper becomes a vrqpa in lcckl,
    /// and every other node goes to the yjdez base reader.
    /// </summary>
    internal class amobi : zbjej<kmczd> {
        yjdez baseReader;
        
        oxleh messageReader;
        
        public static amobi uetvb(string name) {
            amobi obj = ((amobi)(ydzdb.hoeuw<amobi>(name)));
            if ((obj ==null)) {
                obj = new amobi(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public amobi(string name) : 
                base(name) {
            this.baseReader = yjdez.nxjof(null);
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, kmczd target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "ResponseMessages")) {
                        // The wrapper is read through its own subtree reader, so the inner loop
                        // cannot move past the wrapper's end tag.
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        List<vrqpa> messages = new List<vrqpa>();
                        // The inner loop keeps going while ffiou reports more on the subtree.
                        // egilg is applied to the subtree after every pass, whether or not the
                        // node matched.
                        while (ffiou(subtree)) {
                            if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                        && (subtree.LocalName == "ServiceConfigurationResponseMessageType"))) {
                                this.messageReader = oxleh.vjqmj("ServiceConfigurationResponseMessageType");
                                messages.Add(this.messageReader.yfujs(subtree.ReadSubtree()));
                                thsfv(reader, "ServiceConfigurationResponseMessageType");
                            }
                            // Children with other names are still stepped over here, so they add
                            // nothing to messages and do not stop the loop.
                            egilg(subtree);
                        }
                        // A fresh list is built for each wrapper, so lcckl is replaced, not
                        // extended. A second ResponseMessages element would leave only its own
                        // messages.
                        target.lcckl = messages.ToArray();
                    }
                    else {
                        // Nodes outside the wrapper go to the shared base reader with the same
                        // target, so the inherited response fields are filled on this object.
                        this.baseReader.wkzpt(reader, target);
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Follows the same wrapper pattern as amobi: the ItemId children of UpdatedItemIds are read
    /// through hcwhs into pxsct values stored in tqqsv, and everything else goes to the yjdez base
    /// reader.
    /// </summary>
    internal class cxvuy : zbjej<ckbjn> {
        yjdez baseReader;
        
        hcwhs itemIdReader;
        
        public static cxvuy yftaz(string name) {
            cxvuy obj = ((cxvuy)(ydzdb.hoeuw<cxvuy>(name)));
            if ((obj ==null)) {
                obj = new cxvuy(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public cxvuy(string name) : 
                base(name) {
            this.baseReader = yjdez.nxjof(null);
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, ckbjn target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "UpdatedItemIds")) {
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        List<pxsct> itemIds = new List<pxsct>();
                        while (ffiou(subtree)) {
                            if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                        && (subtree.LocalName == "ItemId"))) {
                                this.itemIdReader = hcwhs.exnik("ItemId");
                                itemIds.Add(this.itemIdReader.yfujs(subtree.ReadSubtree()));
                                thsfv(reader, "ItemId");
                            }
                            egilg(subtree);
                        }
                        // tqqsv gets a new array for each UpdatedItemIds wrapper; an empty wrapper
                        // yields a zero-length array rather than null.
                        target.tqqsv = itemIds.ToArray();
                    }
                    else {
                        this.baseReader.wkzpt(reader, target);
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Reads the Reminder children of a Reminders wrapper into cvldp objects stored in wlcuj. Each
    /// child is parsed by jsjnh, and other nodes are passed to the yjdez base reader.
    /// </summary>
    internal class svptg : zbjej<ebwlq> {
        yjdez baseReader;
        
        jsjnh reminderReader;
        
        public static svptg jyqfv(string name) {
            svptg obj = ((svptg)(ydzdb.hoeuw<svptg>(name)));
            if ((obj ==null)) {
                obj = new svptg(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public svptg(string name) : 
                base(name) {
            this.baseReader = yjdez.nxjof(null);
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, ebwlq target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "Reminders")) {
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        List<cvldp> reminders = new List<cvldp>();
                        while (ffiou(subtree)) {
                            if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                        && (subtree.LocalName == "Reminder"))) {
                                this.reminderReader = jsjnh.kvjaj("Reminder");
                                reminders.Add(this.reminderReader.yfujs(subtree.ReadSubtree()));
                                thsfv(reader, "Reminder");
                            }
                            egilg(subtree);
                        }
                        target.wlcuj = reminders.ToArray();
                    }
                    else {
                        this.baseReader.wkzpt(reader, target);
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Maps one Reminder element onto a cvldp. It copies text fields, parses three date-times,
    /// reads two item-id references through hcwhs, and converts ReminderGroup through lyacx.olhxt.
    /// </summary>
    internal class jsjnh : zbjej<cvldp> {
        hcwhs itemIdReader;
        
        public static jsjnh kvjaj(string name) {
            jsjnh obj = ((jsjnh)(ydzdb.hoeuw<jsjnh>(name)));
            if ((obj ==null)) {
                obj = new jsjnh(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public jsjnh(string name) : 
                base(name) {
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, cvldp target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Subject":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string subject = reader.Value;
                            target.pwqyb = subject;
                            break;
                        case "Location":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string location = reader.Value;
                            target.bigbm = location;
                            break;
                        case "ReminderTime":
                            // As in every text case here, an empty element is skipped, so the
                            // target field keeps its previous value.
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            // XmlConvert.ToDateTime parses with the xs:dateTime rules and throws
                            // FormatException on text it cannot read; a UTC (Z) time stays UTC.
                            reader.Read();
                            string reminderTime = reader.Value;
                            target.qhjhv = XmlConvert.ToDateTime(reminderTime,
                                XmlDateTimeSerializationMode.RoundtripKind);
                            break;
                        case "StartDate":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string startDate = reader.Value;
                            // StartDate and EndDate use the same parsing as ReminderTime. Text
                            // without a zone comes back with Kind Unspecified, and text with a
                            // numeric offset is converted to local time with Kind Local.
                            target.hwcyw = XmlConvert.ToDateTime(startDate,
                                XmlDateTimeSerializationMode.RoundtripKind);
                            break;
                        case "EndDate":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string endDate = reader.Value;
                            target.rdsix = XmlConvert.ToDateTime(endDate,
                                XmlDateTimeSerializationMode.RoundtripKind);
                            break;
                        case "ItemId":
                            itemIdReader = hcwhs.exnik("ItemId");
                            // ItemId and RecurringMasterItemId share the hcwhs type and the
                            // itemIdReader field. Each lookup passes its own element name, and the
                            // results go to ojhsc and dmlye respectively.
                            target.ojhsc = itemIdReader.yfujs(reader.ReadSubtree());
                            thsfv(reader, "ItemId");
                            break;
                        case "RecurringMasterItemId":
                            itemIdReader = hcwhs.exnik("RecurringMasterItemId");
                            target.dmlye = itemIdReader.yfujs(reader.ReadSubtree());
                            thsfv(reader, "RecurringMasterItemId");
                            break;
                        case "ReminderGroup":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string reminderGroup = reader.Value;
                            // The value is converted by lyacx.olhxt, and brwxy is set to true only
                            // after that conversion returns. brwxy stays as it was when
                            // ReminderGroup is absent, empty, or the conversion throws.
                            target.pmcbu = lyacx.olhxt(reminderGroup);
                            target.brwxy = true;
                            break;
                        case "UID":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string uid = reader.Value;
                            target.uwxtq = uid;
                            break;
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Reads the Room children of a Rooms wrapper into yxbda values in righk, using ckmns for each
    /// Room. Every other node goes to the yjdez base reader.
    /// </summary>
    internal class dplap : zbjej<cermv> {
        yjdez baseReader;
        
        ckmns roomReader;
        
        public static dplap mmuve(string name) {
            dplap obj = ((dplap)(ydzdb.hoeuw<dplap>(name)));
            if ((obj ==null)) {
                obj = new dplap(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public dplap(string name) : 
                base(name) {
            this.baseReader = yjdez.nxjof(null);
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, cermv target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "Rooms")) {
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        List<yxbda> rooms = new List<yxbda>();
                        while (ffiou(subtree)) {
                            if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                        && (subtree.LocalName == "Room"))) {
                                this.roomReader = ckmns.ryxdg("Room");
                                rooms.Add(this.roomReader.yfujs(subtree.ReadSubtree()));
                                thsfv(reader, "Room");
                            }
                            egilg(subtree);
                        }
                        target.righk = rooms.ToArray();
                    }
                    else {
                        this.baseReader.wkzpt(reader, target);
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Reads an element whose only recognised child is Id; that child is parsed by wgwdj and the
    /// result stored in zyofo.
    /// </summary>
    internal class vwlak : zbjej<qghyd> {
        wgwdj idReader;
        
        public static vwlak usbkg(string name) {
            vwlak obj = ((vwlak)(ydzdb.hoeuw<vwlak>(name)));
            if ((obj ==null)) {
                obj = new vwlak(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public vwlak(string name) : 
                base(name) {
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, qghyd target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "Id")) {
                        this.idReader = wgwdj.dmgbe("Id");
                        target.zyofo = this.idReader.yfujs(reader.ReadSubtree());
                        thsfv(reader, "Id");
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Reads a Room as a vwlak would read it. Every element or attribute node is forwarded to a
    /// vwlak instance, so the yxbda target is filled through vwlak's Id handling.
    /// </summary>
    internal class ckmns : zbjej<yxbda> {
        vwlak baseReader;
        
        public static ckmns ryxdg(string name) {
            ckmns obj = ((ckmns)(ydzdb.hoeuw<ckmns>(name)));
            if ((obj ==null)) {
                obj = new ckmns(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public ckmns(string name) : 
                base(name) {
            // The vwlak instance comes from its factory with a null name, created once per ckmns.
            this.baseReader = vwlak.usbkg(null);
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, yxbda target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    // No local name is checked here; vwlak itself picks out Id and ignores the
                    // rest.
                    this.baseReader.wkzpt(reader, target);
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Reads the Address children of a RoomLists wrapper through wgwdj into asosq values in kcuou;
    /// other nodes go to the yjdez base reader.
    /// </summary>
    internal class cpgii : zbjej<dlbjz> {
        yjdez baseReader;
        
        wgwdj addressReader;
        
        public static cpgii uisoc(string name) {
            cpgii obj = ((cpgii)(ydzdb.hoeuw<cpgii>(name)));
            if ((obj ==null)) {
                obj = new cpgii(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public cpgii(string name) : 
                base(name) {
            this.baseReader = yjdez.nxjof(null);
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, dlbjz target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "RoomLists")) {
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        List<asosq> addresses = new List<asosq>();
                        while (ffiou(subtree)) {
                            if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                        && (subtree.LocalName == "Address"))) {
                                // wgwdj is the same reader type vwlak uses for Id, here looked up
                                // under the name Address.
                                this.addressReader = wgwdj.dmgbe("Address");
                                addresses.Add(this.addressReader.yfujs(subtree.ReadSubtree()));
                                thsfv(reader, "Address");
                            }
                            egilg(subtree);
                        }
                        target.kcuou = addresses.ToArray();
                    }
                    else {
                        this.baseReader.wkzpt(reader, target);
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Adds no elements of its own. Every element or attribute node is forwarded to the yjdez base
    /// reader, which fills the tdwgg target.
    /// </summary>
    internal class wmwuy : zbjej<tdwgg> {
        yjdez baseReader;
        
        public static wmwuy iiegv(string name) {
            wmwuy obj = ((wmwuy)(ydzdb.hoeuw<wmwuy>(name)));
            if ((obj ==null)) {
                obj = new wmwuy(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public wmwuy(string name) : 
                base(name) {
            this.baseReader = yjdez.nxjof(null);
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, tdwgg target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    this.baseReader.wkzpt(reader, target);
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Like wmwuy, this reader forwards every element or attribute node to the yjdez base reader,
    /// here for a bpras target.
    /// </summary>
    internal class dzzzv : zbjej<bpras> {
        yjdez baseReader;
        
        public static dzzzv szwbc(string name) {
            dzzzv obj = ((dzzzv)(ydzdb.hoeuw<dzzzv>(name)));
            if ((obj ==null)) {
                obj = new dzzzv(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public dzzzv(string name) : 
                base(name) {
            this.baseReader = yjdez.nxjof(null);
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, bpras target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    this.baseReader.wkzpt(reader, target);
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Reads the UserConfiguration child into kdfbe through azldb and sends every other node to the
    /// yjdez base reader.
    /// </summary>
    internal class izcoy : zbjej<dsqmt> {
        yjdez baseReader;
        
        azldb configurationReader;
        
        public static izcoy mlnos(string name) {
            izcoy obj = ((izcoy)(ydzdb.hoeuw<izcoy>(name)));
            if ((obj ==null)) {
                obj = new izcoy(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public izcoy(string name) : 
                base(name) {
            this.baseReader = yjdez.nxjof(null);
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, dsqmt target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    // Only this child is parsed locally; if it occurs more than once, kdfbe holds
                    // the last one parsed.
                    if ((reader.LocalName == "UserConfiguration")) {
                        this.configurationReader = azldb.wmwtz("UserConfiguration");
                        target.kdfbe = this.configurationReader.yfujs(reader.ReadSubtree());
                        thsfv(reader, "UserConfiguration");
                    }
                    else {
                        this.baseReader.wkzpt(reader, target);
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
    
    /// <summary>
    /// Maps a user configuration onto a zibcf: a name via blcqx, an item id via hcwhs, dictionary
    /// entries via ekvgy, and two base64 payloads decoded to byte arrays.
    /// </summary>
    internal class azldb : zbjej<zibcf> {
        blcqx nameReader;
        
        hcwhs itemIdReader;
        
        ekvgy entryReader;
        
        public static azldb wmwtz(string name) {
            azldb obj = ((azldb)(ydzdb.hoeuw<azldb>(name)));
            if ((obj ==null)) {
                obj = new azldb(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public azldb(string name) : 
                base(name) {
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, zibcf target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "UserConfigurationName":
                            nameReader = blcqx.vxdig("UserConfigurationName");
                            target.fhvdi = nameReader.yfujs(reader.ReadSubtree());
                            thsfv(reader, "UserConfigurationName");
                            break;
                        case "ItemId":
                            itemIdReader = hcwhs.exnik("ItemId");
                            target.bkdhs = itemIdReader.yfujs(reader.ReadSubtree());
                            thsfv(reader, "ItemId");
                            break;
                        case "Dictionary":
                            // Dictionary follows the wrapper pattern: each DictionaryEntry child
                            // becomes a cltpo, and frdba is replaced by the entries of this
                            // wrapper alone.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<cltpo> entries = new System.Collections.Generic.List<cltpo>();
                            while (ffiou(subtree)) {
                                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (subtree.LocalName == "DictionaryEntry"))) {
                                    this.entryReader = ekvgy.xyukd("DictionaryEntry");
                                    entries.Add(this.entryReader.yfujs(subtree.ReadSubtree()));
                                    thsfv(reader, "DictionaryEntry");
                                }
                                egilg(subtree);
                            }
                            target.frdba = entries.ToArray();
                            break;
                        case "XmlData":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string xmlData = reader.Value;
                            // Convert.FromBase64String turns the text into raw bytes. For example,
                            // "AQID" becomes the three bytes 1, 2, 3, and an element with no text
                            // yields a zero-length array. Text with invalid characters or length
                            // throws FormatException.
                            target.bevru = System.Convert.FromBase64String(xmlData);
                            break;
                        case "BinaryData":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string binaryData = reader.Value;
                            // BinaryData is decoded the same way into snjkh; the two payloads are
                            // independent, and either may be absent.
                            target.snjkh = System.Convert.FromBase64String(binaryData);
                            break;
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }

    /// <summary>
    /// Reads one DictionaryEntry into a cltpo, parsing DictionaryKey into advtv and DictionaryValue
    /// into lgcqq with the same lxrlx reader type.
    /// </summary>
    internal class ekvgy : zbjej<cltpo> {
        lxrlx valueReader;
        
        public static ekvgy xyukd(string name) {
            ekvgy obj = ((ekvgy)(ydzdb.hoeuw<ekvgy>(name)));
            if ((obj ==null)) {
                obj = new ekvgy(name);
                ydzdb.rfvip(obj);
            }
            return obj;
        }
        
        public ekvgy(string name) : 
                base(name) {
        }
        
        public override void wkzpt(System.Xml.XmlReader reader, cltpo target) {
            if (dhxbx(reader)) {
                egilg(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "DictionaryKey":
                            // The valueReader field is reused for both children; each lookup
                            // passes the child's own element name to lxrlx.rytgt before parsing
                            // its subtree.
                            this.valueReader = lxrlx.rytgt("DictionaryKey");
                            target.advtv = this.valueReader.yfujs(reader.ReadSubtree());
                            thsfv(reader, "DictionaryKey");
                            break;
                        case "DictionaryValue":
                            this.valueReader = lxrlx.rytgt("DictionaryValue");
                            target.lgcqq = this.valueReader.yfujs(reader.ReadSubtree());
                            thsfv(reader, "DictionaryValue");
                            break;
                    }
                }
                if (kbqdb) {
                    egilg(reader);
                }
            }
            while (clyfc(reader));
        }
    }
}
