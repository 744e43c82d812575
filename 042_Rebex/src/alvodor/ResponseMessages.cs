/*
 * Writes response objects to an XmlWriter through a set of serializer classes that all follow one
 * pattern. Each class is obtained through a static factory that looks it up in the cilai registry
 * under ns + "/" + name, and builds and registers a new instance only on a miss. The qqwll class
 * writes the shared part of a response: an optional enclosing element, then the pbygl content as
 * ResponseMessages. Every other class holds a qqwll fetched with a null name for its namespace and
 * delegates to it. Each jsriw opens its own element before delegating and closes it afterwards
 * under the same null test on uhbjz, so elements nest strictly; lsfxe also writes Members and
 * Owners lists of IdentityDetails before closing.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
namespace alvodor {
    /// <summary>
    /// Serializes the part of a response shared by all the wrapper classes below: an optional
    /// enclosing element, then the pbygl content as a ResponseMessages element when pbygl is set.
    /// Every wrapper in this file delegates to an instance of this class obtained with a null name.
    /// </summary>
    internal class qqwll : nchqh<vozpt> {

        /// <summary>
        /// Serializer for the pbygl content. It is fetched anew on every write in jsriw rather than
        /// in the constructor, so the field only holds the most recently fetched instance.
        /// </summary>
        private njyhp messagesSerializer;

        /// <summary>
        /// Returns the registered instance for the key ns + "/" + name, creating one on a miss.
        /// With a null name the key is ns followed by "/", because C# string concatenation treats
        /// null as an empty string; for ns "N" that gives "N/", the key every wrapper constructor
        /// below uses.
        /// </summary>
        public static qqwll jezwi(string name, string ns) {
            qqwll serializer = cilai.uohqr<qqwll>(ns + "/" + name);
            // The instance is built and registered only when the lookup returned null, so an
            // existing registry entry is never replaced here.
            if (serializer == null) {
                serializer = new qqwll(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Passes name and ns straight to the base class and sets up nothing else, since the nested
        /// ResponseMessages serializer is fetched at write time.
        /// </summary>
        public qqwll(string name, string ns) : 
                base(name, ns) {
        }

        /// <summary>
        /// Writes value with the caller's writer. value must not be null, because its pbygl member
        /// is read unconditionally. The enclosing element uses uhbjz as local name, tjnea as
        /// namespace URI and whatever prefix ugqqb.kaynr returns for tjnea.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, vozpt value) {
            // The start and end tags are guarded by the same test on uhbjz, which nothing in this
            // method changes, so they stay balanced. With uhbjz null, the content goes directly
            // into whatever element the caller has open.
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // When pbygl is null, no ResponseMessages element is emitted at all, not even an empty
            // one.
            if ((value.pbygl != null)) {
                // Fetches the serializer registered for ResponseMessages in the messages schema
                // namespace; its own factory creates it on first use.
                this.messagesSerializer = njyhp.etzhm("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.messagesSerializer.jsriw(writer, value.pbygl);
            }
            // Closes the element opened above. It must come after the nested content so that
            // ResponseMessages ends up inside it.
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for akyai values that adds its own optional enclosing element around the output
    /// of the shared qqwll. Passing value straight to qqwll.jsriw requires akyai to convert
    /// implicitly to vozpt, and that shared part is the only content written here.
    /// </summary>
    internal class vxskz : nchqh<akyai> {

        /// <summary>
        /// Shared inner serializer, set once in the constructor and reused for every write.
        /// </summary>
        private qqwll responseSerializer;

        /// <summary>
        /// Same lookup-or-create pattern as qqwll.jezwi, keyed by ns + "/" + name; for name "R" and
        /// ns "N" the key is "N/R".
        /// </summary>
        public static vxskz txejd(string name, string ns) {
            vxskz serializer = cilai.uohqr<vxskz>(ns + "/" + name);
            if (serializer == null) {
                serializer = new vxskz(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public vxskz(string name, string ns) : 
                base(name, ns) {
            // Building a wrapper also makes sure a qqwll for the same namespace exists.
            // jezwi(null, ns) returns whatever the registry holds under "N/" for ns "N", or
            // creates and registers one there.
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// Output nests as follows: this wrapper's element if uhbjz is set, then everything qqwll
        /// writes (its own optional element and ResponseMessages), then this wrapper's end tag.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, akyai value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // value is handed over unchanged. A null value fails inside qqwll.jsriw only after
            // this wrapper's start tag has been written, leaving the writer with an open element.
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for gkdms built on the same plan as vxskz: its own optional element around the
    /// shared qqwll output, with nothing gkdms-specific written.
    /// </summary>
    internal class mqvxu : nchqh<gkdms> {

        private qqwll responseSerializer;

        /// <summary>
        /// Looks up ns + "/" + name first. A new mqvxu is constructed, and with it a qqwll fetched,
        /// only when the registry has no entry for that key.
        /// </summary>
        public static mqvxu nweyf(string name, string ns) {
            mqvxu serializer = cilai.uohqr<mqvxu>(ns + "/" + name);
            if (serializer == null) {
                serializer = new mqvxu(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public mqvxu(string name, string ns) : 
                base(name, ns) {
            // Links to the namespace-wide qqwll, which jezwi registers under ns + "/" if no
            // earlier call has put an entry there.
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, gkdms value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes srvwn values by wrapping the shared response content from qqwll. srvwn has to convert
    /// implicitly to vozpt, since the value is passed as is to qqwll.jsriw.
    /// </summary>
    internal class muiof : nchqh<srvwn> {

        private qqwll responseSerializer;

        public static muiof jmahf(string name, string ns) {
            muiof serializer = cilai.uohqr<muiof>(ns + "/" + name);
            if (serializer == null) {
                serializer = new muiof(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public muiof(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, srvwn value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // Everything qqwll emits, including its ResponseMessages element, ends up inside this
            // class's element when uhbjz is non-null, because the end tag is written only after
            // this call returns.
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for qfxtg that adds no fields of its own; inside its optional element only the
    /// content qqwll writes for the shared part appears.
    /// </summary>
    internal class cdmym : nchqh<qfxtg> {

        private qqwll responseSerializer;

        /// <summary>
        /// Factory returning the registry entry for ns + "/" + name; it constructs and registers a
        /// cdmym only on a miss.
        /// </summary>
        public static cdmym lhxfu(string name, string ns) {
            cdmym serializer = cilai.uohqr<cdmym>(ns + "/" + name);
            if (serializer == null) {
                serializer = new cdmym(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public cdmym(string name, string ns) : 
                base(name, ns) {
            // The name passed on is null, so the inner serializer comes from the bare namespace
            // key ns + "/", not from a key built with this class's own name.
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, qfxtg value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper for qxtwj following the same three steps as the classes above: open its element if
    /// uhbjz is set, delegate to qqwll, close under the same test.
    /// </summary>
    internal class uiwmw : nchqh<qxtwj> {

        private qqwll responseSerializer;

        public static uiwmw qtefz(string name, string ns) {
            uiwmw serializer = cilai.uohqr<uiwmw>(ns + "/" + name);
            if (serializer == null) {
                serializer = new uiwmw(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public uiwmw(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// A null value is not checked here. qqwll.jsriw reads value.pbygl, so it needs a non-null
        /// argument.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, qxtwj value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for rkkfk that contributes nothing beyond the optional wrapper element. Its XML
    /// differs from the other wrappers only through what uhbjz and tjnea hold.
    /// </summary>
    internal class ixvzp : nchqh<rkkfk> {

        private qqwll responseSerializer;

        /// <summary>
        /// Factory keyed by ns + "/" + name. The instance is registered only after its constructor
        /// returns, so a constructor that throws leaves nothing registered.
        /// </summary>
        public static ixvzp umjrg(string name, string ns) {
            ixvzp serializer = cilai.uohqr<ixvzp>(ns + "/" + name);
            if (serializer == null) {
                serializer = new ixvzp(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public ixvzp(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, rkkfk value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for rnams that writes the shared response content inside an element named by
    /// uhbjz, or with no element of its own when uhbjz is null.
    /// </summary>
    internal class syxye : nchqh<rnams> {

        private qqwll responseSerializer;

        public static syxye sxeut(string name, string ns) {
            syxye serializer = cilai.uohqr<syxye>(ns + "/" + name);
            if (serializer == null) {
                serializer = new syxye(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public syxye(string name, string ns) : 
                base(name, ns) {
            // responseSerializer is assigned only here and never reassigned, so every write of
            // this instance uses the same inner qqwll.
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, rnams value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for dufjp values; all content beyond its optional start and end tags
    /// comes from the shared qqwll.
    /// </summary>
    internal class pzzya : nchqh<dufjp> {

        private qqwll responseSerializer;

        public static pzzya yvqjl(string name, string ns) {
            pzzya serializer = cilai.uohqr<pzzya>(ns + "/" + name);
            if (serializer == null) {
                serializer = new pzzya(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public pzzya(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// The wrapper element's prefix comes from ugqqb.kaynr applied to tjnea, so it is whatever
        /// that helper returns for the namespace.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, dufjp value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for xwavo, structured like the other wrappers: held in the registry, holding the
    /// namespace's qqwll, and writing only its optional element around the delegated output.
    /// </summary>
    internal class pwpoh : nchqh<xwavo> {

        private qqwll responseSerializer;

        /// <summary>
        /// For name "R" and ns "N" this looks up "N/R". On a hit, neither a new pwpoh nor a new
        /// inner qqwll is created.
        /// </summary>
        public static pwpoh uhitn(string name, string ns) {
            pwpoh serializer = cilai.uohqr<pwpoh>(ns + "/" + name);
            if (serializer == null) {
                serializer = new pwpoh(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public pwpoh(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, xwavo value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes uikuw values through the shared qqwll, adding its own element around them only when
    /// uhbjz is set.
    /// </summary>
    internal class fsbni : nchqh<uikuw> {

        private qqwll responseSerializer;

        public static fsbni qtxrl(string name, string ns) {
            fsbni serializer = cilai.uohqr<fsbni>(ns + "/" + name);
            if (serializer == null) {
                serializer = new fsbni(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public fsbni(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, uikuw value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // If value.pbygl is null and neither this class nor the inner qqwll has an element
            // configured, this call writes nothing at all.
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for ugosm whose constructor fetches the namespace's qqwll at once. Even an
    /// instance that never writes therefore causes a qqwll for ns to be registered if none was.
    /// </summary>
    internal class qsruu : nchqh<ugosm> {

        private qqwll responseSerializer;

        public static qsruu zicem(string name, string ns) {
            qsruu serializer = cilai.uohqr<qsruu>(ns + "/" + name);
            if (serializer == null) {
                serializer = new qsruu(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public qsruu(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, ugosm value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // The inner write runs between the two uhbjz checks, so the nesting stays correct
            // whether or not the inner qqwll opens an element of its own.
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper for mmjwm values that adds an optional element of its own around the common response
    /// output.
    /// </summary>
    internal class dhevw : nchqh<mmjwm> {

        private qqwll responseSerializer;

        public static dhevw biqww(string name, string ns) {
            dhevw serializer = cilai.uohqr<dhevw>(ns + "/" + name);
            if (serializer == null) {
                serializer = new dhevw(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public dhevw(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// Tag balance relies on uhbjz having the same value at both checks. The delegated call
        /// only reads the fields of the qqwll instance, so it does not touch this object's uhbjz.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, mmjwm value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for aitgf whose content is the shared part from qqwll, framed by this class's
    /// optional element.
    /// </summary>
    internal class htrzt : nchqh<aitgf> {

        private qqwll responseSerializer;

        /// <summary>
        /// Reaches the constructor only on a registry miss; on a hit, the object returned is
        /// whatever the registry held for that key.
        /// </summary>
        public static htrzt mvguo(string name, string ns) {
            htrzt serializer = cilai.uohqr<htrzt>(ns + "/" + name);
            if (serializer == null) {
                serializer = new htrzt(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public htrzt(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, aitgf value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for quklk with no type-specific output; uhbjz and tjnea decide how its
    /// XML differs from that of its siblings.
    /// </summary>
    internal class qdbjx : nchqh<quklk> {

        private qqwll responseSerializer;

        public static qdbjx htpsu(string name, string ns) {
            qdbjx serializer = cilai.uohqr<qdbjx>(ns + "/" + name);
            if (serializer == null) {
                serializer = new qdbjx(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public qdbjx(string name, string ns) : 
                base(name, ns) {
            // A null name gives the key "N/" for ns "N", the same key every other wrapper in this
            // file uses for that namespace's qqwll.
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, quklk value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for wraso that frames the qqwll output with its own optional element.
    /// </summary>
    internal class gwybq : nchqh<wraso> {

        private qqwll responseSerializer;

        public static gwybq asiqf(string name, string ns) {
            gwybq serializer = cilai.uohqr<gwybq>(ns + "/" + name);
            if (serializer == null) {
                serializer = new gwybq(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public gwybq(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// Writes the start tag, the delegated content and the end tag in that order. Any exception
        /// from the inner write leaves the start tag open on the writer.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, wraso value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for ndqhe values. Apart from the optional wrapper element, the output is exactly
    /// what qqwll writes for the shared fields.
    /// </summary>
    internal class ebmte : nchqh<ndqhe> {

        private qqwll responseSerializer;

        /// <summary>
        /// Same lookup-or-create factory as the siblings, keyed by ns + "/" + name.
        /// </summary>
        public static ebmte nvjea(string name, string ns) {
            ebmte serializer = cilai.uohqr<ebmte>(ns + "/" + name);
            if (serializer == null) {
                serializer = new ebmte(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public ebmte(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, ndqhe value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper for rnswa that delegates all content to the namespace's shared qqwll.
    /// </summary>
    internal class fuwdt : nchqh<rnswa> {

        private qqwll responseSerializer;

        public static fuwdt jkcyu(string name, string ns) {
            fuwdt serializer = cilai.uohqr<fuwdt>(ns + "/" + name);
            if (serializer == null) {
                serializer = new fuwdt(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public fuwdt(string name, string ns) : 
                base(name, ns) {
            // Set once at construction. This inner serializer is never fetched again during
            // writes, unlike the nested serializers that qqwll and lsfxe fetch on every call.
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, rnswa value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for azvff built like its siblings, adding only an optional element around the
    /// shared response content.
    /// </summary>
    internal class tramm : nchqh<azvff> {

        private qqwll responseSerializer;

        public static tramm wwxgt(string name, string ns) {
            tramm serializer = cilai.uohqr<tramm>(ns + "/" + name);
            if (serializer == null) {
                serializer = new tramm(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public tramm(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// azvff is passed to qqwll.jsriw as a vozpt, so only what that method reads through vozpt,
        /// namely pbygl, reaches the output.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, azvff value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for zqeet; the XML it produces is the shared qqwll output, optionally wrapped in
    /// its own element.
    /// </summary>
    internal class cxugy : nchqh<zqeet> {

        private qqwll responseSerializer;

        /// <summary>
        /// With ns "N" and name "R" the lookup key is "N/R"; the name is appended after a single
        /// slash without any escaping.
        /// </summary>
        public static cxugy iyveb(string name, string ns) {
            cxugy serializer = cilai.uohqr<cxugy>(ns + "/" + name);
            if (serializer == null) {
                serializer = new cxugy(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public cxugy(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, zqeet value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for zjwvd that writes nothing of its own apart from the optional
    /// enclosing element.
    /// </summary>
    internal class whaxr : nchqh<zjwvd> {

        private qqwll responseSerializer;

        public static whaxr fclgi(string name, string ns) {
            whaxr serializer = cilai.uohqr<whaxr>(ns + "/" + name);
            if (serializer == null) {
                serializer = new whaxr(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public whaxr(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// The enclosing element is opened in tjnea with the prefix ugqqb.kaynr picks, so its
        /// prefix can differ from the literal m that lsfxe uses for its list elements.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, zjwvd value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for wtezc that frames the shared response output in an optional element named by
    /// uhbjz.
    /// </summary>
    internal class hycwr : nchqh<wtezc> {

        private qqwll responseSerializer;

        public static hycwr ttojr(string name, string ns) {
            hycwr serializer = cilai.uohqr<hycwr>(ns + "/" + name);
            if (serializer == null) {
                serializer = new hycwr(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public hycwr(string name, string ns) : 
                base(name, ns) {
            // Fetches the inner serializer before any write, so jsriw can use responseSerializer
            // without a null check.
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, wtezc value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for qwgld values; the content inside its optional element comes entirely from
    /// qqwll.
    /// </summary>
    internal class iccfo : nchqh<qwgld> {

        private qqwll responseSerializer;

        public static iccfo wyeiz(string name, string ns) {
            iccfo serializer = cilai.uohqr<iccfo>(ns + "/" + name);
            if (serializer == null) {
                serializer = new iccfo(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public iccfo(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// A non-null pbygl yields a ResponseMessages element in the messages schema namespace
        /// inside this wrapper. A null pbygl leaves only the enclosing elements that are
        /// configured.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, qwgld value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper for aswjb that delegates its whole body to the shared qqwll.
    /// </summary>
    internal class vyuep : nchqh<aswjb> {

        private qqwll responseSerializer;

        /// <summary>
        /// Looks up ns + "/" + name and falls back to constructing and registering a vyuep only
        /// when the lookup returns null.
        /// </summary>
        public static vyuep pmdst(string name, string ns) {
            vyuep serializer = cilai.uohqr<vyuep>(ns + "/" + name);
            if (serializer == null) {
                serializer = new vyuep(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public vyuep(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, aswjb value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for hnmwr that adds only its optional element to the shared response content.
    /// </summary>
    internal class kzogq : nchqh<hnmwr> {

        private qqwll responseSerializer;

        public static kzogq bdvvj(string name, string ns) {
            kzogq serializer = cilai.uohqr<kzogq>(ns + "/" + name);
            if (serializer == null) {
                serializer = new kzogq(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public kzogq(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// The same uhbjz test opens and closes the element, so a null uhbjz makes this a plain
        /// pass-through to qqwll.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, hnmwr value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for scrif whose structure and output match the other wrappers, differing only in
    /// the value type and in uhbjz and tjnea.
    /// </summary>
    internal class pjfiy : nchqh<scrif> {

        private qqwll responseSerializer;

        public static pjfiy ioghw(string name, string ns) {
            pjfiy serializer = cilai.uohqr<pjfiy>(ns + "/" + name);
            if (serializer == null) {
                serializer = new pjfiy(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public pjfiy(string name, string ns) : 
                base(name, ns) {
            // Uses the namespace-level qqwll rather than one keyed with this class's name, because
            // the name argument here is null.
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, scrif value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for ldhav around the common qqwll output.
    /// </summary>
    internal class wcgha : nchqh<ldhav> {

        private qqwll responseSerializer;

        public static wcgha fudbg(string name, string ns) {
            wcgha serializer = cilai.uohqr<wcgha>(ns + "/" + name);
            if (serializer == null) {
                serializer = new wcgha(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public wcgha(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// value must be non-null and convertible to vozpt, since it flows unchanged into
        /// qqwll.jsriw, which reads its pbygl member.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, ldhav value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for xrwts that writes the shared response part inside its own optional element.
    /// </summary>
    internal class aqhif : nchqh<xrwts> {

        private qqwll responseSerializer;

        /// <summary>
        /// Factory for aqhif; only a null result from the registry leads to construction and
        /// registration.
        /// </summary>
        public static aqhif watsr(string name, string ns) {
            aqhif serializer = cilai.uohqr<aqhif>(ns + "/" + name);
            if (serializer == null) {
                serializer = new aqhif(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public aqhif(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, xrwts value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for sxzbx with no fields of its own to write.
    /// </summary>
    internal class ubwud : nchqh<sxzbx> {

        private qqwll responseSerializer;

        public static ubwud nyski(string name, string ns) {
            ubwud serializer = cilai.uohqr<ubwud>(ns + "/" + name);
            if (serializer == null) {
                serializer = new ubwud(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public ubwud(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// The wrapper's end tag is written after the inner serializer returns, so the
        /// ResponseMessages content stays nested inside it.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, sxzbx value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper for maqfl that delegates all content to the namespace's qqwll.
    /// </summary>
    internal class seudr : nchqh<maqfl> {

        private qqwll responseSerializer;

        public static seudr vpuaw(string name, string ns) {
            seudr serializer = cilai.uohqr<seudr>(ns + "/" + name);
            if (serializer == null) {
                serializer = new seudr(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public seudr(string name, string ns) : 
                base(name, ns) {
            // The qqwll is fetched with the same ns this wrapper was built with, so both share the
            // namespace that determines the key "N/".
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, maqfl value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for iygyr that frames the shared response output in an optional element.
    /// </summary>
    internal class fvqxu : nchqh<iygyr> {

        private qqwll responseSerializer;

        /// <summary>
        /// For ns "N" and name "R" the key is "N/R"; a registry hit returns that entry without
        /// running the constructor.
        /// </summary>
        public static fvqxu ldvgd(string name, string ns) {
            fvqxu serializer = cilai.uohqr<fvqxu>(ns + "/" + name);
            if (serializer == null) {
                serializer = new fvqxu(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public fvqxu(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, iygyr value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for vkxgm that emits its own element only when uhbjz is non-null.
    /// </summary>
    internal class yirdz : nchqh<vkxgm> {

        private qqwll responseSerializer;

        public static yirdz dcuxd(string name, string ns) {
            yirdz serializer = cilai.uohqr<yirdz>(ns + "/" + name);
            if (serializer == null) {
                serializer = new yirdz(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public yirdz(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// Three steps in fixed order: the optional start tag, the delegated shared content, then
        /// the optional end tag under the same uhbjz test.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, vkxgm value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper serializer for rnzrg that writes only the shared response content.
    /// </summary>
    internal class ftard : nchqh<rnzrg> {

        private qqwll responseSerializer;

        public static ftard qhyic(string name, string ns) {
            ftard serializer = cilai.uohqr<ftard>(ns + "/" + name);
            if (serializer == null) {
                serializer = new ftard(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public ftard(string name, string ns) : 
                base(name, ns) {
            // Assigned once here and never changed; all writes go through this one inner instance.
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, rnzrg value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for dbcqw values, built and used like the other wrappers.
    /// </summary>
    internal class hvaba : nchqh<dbcqw> {

        private qqwll responseSerializer;

        public static hvaba jsnmh(string name, string ns) {
            hvaba serializer = cilai.uohqr<hvaba>(ns + "/" + name);
            if (serializer == null) {
                serializer = new hvaba(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public hvaba(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// A null uhbjz writes no element here, and the output then depends entirely on what the
        /// inner qqwll writes.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, dbcqw value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for vwyks that frames the qqwll output with an optional element.
    /// </summary>
    internal class norlo : nchqh<vwyks> {

        private qqwll responseSerializer;

        /// <summary>
        /// Lookup-or-create factory keyed by ns + "/" + name; the constructor and registration run
        /// only on a miss.
        /// </summary>
        public static norlo ajsuz(string name, string ns) {
            norlo serializer = cilai.uohqr<norlo>(ns + "/" + name);
            if (serializer == null) {
                serializer = new norlo(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public norlo(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, vwyks value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wrapper for uxobj that delegates everything inside its optional element to qqwll.
    /// </summary>
    internal class dnlmp : nchqh<uxobj> {

        private qqwll responseSerializer;

        public static dnlmp lqbkg(string name, string ns) {
            dnlmp serializer = cilai.uohqr<dnlmp>(ns + "/" + name);
            if (serializer == null) {
                serializer = new dnlmp(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public dnlmp(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// uxobj is passed unchanged to qqwll.jsriw, so it must be non-null and implicitly
        /// convertible to vozpt.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, uxobj value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for rdpwp following the plain wrapper pattern that lsfxe below extends with extra
    /// lists.
    /// </summary>
    internal class jsksz : nchqh<rdpwp> {

        private qqwll responseSerializer;

        public static jsksz eeyrm(string name, string ns) {
            jsksz serializer = cilai.uohqr<jsksz>(ns + "/" + name);
            if (serializer == null) {
                serializer = new jsksz(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public jsksz(string name, string ns) : 
                base(name, ns) {
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// Opens the optional element, lets qqwll write the shared content, then closes under the
        /// same test so the tags stay paired.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, rdpwp value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializer for qkrxt. After the shared qqwll content it writes two optional lists, Members
    /// and Owners, each a messages-namespace element with prefix m holding one IdentityDetails
    /// element per entry.
    /// </summary>
    internal class lsfxe : nchqh<qkrxt> {

        private qqwll responseSerializer;

        /// <summary>
        /// Holds the IdentityDetails serializer. It is reassigned from the registry on every loop
        /// pass, so it only holds the last instance fetched.
        /// </summary>
        private ftvxv identitySerializer;

        public static lsfxe ursrv(string name, string ns) {
            lsfxe serializer = cilai.uohqr<lsfxe>(ns + "/" + name);
            if (serializer == null) {
                serializer = new lsfxe(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public lsfxe(string name, string ns) : 
                base(name, ns) {
            // Only the shared inner serializer is set here; identitySerializer stays null until
            // the first list entry is written.
            this.responseSerializer = qqwll.jezwi(null, ns);
        }

        /// <summary>
        /// The statement order fixes the child order in the output: shared response content, then
        /// Members, then Owners, then the closing tag of the optional wrapper.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, qkrxt value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseSerializer.jsriw(writer, value);
            // A null ikspx omits Members entirely, while an empty but non-null collection still
            // produces an empty Members element.
            if ((value.ikspx != null)) {
                // Uses the literal prefix m rather than the prefix ugqqb.kaynr computes, so this
                // tag's prefix does not depend on that helper.
                writer.WriteStartElement("m", "Members", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (bzidi member in value.ikspx) {
                    // Each entry is written as IdentityDetails in the types schema namespace, so
                    // the children sit in a different namespace from the Members element that
                    // holds them.
                    this.identitySerializer = ftvxv.rsxxw("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.identitySerializer.jsriw(writer, member);
                }
                // Closes Members after the last entry. It sits inside the null check so that it
                // pairs only with the start tag written just above.
                writer.WriteEndElement();
            }
            // Owners follows the same rules as Members: skipped when ztpso is null, empty element
            // when the collection is empty, one IdentityDetails child per entry in enumeration
            // order.
            if ((value.ztpso != null)) {
                writer.WriteStartElement("m", "Owners", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (bzidi owner in value.ztpso) {
                    this.identitySerializer = ftvxv.rsxxw("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.identitySerializer.jsriw(writer, owner);
                }
                writer.WriteEndElement();
            }
            // Closing the wrapper last keeps Members and Owners inside it; moving this earlier
            // would place the lists outside the wrapper or unbalance the writer.
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
