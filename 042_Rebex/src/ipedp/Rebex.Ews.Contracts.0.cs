/*
 * Writes a family of response objects to XML through an XmlWriter, with one serializer class per
 * value type. Each serializer comes from a static factory that looks it up in the vgzlq cache
 * under the key parentNamespace + "/" + elementName, and builds and registers a new instance only
 * when the lookup returns null. ogqaj does the actual writing: it may open an element, passes the
 * value's xnlyw member to a ResponseMessages serializer, then closes the element. Every other
 * class only wraps that. It may open its own element, hands the whole value to an ogqaj fetched
 * with a null element name for the same namespace, then closes its element.
 */
using System.Xml;

namespace ipedp
{
    /// <summary>
    /// Serializer for fppxj values and the only class here that writes child content itself, taken
    /// from the xnlyw member; every wrapper below delegates to an instance of it.
    /// </summary>
    internal class ogqaj : sqwzk<fppxj> {
        
        /// <summary>
        /// Reassigned on every zvvtj call whose value has a non-null xnlyw, so it holds the
        /// serializer fetched by the most recent such call; nothing else in this class reads it.
        /// </summary>
        private mfhyv responseMessagesSerializer;
        
        /// <summary>
        /// Cache key is namespace, slash, element name. For ("Foo", "ns") the key is "ns/Foo". For
        /// (null, "ns") it is "ns/", because concatenating a null string yields an empty string;
        /// the wrappers rely on this null form.
        /// </summary>
        public static ogqaj mczcb(string elementName, string _parentNs) {
            ogqaj _o = vgzlq.zyzqd<ogqaj>(_parentNs + "/" + elementName);
            // On a miss the new instance is registered, so the next call with the same name pair
            // can find it instead of building another one.
            if (_o == null) {
                _o = new ogqaj(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        /// <summary>
        /// All setup is left to the sqwzk base constructor. Unlike the wrappers, no child
        /// serializer is prepared here: the ResponseMessages serializer is fetched while writing.
        /// </summary>
        public ogqaj(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
        }
        
        /// <summary>
        /// Order of output: optional enclosing element, then the response messages, then the
        /// closing tag. The value itself is dereferenced unconditionally, so a null value throws
        /// before anything past the optional start tag is written.
        /// </summary>
        public override void zvvtj(System.Xml.XmlWriter _w, fppxj value) {
            // When ncuvf is null no element is opened, and the content goes straight into whatever
            // element the caller has open on the writer.
            if ((this.ncuvf != null)) {
                // Uses the XmlWriter overload taking prefix, local name and namespace: ncuvf is
                // the local name, jrbjw the namespace, and idmpl.xaxsd derives the prefix from
                // that namespace.
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // A null xnlyw writes no child at all, so the result is an empty element, or nothing
            // if ncuvf is also null.
            if ((value.xnlyw != null)) {
                // The child is named ResponseMessages and uses the fixed messages namespace given
                // here, whatever namespace this serializer was itself built for. Example: an ogqaj
                // built for namespace "ns" still writes its child in this fixed namespace.
                this.responseMessagesSerializer = mfhyv.esgrq("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.responseMessagesSerializer.zvvtj(_w, value.xnlyw);
            }
            // Same test as the opening check, and this method never assigns ncuvf, so every start
            // tag written above gets exactly one matching end tag.
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for tkljv values. It adds nothing beyond an optional element of its own; all
    /// content comes from the inner ogqaj.
    /// </summary>
    internal class fadiw : sqwzk<tkljv> {
        
        /// <summary>
        /// Fetched once in the constructor and kept for the life of this instance, so writing does
        /// no cache lookup for it.
        /// </summary>
        private ogqaj baseSerializer;
        
        /// <summary>
        /// Different element names give different fadiw cache keys, for example "ns/A" and "ns/B".
        /// Both instances fetch their inner ogqaj under the one key "ns/".
        /// </summary>
        public static fadiw nezro(string elementName, string _parentNs) {
            fadiw _o = vgzlq.zyzqd<fadiw>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new fadiw(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public fadiw(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // Passing null as the element name asks for the ogqaj keyed _parentNs + "/". The fadiw
            // itself is registered only after this constructor returns, so this inner lookup
            // always runs first.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        /// <summary>
        /// The tkljv value is passed where ogqaj expects an fppxj. This compiles, so tkljv converts
        /// to fppxj, and only the members ogqaj reads, here xnlyw, reach the output.
        /// </summary>
        public override void zvvtj(System.Xml.XmlWriter _w, tkljv value) {
            // Opens only this wrapper's element; the delegated call opens a further element only
            // if the inner ogqaj's own ncuvf is non-null.
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for nuvyh values, built exactly like fadiw: optional element, then
    /// everything delegated to ogqaj.
    /// </summary>
    internal class hctkp : sqwzk<nuvyh> {
        
        private ogqaj baseSerializer;
        
        /// <summary>
        /// Example: pfmov("X", "ns") first looks up "ns/X". A second call with the same arguments
        /// finds the registered instance, so the constructor and its inner ogqaj lookup run only
        /// once per key.
        /// </summary>
        public static hctkp pfmov(string elementName, string _parentNs) {
            hctkp _o = vgzlq.zyzqd<hctkp>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new hctkp(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public hctkp(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // The inner ogqaj comes from the same namespace as this wrapper, so the
            // ResponseMessages child ends up nested inside this wrapper's element.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, nuvyh value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // With ncuvf "X" and a non-null xnlyw, the output is the X start tag, then the
            // ResponseMessages output, then the X end tag.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for ffkse's value type vcpap. It writes no fields of vcpap directly;
    /// vcpap content appears only through ogqaj.
    /// </summary>
    internal class ffkse : sqwzk<vcpap> {
        
        private ogqaj baseSerializer;
        
        public static ffkse yfdte(string elementName, string _parentNs) {
            ffkse _o = vgzlq.zyzqd<ffkse>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new ffkse(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public ffkse(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // Looking up ogqaj here instead of on each write ties the inner serializer to the
            // namespace passed at construction time.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, vcpap value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // If the value is null, ogqaj fails when it reads xnlyw. This wrapper adds no null
            // check of its own.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for saiqj values. Its factory is kczge, and its cache entries use the
    /// same key format as every other class here.
    /// </summary>
    internal class ccapu : sqwzk<saiqj> {
        
        private ogqaj baseSerializer;
        
        /// <summary>
        /// A null _parentNs also concatenates as empty: kczge("X", null) looks up "/X".
        /// </summary>
        public static ccapu kczge(string elementName, string _parentNs) {
            ccapu _o = vgzlq.zyzqd<ccapu>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new ccapu(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public ccapu(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, saiqj value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // Delegation happens between the two ncuvf checks, so the inner content is always
            // written inside this wrapper's element when that element exists.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for imsuj values. Its shape matches the other wrappers: a cached factory,
    /// a constructor that fetches ogqaj, and a write method that brackets the delegated output.
    /// </summary>
    internal class dqeiz : sqwzk<imsuj> {
        
        private ogqaj baseSerializer;
        
        public static dqeiz aemuy(string elementName, string _parentNs) {
            dqeiz _o = vgzlq.zyzqd<dqeiz>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new dqeiz(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public dqeiz(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // The constructor does the inner lookup, so any failure in ogqaj.mczcb surfaces when
            // the wrapper is created, not when it first writes.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, imsuj value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // imsuj is handed over as fppxj, so only the xnlyw member affects what ogqaj writes.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for xxzgv values, reached through shbqr.
    /// </summary>
    internal class msunb : sqwzk<xxzgv> {
        
        private ogqaj baseSerializer;
        
        /// <summary>
        /// Lookup and registration are two separate calls on vgzlq. Between them, a new instance
        /// exists that has not yet been registered.
        /// </summary>
        public static msunb shbqr(string elementName, string _parentNs) {
            msunb _o = vgzlq.zyzqd<msunb>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new msunb(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public msunb(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, xxzgv value) {
            // The element check reads ncuvf, which the write method never assigns, so the open and
            // close decisions always match.
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for yaglx values.
    /// </summary>
    internal class snncs : sqwzk<yaglx> {
        
        private ogqaj baseSerializer;
        
        public static snncs cnkxc(string elementName, string _parentNs) {
            snncs _o = vgzlq.zyzqd<snncs>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new snncs(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public snncs(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // Every instance of this class created under namespace "ns" fetches its ogqaj under
            // the key "ns/".
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, yaglx value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // Output order is fixed: this element's start tag, the inner content, this element's
            // end tag.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for fulxh values, created through mrbmx.
    /// </summary>
    internal class zsoii : sqwzk<fulxh> {
        
        private ogqaj baseSerializer;
        
        public static zsoii mrbmx(string elementName, string _parentNs) {
            zsoii _o = vgzlq.zyzqd<zsoii>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new zsoii(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public zsoii(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // The inner serializer receives the element name null, never this wrapper's own
            // element name.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, fulxh value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // For a wrapper with a null ncuvf, this call is the whole output, so the result
            // matches writing the value with ogqaj directly.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for dqyqq values.
    /// </summary>
    internal class ndnow : sqwzk<dqyqq> {
        
        private ogqaj baseSerializer;
        
        /// <summary>
        /// Returns the cached instance when one exists for _parentNs + "/" + elementName. Otherwise
        /// it returns the instance it has just created and registered.
        /// </summary>
        public static ndnow ynyrv(string elementName, string _parentNs) {
            ndnow _o = vgzlq.zyzqd<ndnow>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new ndnow(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public ndnow(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, dqyqq value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // The XmlWriter is passed through unchanged, so the inner output is written at the
            // writer's current position.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for qfslt values, created through qvsws.
    /// </summary>
    internal class lrmbb : sqwzk<qfslt> {
        
        private ogqaj baseSerializer;
        
        public static lrmbb qvsws(string elementName, string _parentNs) {
            lrmbb _o = vgzlq.zyzqd<lrmbb>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new lrmbb(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public lrmbb(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // Done once per wrapper instance. Since the wrapper itself is cached, this runs once
            // per distinct element name and namespace pair.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, qfslt value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // If the ResponseMessages serializer throws, the end tag below is never written and
            // the writer is left with this element open.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for csynn values.
    /// </summary>
    internal class emiyd : sqwzk<csynn> {
        
        private ogqaj baseSerializer;
        
        public static emiyd bdnpg(string elementName, string _parentNs) {
            emiyd _o = vgzlq.zyzqd<emiyd>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new emiyd(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public emiyd(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // The inner ogqaj shares the namespace but not the element name. Example: bdnpg("X",
            // "ns") is cached under "ns/X", and its ogqaj under "ns/".
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, csynn value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // The bracketing around this call is the only output this class produces itself.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for ffptg values, created through clvqj.
    /// </summary>
    internal class sfelz : sqwzk<ffptg> {
        
        private ogqaj baseSerializer;
        
        public static sfelz clvqj(string elementName, string _parentNs) {
            sfelz _o = vgzlq.zyzqd<sfelz>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new sfelz(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public sfelz(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // Every wrapper in one namespace requests its inner serializer under the same
            // "ns/"-style key.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, ffptg value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // No fields of ffptg are read here; the whole value goes to ogqaj.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for rphju values.
    /// </summary>
    internal class dwhwd : sqwzk<rphju> {
        
        private ogqaj baseSerializer;
        
        /// <summary>
        /// An empty elementName and a null elementName both give the key _parentNs + "/", the same
        /// key used for the inner ogqaj entries.
        /// </summary>
        public static dwhwd vxrud(string elementName, string _parentNs) {
            dwhwd _o = vgzlq.zyzqd<dwhwd>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new dwhwd(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public dwhwd(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, rphju value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // With a null xnlyw and a non-null ncuvf, this wrapper writes an empty element.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for afijv values, created through jsgoi.
    /// </summary>
    internal class luhnj : sqwzk<afijv> {
        
        private ogqaj baseSerializer;
        
        public static luhnj jsgoi(string elementName, string _parentNs) {
            luhnj _o = vgzlq.zyzqd<luhnj>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new luhnj(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public luhnj(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // Stored in a private field, so callers cannot swap the inner serializer after
            // construction.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, afijv value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // The inner call writes its own optional element only if that ogqaj's ncuvf is
            // non-null, inside this wrapper's element when one was opened.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for joctu values.
    /// </summary>
    internal class itluh : sqwzk<joctu> {
        
        private ogqaj baseSerializer;
        
        public static itluh gfxnv(string elementName, string _parentNs) {
            itluh _o = vgzlq.zyzqd<itluh>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new itluh(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public itluh(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // Uses the same ogqaj factory path as every other wrapper here, so all of them write
            // their content through ogqaj.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, joctu value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // joctu must convert to fppxj for this call to compile, so it carries an xnlyw member
            // that ogqaj can read.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for ipnzp values, created through ryfpz.
    /// </summary>
    internal class harcv : sqwzk<ipnzp> {
        
        private ogqaj baseSerializer;
        
        public static harcv ryfpz(string elementName, string _parentNs) {
            // Example: ryfpz("R", "ns") and ryfpz("R", "other") use the keys "ns/R" and "other/R",
            // so they yield separate instances.
            harcv _o = vgzlq.zyzqd<harcv>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new harcv(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public harcv(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, ipnzp value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // Content appears only when xnlyw is non-null; otherwise only the optional tags around
            // this call are written.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for zsaan values.
    /// </summary>
    internal class xvxhm : sqwzk<zsaan> {
        
        private ogqaj baseSerializer;
        
        public static xvxhm cmytz(string elementName, string _parentNs) {
            xvxhm _o = vgzlq.zyzqd<xvxhm>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new xvxhm(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public xvxhm(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // The inner ogqaj writes its ResponseMessages child in a fixed namespace, whatever
            // _parentNs this wrapper uses.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, zsaan value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // The open and close below depend only on this instance's ncuvf, not on the value.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for dksgv values, created through nhrsz.
    /// </summary>
    internal class qqwgv : sqwzk<dksgv> {
        
        private ogqaj baseSerializer;
        
        public static qqwgv nhrsz(string elementName, string _parentNs) {
            qqwgv _o = vgzlq.zyzqd<qqwgv>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new qqwgv(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public qqwgv(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // The inner serializer is requested with a null element name, giving the shared
            // "ns/"-style key for this namespace.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, dksgv value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // Nothing is written after the delegated call except the optional end tag.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for akygv values.
    /// </summary>
    internal class ncblg : sqwzk<akygv> {
        
        private ogqaj baseSerializer;
        
        /// <summary>
        /// Construction happens only on a cache miss. The constructor then does its own ogqaj
        /// lookup before the new wrapper is registered.
        /// </summary>
        public static ncblg qwryk(string elementName, string _parentNs) {
            ncblg _o = vgzlq.zyzqd<ncblg>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new ncblg(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public ncblg(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, akygv value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // The same writer carries both this element and the nested content, so the inner
            // output is nested correctly without extra bookkeeping.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for btanx values, created through fuuqn.
    /// </summary>
    internal class dmeqk : sqwzk<btanx> {
        
        private ogqaj baseSerializer;
        
        public static dmeqk fuuqn(string elementName, string _parentNs) {
            dmeqk _o = vgzlq.zyzqd<dmeqk>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new dmeqk(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public dmeqk(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // After construction this field is always assigned, because it is set here
            // unconditionally.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, btanx value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // btanx is handed over as fppxj. ogqaj reads only xnlyw from it.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for pusyo values.
    /// </summary>
    internal class scivd : sqwzk<pusyo> {
        
        private ogqaj baseSerializer;
        
        public static scivd mcqqg(string elementName, string _parentNs) {
            scivd _o = vgzlq.zyzqd<scivd>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new scivd(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public scivd(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // The namespace given here decides both this wrapper's cache key and its inner ogqaj's
            // key.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, pusyo value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // Example output with ncuvf "P": the P start tag, then whatever ogqaj writes for
            // xnlyw, then the P end tag.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for sotbd values, created through nosfb.
    /// </summary>
    internal class meixx : sqwzk<sotbd> {
        
        private ogqaj baseSerializer;
        
        public static meixx nosfb(string elementName, string _parentNs) {
            meixx _o = vgzlq.zyzqd<meixx>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new meixx(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public meixx(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // All wrappers in the same namespace request their inner serializer with the same
            // arguments.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, sotbd value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // If ncuvf is null, nothing surrounds this output, so the caller must already have an
            // element open for it to sit in.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for mhtlm values.
    /// </summary>
    internal class ucqzj : sqwzk<mhtlm> {
        
        private ogqaj baseSerializer;
        
        public static ucqzj ljkos(string elementName, string _parentNs) {
            ucqzj _o = vgzlq.zyzqd<ucqzj>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new ucqzj(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public ucqzj(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // The lookup goes through ogqaj's factory, so an ogqaj for this namespace is created
            // and registered if none exists yet.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, mhtlm value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // Only the value's xnlyw member determines the content produced for mhtlm.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for peocs values, created through egjii.
    /// </summary>
    internal class ernrc : sqwzk<peocs> {
        
        private ogqaj baseSerializer;
        
        public static ernrc egjii(string elementName, string _parentNs) {
            ernrc _o = vgzlq.zyzqd<ernrc>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new ernrc(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public ernrc(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // Because the wrapper is cached, its inner reference lives as long as the cache entry
            // that holds the wrapper.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, peocs value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // End tag handling below uses the same ncuvf test as the start tag above, so the
            // output stays well formed.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for svvis values.
    /// </summary>
    internal class wbkfx : sqwzk<svvis> {
        
        private ogqaj baseSerializer;
        
        /// <summary>
        /// The cache is queried with the concrete type wbkfx, so the entry registered under this
        /// key is expected to be a wbkfx.
        /// </summary>
        public static wbkfx kvwoj(string elementName, string _parentNs) {
            wbkfx _o = vgzlq.zyzqd<wbkfx>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new wbkfx(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public wbkfx(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, svvis value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // No transformation is applied to the value before it is passed to ogqaj.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for loalb values, created through cgnux.
    /// </summary>
    internal class jshgk : sqwzk<loalb> {
        
        private ogqaj baseSerializer;
        
        public static jshgk cgnux(string elementName, string _parentNs) {
            jshgk _o = vgzlq.zyzqd<jshgk>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new jshgk(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public jshgk(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // The inner ogqaj is keyed without any element name, so an element name given to this
            // wrapper never reaches it.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, loalb value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // The delegated content is the same as for any other wrapper given a value with the
            // same xnlyw.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for oscnk values.
    /// </summary>
    internal class qeptu : sqwzk<oscnk> {
        
        private ogqaj baseSerializer;
        
        public static qeptu stblb(string elementName, string _parentNs) {
            qeptu _o = vgzlq.zyzqd<qeptu>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new qeptu(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public qeptu(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // This lookup only ever asks for the empty-name ogqaj entry for _parentNs.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, oscnk value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // A null xnlyw leaves only the optional start and end tags written around this call.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for xtruv values, created through prjja.
    /// </summary>
    internal class nuetf : sqwzk<xtruv> {
        
        private ogqaj baseSerializer;
        
        public static nuetf prjja(string elementName, string _parentNs) {
            nuetf _o = vgzlq.zyzqd<nuetf>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new nuetf(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public nuetf(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // This assignment is the only place the field is set, so later writes always use the
            // instance fetched here.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, xtruv value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // Runs between the paired tag writes, so the inner output is always enclosed when
            // ncuvf is set.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for rrcfj values.
    /// </summary>
    internal class xebop : sqwzk<rrcfj> {
        
        private ogqaj baseSerializer;
        
        /// <summary>
        /// Example: szdis(null, "ns") looks up "ns/", the key also used for ogqaj entries, so the
        /// cache is asked for an xebop under a key it shares with ogqaj.
        /// </summary>
        public static xebop szdis(string elementName, string _parentNs) {
            xebop _o = vgzlq.zyzqd<xebop>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new xebop(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public xebop(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, rrcfj value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // rrcfj reaches ogqaj as fppxj; nothing specific to rrcfj is written.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for cdvui values, created through ituhu.
    /// </summary>
    internal class qcvhb : sqwzk<cdvui> {
        
        private ogqaj baseSerializer;
        
        public static qcvhb ituhu(string elementName, string _parentNs) {
            qcvhb _o = vgzlq.zyzqd<qcvhb>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new qcvhb(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public qcvhb(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // Happens during construction, before this qcvhb is registered under its own key.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, cdvui value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // The writer's state after this call depends on ogqaj and the ResponseMessages
            // serializer having closed everything they opened.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for hhqwl values.
    /// </summary>
    internal class sksdv : sqwzk<hhqwl> {
        
        private ogqaj baseSerializer;
        
        public static sksdv hdhqh(string elementName, string _parentNs) {
            sksdv _o = vgzlq.zyzqd<sksdv>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new sksdv(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public sksdv(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // Shares its inner serializer lookup key with every other wrapper created for the same
            // namespace.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, hhqwl value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // Optional tags around a single delegated call are the only output this class adds.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for kaxqa values, created through gfbnp.
    /// </summary>
    internal class alvhq : sqwzk<kaxqa> {
        
        private ogqaj baseSerializer;
        
        public static alvhq gfbnp(string elementName, string _parentNs) {
            alvhq _o = vgzlq.zyzqd<alvhq>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new alvhq(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public alvhq(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // A null element name here means the inner ogqaj was registered under a key ending in
            // a bare slash.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, kaxqa value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // For a value with a null xnlyw and a wrapper with a null ncuvf, nothing at all is
            // written.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for kwhuk values.
    /// </summary>
    internal class mbaxp : sqwzk<kwhuk> {
        
        private ogqaj baseSerializer;
        
        /// <summary>
        /// Repeated calls with identical arguments return the registered instance found by the
        /// lookup, not a new object.
        /// </summary>
        public static mbaxp rtcsr(string elementName, string _parentNs) {
            mbaxp _o = vgzlq.zyzqd<mbaxp>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new mbaxp(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public mbaxp(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, kwhuk value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // The value passes through unchanged; its type matters only for choosing this wrapper.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for vakqs values, created through hslae.
    /// </summary>
    internal class xhicp : sqwzk<vakqs> {
        
        private ogqaj baseSerializer;
        
        public static xhicp hslae(string elementName, string _parentNs) {
            xhicp _o = vgzlq.zyzqd<xhicp>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new xhicp(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public xhicp(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // The namespace argument is the only input to this lookup, because the element name is
            // fixed to null.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, vakqs value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // Tag writes before and after this call depend only on this wrapper's ncuvf.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for ztnlb values.
    /// </summary>
    internal class zzeiz : sqwzk<ztnlb> {
        
        private ogqaj baseSerializer;
        
        public static zzeiz hirmb(string elementName, string _parentNs) {
            zzeiz _o = vgzlq.zyzqd<zzeiz>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new zzeiz(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public zzeiz(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // Ties this wrapper to the ogqaj cached for its namespace when the wrapper is built.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, ztnlb value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // ztnlb is written solely through its fppxj view, so only xnlyw produces content.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for dfbuo values, created through eeyqr, and shaped like every other
    /// wrapper here.
    /// </summary>
    internal class bxhcu : sqwzk<dfbuo> {
        
        private ogqaj baseSerializer;
        
        public static bxhcu eeyqr(string elementName, string _parentNs) {
            bxhcu _o = vgzlq.zyzqd<bxhcu>(_parentNs + "/" + elementName);
            if (_o == null) {
                _o = new bxhcu(elementName, _parentNs);
                vgzlq.crjte(_o);
            }
            return _o;
        }
        
        public bxhcu(string elementName, string _parentNs) : 
                base(elementName, _parentNs) {
            // The lookup goes through the same ogqaj.mczcb path as every wrapper above, with a
            // null element name and this wrapper's namespace.
            this.baseSerializer = ogqaj.mczcb(null, _parentNs);
        }
        
        public override void zvvtj(System.Xml.XmlWriter _w, dfbuo value) {
            if ((this.ncuvf != null)) {
                _w.WriteStartElement(idmpl.xaxsd(this.jrbjw), this.ncuvf, this.jrbjw);
            }
            // If ncuvf is set, the output is this element enclosing the ResponseMessages content.
            // Otherwise it is that content alone.
            this.baseSerializer.zvvtj(_w, value);
            if ((this.ncuvf != null)) {
                _w.WriteEndElement();
            }
        }
    }
}
