/*
 * Writes XML for a set of value types through serializers derived from ymwft, each built once per
 * key and then reused. sgxli does the real work: it optionally opens an element, then, when the
 * value's nkoyw is set, writes it through a ccuoo serializer bound to a fixed ResponseMessages
 * element and namespace. Every other class is a thin wrapper for one value type. Its factory
 * returns a cached instance from kelvn keyed by namespace and element name, and its constructor
 * fetches a shared sgxli for the same namespace. Its write method optionally opens its own element
 * and hands the value to that sgxli, so data flows from wrapper to sgxli to ccuoo.
 */
using System.Xml;
using System.Xml.Serialization;

namespace pndmn
{
    /// <summary>
    /// Base writer for hmgfj values; each wrapper class below holds a reference to one sgxli per
    /// namespace and delegates all content writing to it.
    /// </summary>
    internal class sgxli : ymwft<hmgfj>
    {
        /// <summary>
        /// Assigned anew on each write that finds nkoyw set and otherwise left untouched; it is
        /// read only within that same write call.
        /// </summary>
        private ccuoo responseMessagesSerializer;
        /// <summary>
        /// Returns the instance registered in kelvn under namespaceUri + "/" + elementName,
        /// building and registering one on a miss, so callers passing the same pair get the same
        /// object. Example: "urn:a" and "Res" give key "urn:a/Res"; a null elementName gives
        /// "urn:a/" because C# string concatenation treats null as empty, which is also the key an
        /// empty name would produce.
        /// </summary>
        public static sgxli zgqin(string elementName, string namespaceUri)
        {
            sgxli o = kelvn.aocue<sgxli>(namespaceUri + "/" + elementName);
            // A null lookup result means nothing is registered under this key yet, so a new
            // serializer is built.
            if (o == null)
            {
                o = new sgxli(elementName, namespaceUri);
                // Registering the new object is what lets the next call with the same key hit the
                // cache instead of constructing another serializer.
                kelvn.oxhkp(o);
            }

            return o;
        }

        /// <summary>
        /// Hands both names straight to ymwft; sgxli keeps no other construction-time state, and
        /// its ccuoo field stays null until a write needs it.
        /// </summary>
        public sgxli(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
        }

        /// <summary>
        /// Writes the value as an optional wrapper element around its nkoyw content. With iejdl
        /// null, nothing is opened and the content lands directly inside whatever element the
        /// writer currently has open.
        /// </summary>
        public override void ucmdp(XmlWriter writer, hmgfj value)
        {
            if (iejdl != null)
            {
                // The prefix comes from cvjkz.wwnjj applied to rrfkv, so every element written in
                // one namespace gets whatever prefix that method maps the namespace to.
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // A null nkoyw writes no ResponseMessages content, leaving either an empty wrapper
            // element or no output at all when iejdl is also null.
            if (value.nkoyw != null)
            {
                // The name and namespace here are fixed strings, not this instance's values, so
                // nkoyw is written under the same element and namespace whichever namespace this
                // sgxli was created for.
                responseMessagesSerializer = ccuoo.tzsqw("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                responseMessagesSerializer.ucmdp(writer, value.nkoyw);
            }

            // Tested against the same iejdl as the opening step, so every start element gets
            // exactly one matching end; closing with nothing opened here would end the caller's
            // element or make XmlWriter fail.
            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for okonj values; it owns no content logic and passes each value to the sgxli shared
    /// within its namespace.
    /// </summary>
    internal class pfjgq : ymwft<okonj>
    {
        /// <summary>
        /// Fetched once in the constructor and reused for every write; every wrapper built for the
        /// same namespace receives the same instance.
        /// </summary>
        private sgxli baseSerializer;
        /// <summary>
        /// Same cache-or-create pattern as sgxli.zgqin, keyed by namespaceUri + "/" + elementName,
        /// but typed to pfjgq so the lookup returns this class.
        /// </summary>
        public static pfjgq axarj(string elementName, string namespaceUri)
        {
            pfjgq o = kelvn.aocue<pfjgq>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new pfjgq(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public pfjgq(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // A null element name makes the key namespaceUri + "/", for example "urn:a/" for
            // "urn:a", so all wrappers in one namespace reuse a single sgxli rather than each
            // building its own.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        /// <summary>
        /// Opens this wrapper's element when iejdl is set, lets sgxli write the content, then
        /// closes the element under the same test so start and end stay paired.
        /// </summary>
        public override void ucmdp(XmlWriter writer, okonj value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // value is an okonj passed where hmgfj is expected, so okonj must be usable as hmgfj;
            // the nkoyw it carries is what sgxli writes.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for krlth values, built the same way as pfjgq: its own optional element around
    /// content written by the namespace's shared sgxli.
    /// </summary>
    internal class gcnkk : ymwft<krlth>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Cached lookup by namespace and element name; on a miss it constructs a gcnkk and
        /// registers it so later calls return that instance.
        /// </summary>
        public static gcnkk fxvwr(string elementName, string namespaceUri)
        {
            gcnkk o = kelvn.aocue<gcnkk>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new gcnkk(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public gcnkk(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // The inner sgxli is looked up with a null name, so its key ends in "/" and it is the
            // instance every wrapper in this namespace shares.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, krlth value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // The krlth value reaches sgxli as an hmgfj, so only the content sgxli knows how to
            // write, its nkoyw, appears in the output.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for kgmdq values; apart from the value type it behaves exactly like the other
    /// wrappers in this namespace group.
    /// </summary>
    internal class gsike : ymwft<kgmdq>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Returns the registered gsike for namespaceUri + "/" + elementName, or builds and
        /// registers one; a null namespace gives a key like "/Name".
        /// </summary>
        public static gsike cadfc(string elementName, string namespaceUri)
        {
            gsike o = kelvn.aocue<gsike>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new gsike(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public gsike(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Shares the sgxli stored under namespaceUri + "/" with every other wrapper created
            // for the same namespace.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, kgmdq value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Content writing is delegated entirely to sgxli, so any change to how
            // ResponseMessages is written affects this type and every sibling wrapper.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for grjch values that adds an optional element of its own around the shared sgxli
    /// output.
    /// </summary>
    internal class muvzp : ymwft<grjch>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// First call for a key builds and registers a muvzp; later calls with the same namespace
        /// and name return that same object.
        /// </summary>
        public static muvzp vvibp(string elementName, string namespaceUri)
        {
            muvzp o = kelvn.aocue<muvzp>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new muvzp(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public muvzp(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Resolved at construction, so the shared sgxli exists before the first write and is
            // not looked up again afterwards.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, grjch value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Runs between the start and end element calls, so sgxli's ResponseMessages content
            // nests inside this wrapper's element when one is opened.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for omytr values following the same optional element then delegate then close
    /// sequence as the classes above.
    /// </summary>
    internal class jffet : ymwft<omytr>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Looks up jffet under namespaceUri + "/" + elementName; the same name in two namespaces
        /// yields two separate cached instances.
        /// </summary>
        public static jffet yzxms(string elementName, string namespaceUri)
        {
            jffet o = kelvn.aocue<jffet>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new jffet(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public jffet(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Null element name means the key depends only on the namespace, so this is the shared
            // per-namespace sgxli.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, omytr value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // The omytr value is used as an hmgfj by the shared writer, which writes its nkoyw
            // when that is set.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for zbdqs values; its only difference from its siblings is the value type it
    /// accepts.
    /// </summary>
    internal class gqqem : ymwft<zbdqs>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Cache-or-create for gqqem keyed by namespace and element name; the new instance is
        /// registered before being returned.
        /// </summary>
        public static gqqem krcot(string elementName, string namespaceUri)
        {
            gqqem o = kelvn.aocue<gqqem>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new gqqem(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public gqqem(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Every gqqem in a namespace shares the sgxli stored under that namespace's
            // "/"-suffixed key.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, zbdqs value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // If the zbdqs value has no nkoyw set, nothing is written here and any opened element
            // is left empty.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for ssmvf values; it writes through the per-namespace sgxli between its own optional
    /// start and end element calls.
    /// </summary>
    internal class nobxl : ymwft<ssmvf>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Returns the cached nobxl for the combined key, building and registering one only when
        /// the lookup comes back null.
        /// </summary>
        public static nobxl mncug(string elementName, string namespaceUri)
        {
            nobxl o = kelvn.aocue<nobxl>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new nobxl(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public nobxl(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Fetches the namespace's shared sgxli once, at construction, rather than on each
            // write.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, ssmvf value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // The ssmvf value must be usable as hmgfj, since it is handed to sgxli.ucmdp
            // unchanged.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for cjhnk values, built like the others: a cached instance per namespace and element
    /// name over a shared sgxli.
    /// </summary>
    internal class mdvkd : ymwft<cjhnk>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// On a cache miss a new mdvkd is built and registered, so repeated calls with "urn:a" and
        /// "X" share the object keyed "urn:a/X".
        /// </summary>
        public static mdvkd bqxft(string elementName, string namespaceUri)
        {
            mdvkd o = kelvn.aocue<mdvkd>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new mdvkd(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public mdvkd(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Uses the null-name lookup, giving the key namespaceUri + "/", so this sgxli is the
            // one shared across the namespace.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, cjhnk value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // All content comes from sgxli; this class contributes only its optional surrounding
            // element.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for jojcq values following the same pattern as pfjgq and its siblings.
    /// </summary>
    internal class ptyro : ymwft<jojcq>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Looks up ptyro by namespaceUri + "/" + elementName and registers a fresh one if none
        /// exists.
        /// </summary>
        public static ptyro ssgyx(string elementName, string namespaceUri)
        {
            ptyro o = kelvn.aocue<ptyro>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new ptyro(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public ptyro(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // The shared sgxli for this namespace is stored here and reused across every ptyro
            // write.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, jojcq value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Writes the jojcq value's ResponseMessages content through sgxli, nested inside this
            // element when iejdl is set.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for efver values; one instance per namespace and element name, delegating content to
    /// the shared sgxli.
    /// </summary>
    internal class pteef : ymwft<efver>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// The pteef factory caches by the joined key, so two calls with equal arguments return the
        /// same writer.
        /// </summary>
        public static pteef xyady(string elementName, string namespaceUri)
        {
            pteef o = kelvn.aocue<pteef>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new pteef(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public pteef(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // The null element name makes this lookup share the sgxli built by any other wrapper
            // in the same namespace.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, efver value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Since the value is forwarded as hmgfj, only what sgxli writes for hmgfj, its nkoyw,
            // appears in the output.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for leqkn values that writes an optional element of its own and leaves content to
    /// sgxli.
    /// </summary>
    internal class fgney : ymwft<leqkn>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Returns the registered fgney for the key, creating and registering one on the first
        /// request.
        /// </summary>
        public static fgney ijjcj(string elementName, string namespaceUri)
        {
            fgney o = kelvn.aocue<fgney>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new fgney(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public fgney(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Obtains the namespace-wide sgxli under the key ending in "/", shared with the
            // sibling wrappers.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, leqkn value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Placed between the paired start and end calls so sgxli's output is enclosed by this
            // wrapper's element.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for hgxuu values; aside from the value type it is identical to the other wrappers
    /// here.
    /// </summary>
    internal class hfwlo : ymwft<hgxuu>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Cached lookup for hfwlo by namespace and element name, registering a new instance on a
        /// miss.
        /// </summary>
        public static hfwlo hbdcc(string elementName, string namespaceUri)
        {
            hfwlo o = kelvn.aocue<hfwlo>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new hfwlo(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public hfwlo(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Looks up the per-namespace sgxli once and keeps it for all later writes through this
            // instance.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, hgxuu value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // The hgxuu value is forwarded as an hmgfj; a null nkoyw on it produces no inner
            // content.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for uwpod values using the shared sgxli of its namespace for all content.
    /// </summary>
    internal class qmdtl : ymwft<uwpod>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// First request for a key creates and registers a qmdtl; later requests reuse it.
        /// </summary>
        public static qmdtl rfytv(string elementName, string namespaceUri)
        {
            qmdtl o = kelvn.aocue<qmdtl>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new qmdtl(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public qmdtl(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // With a null name the key is the namespace followed by "/", which is the same key
            // every sibling uses.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, uwpod value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Delegates the uwpod value to sgxli between this wrapper's optional start and end
            // element calls.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for invrr values; it contributes only its optional element around sgxli's content.
    /// </summary>
    internal class zhnld : ymwft<invrr>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Returns the cached zhnld for namespaceUri + "/" + elementName, building and registering
        /// one when missing.
        /// </summary>
        public static zhnld fuqfw(string elementName, string namespaceUri)
        {
            zhnld o = kelvn.aocue<zhnld>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new zhnld(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public zhnld(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Every zhnld in one namespace points at the same sgxli, found under the "/"-suffixed
            // namespace key.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, invrr value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // The invrr value must be usable as hmgfj for this call, and sgxli writes its nkoyw
            // when that is set.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for nfsuq values, following the same cache, shared writer and optional element
    /// pattern.
    /// </summary>
    internal class sqssv : ymwft<nfsuq>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Looks up sqssv under the combined key and registers a new one if the lookup returns
        /// null.
        /// </summary>
        public static sqssv qlojo(string elementName, string namespaceUri)
        {
            sqssv o = kelvn.aocue<sqssv>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new sqssv(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public sqssv(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Shares the namespace's sgxli, so no additional inner serializer is built per
            // wrapper.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, nfsuq value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Content written here comes entirely from sgxli; this class controls only the
            // enclosing element.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for ynvph values, delegating content to the sgxli shared by its namespace.
    /// </summary>
    internal class xtqam : ymwft<ynvph>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Cache-or-create for xtqam by namespace and element name; distinct names in one namespace
        /// give distinct instances.
        /// </summary>
        public static xtqam bktos(string elementName, string namespaceUri)
        {
            xtqam o = kelvn.aocue<xtqam>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new xtqam(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public xtqam(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // The shared sgxli is looked up by namespace alone, through the null element name.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, ynvph value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Forwards the ynvph value as hmgfj, so its nkoyw decides whether any ResponseMessages
            // content appears.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for lwqfr values; its behaviour matches the other wrappers apart from the value
    /// type.
    /// </summary>
    internal class oncav : ymwft<lwqfr>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Returns the registered oncav for the key, or builds and registers one on the first call.
        /// </summary>
        public static oncav hosoj(string elementName, string namespaceUri)
        {
            oncav o = kelvn.aocue<oncav>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new oncav(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public oncav(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Stores the sgxli registered under namespaceUri + "/", the instance all wrappers in
            // this namespace share.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, lwqfr value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Runs between the paired element calls, so output stays well formed whether or not
            // iejdl is set.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for zefbj values that adds an optional element around the shared sgxli output.
    /// </summary>
    internal class hqkbo : ymwft<zefbj>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Looks up hqkbo by the joined key and registers a new instance on a miss.
        /// </summary>
        public static hqkbo gwpmp(string elementName, string namespaceUri)
        {
            hqkbo o = kelvn.aocue<hqkbo>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new hqkbo(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public hqkbo(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Reuses the namespace-wide sgxli rather than building one for this wrapper.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, zefbj value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // The zefbj value reaches sgxli as hmgfj; a null nkoyw leaves any opened element
            // empty.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for lakyk values, cached per namespace and element name over the shared sgxli.
    /// </summary>
    internal class xorlb : ymwft<lakyk>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// The xorlb factory returns the same object for equal namespace and name pairs once one is
        /// registered.
        /// </summary>
        public static xorlb fgcbm(string elementName, string namespaceUri)
        {
            xorlb o = kelvn.aocue<xorlb>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new xorlb(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public xorlb(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Null element name gives the namespace-only key, so this sgxli is shared with the
            // sibling wrappers.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, lakyk value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Content for the lakyk value is written by sgxli, nested inside this element when one
            // is opened.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for rfphf values following the same optional element and delegation sequence.
    /// </summary>
    internal class fhswc : ymwft<rfphf>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Returns the cached fhswc for the key, building and registering one when the lookup finds
        /// none.
        /// </summary>
        public static fhswc dhcfd(string elementName, string namespaceUri)
        {
            fhswc o = kelvn.aocue<fhswc>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new fhswc(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public fhswc(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Obtains the per-namespace sgxli once so later writes need no further lookups.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, rfphf value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Forwards the rfphf value as an hmgfj to the shared writer.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for irlev values; its only distinguishing feature is the value type it accepts.
    /// </summary>
    internal class xdaaw : ymwft<irlev>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Cache-or-create for xdaaw keyed by namespaceUri + "/" + elementName.
        /// </summary>
        public static xdaaw legag(string elementName, string namespaceUri)
        {
            xdaaw o = kelvn.aocue<xdaaw>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new xdaaw(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }
            // Either the cached instance or the one just registered, never null.
            return o;
        }

        public xdaaw(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Shares the sgxli stored under the namespace's "/"-suffixed key with all sibling
            // wrappers.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, irlev value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Delegates the irlev value to sgxli, which writes its nkoyw when that is set.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for dcqll values that writes through the shared sgxli of its namespace.
    /// </summary>
    internal class sninr : ymwft<dcqll>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Looks up sninr by namespace and element name and registers a new one on a miss.
        /// </summary>
        public static sninr qeamp(string elementName, string namespaceUri)
        {
            sninr o = kelvn.aocue<sninr>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new sninr(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }
            // Returns the instance found or just created, so repeated calls share one writer per
            // key.
            return o;
        }

        public sninr(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // The null-name lookup picks out the sgxli shared across this namespace.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, dcqll value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Placed between the paired start and end calls so sgxli's content nests inside this
            // element.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for jwahv values, identical in structure to the wrappers above.
    /// </summary>
    internal class mulym : ymwft<jwahv>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Returns the registered mulym for the combined key, creating and registering one when
        /// absent.
        /// </summary>
        public static mulym zjcva(string elementName, string namespaceUri)
        {
            mulym o = kelvn.aocue<mulym>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new mulym(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public mulym(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Stores the namespace's shared sgxli for reuse on every write.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, jwahv value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // The jwahv value is forwarded as hmgfj; only its nkoyw is written.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for gppuq values that adds only an optional surrounding element.
    /// </summary>
    internal class vazex : ymwft<gppuq>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// First call for a namespace and name builds and registers a vazex; later calls reuse it.
        /// </summary>
        public static vazex oqfer(string elementName, string namespaceUri)
        {
            vazex o = kelvn.aocue<vazex>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new vazex(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public vazex(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Uses the null element name so the lookup key is the namespace followed by "/".
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, gppuq value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Writes the gppuq value's content through sgxli between the paired element calls.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for jgncb values, delegating content to the per-namespace sgxli.
    /// </summary>
    internal class lwbcc : ymwft<jgncb>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Cached lookup for lwbcc under namespaceUri + "/" + elementName, registering a new
        /// instance on a miss.
        /// </summary>
        public static lwbcc sgszf(string elementName, string namespaceUri)
        {
            lwbcc o = kelvn.aocue<lwbcc>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new lwbcc(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public lwbcc(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Shares one sgxli with every other wrapper constructed for the same namespace.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, jgncb value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // The jgncb value must be usable as hmgfj for this call to compile, and sgxli writes
            // its nkoyw.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for bjheu values following the same cache and delegation pattern.
    /// </summary>
    internal class kgsne : ymwft<bjheu>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Returns the kgsne registered for the key, or builds and registers one on the first
        /// request.
        /// </summary>
        public static kgsne ohtfk(string elementName, string namespaceUri)
        {
            kgsne o = kelvn.aocue<kgsne>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new kgsne(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public kgsne(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Looks up the namespace-wide sgxli once, at construction.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, bjheu value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Content comes only from sgxli; a null nkoyw on the value writes nothing here.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for gyoyp values; apart from the value type it matches its siblings.
    /// </summary>
    internal class hfepg : ymwft<gyoyp>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Cache-or-create for hfepg by the joined namespace and element name key.
        /// </summary>
        public static hfepg vmpwt(string elementName, string namespaceUri)
        {
            hfepg o = kelvn.aocue<hfepg>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new hfepg(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public hfepg(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // The shared sgxli lives under the namespace's "/"-suffixed key and is reused here.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, gyoyp value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Forwards the gyoyp value as hmgfj between this wrapper's paired element calls.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for jcxrv values, writing an optional element around the shared sgxli output.
    /// </summary>
    internal class rsbmv : ymwft<jcxrv>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Looks up rsbmv under the combined key and registers a new one when none is found.
        /// </summary>
        public static rsbmv iwfdz(string elementName, string namespaceUri)
        {
            rsbmv o = kelvn.aocue<rsbmv>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new rsbmv(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public rsbmv(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Picks up the per-namespace sgxli through the null element name.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, jcxrv value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // sgxli writes the jcxrv value's nkoyw, nested inside this element when iejdl is set.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for nwmue values, one instance per namespace and element name.
    /// </summary>
    internal class xhvik : ymwft<nwmue>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Returns the cached xhvik for the key, building and registering one on a miss.
        /// </summary>
        public static xhvik aojrq(string elementName, string namespaceUri)
        {
            xhvik o = kelvn.aocue<xhvik>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new xhvik(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public xhvik(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Shares the sgxli registered under namespaceUri + "/" with the other wrappers in this
            // namespace.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, nwmue value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // The nwmue value reaches sgxli as hmgfj, so only its nkoyw content is written.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for lrnff values following the same optional element and delegation steps.
    /// </summary>
    internal class wzgiv : ymwft<lrnff>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Cache-or-create for wzgiv keyed by namespace and element name.
        /// </summary>
        public static wzgiv gonwv(string elementName, string namespaceUri)
        {
            wzgiv o = kelvn.aocue<wzgiv>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new wzgiv(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }
            // The found or newly registered instance; equal arguments on later calls return this
            // same object.
            return o;
        }

        public wzgiv(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Obtains the namespace's shared sgxli once, for use by every write.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, lrnff value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Delegates the lrnff value to sgxli between the paired start and end element calls.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for aoorg values that leaves all content writing to the shared sgxli.
    /// </summary>
    internal class kqrgv : ymwft<aoorg>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Looks up kqrgv by the joined key and registers a fresh instance when the lookup returns
        /// null.
        /// </summary>
        public static kqrgv yrvzm(string elementName, string namespaceUri)
        {
            kqrgv o = kelvn.aocue<kqrgv>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new kqrgv(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public kqrgv(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // The null-name key ties this wrapper to the same sgxli as its namespace siblings.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, aoorg value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Forwards the aoorg value as hmgfj; a null nkoyw yields no inner content.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for vyong values, structured like every other wrapper here.
    /// </summary>
    internal class vvary : ymwft<vyong>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Returns the registered vvary for namespaceUri + "/" + elementName, creating one on a
        /// miss.
        /// </summary>
        public static vvary voqdw(string elementName, string namespaceUri)
        {
            vvary o = kelvn.aocue<vvary>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new vvary(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public vvary(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Stores the per-namespace sgxli found under the "/"-suffixed key.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, vyong value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // sgxli writes the vyong value's content inside this wrapper's element when one is
            // opened.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for vdxsx values delegating content to the shared sgxli.
    /// </summary>
    internal class ilscd : ymwft<vdxsx>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Cache-or-create for ilscd; the new instance is registered before being returned.
        /// </summary>
        public static ilscd xifwb(string elementName, string namespaceUri)
        {
            ilscd o = kelvn.aocue<ilscd>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new ilscd(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public ilscd(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Shares the namespace-wide sgxli rather than building a separate inner writer.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, vdxsx value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Forwards the vdxsx value as hmgfj between the paired element calls.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for siqjg values, cached per namespace and element name.
    /// </summary>
    internal class qflda : ymwft<siqjg>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Looks up qflda under the combined key and registers a new instance on a miss.
        /// </summary>
        public static qflda fiflv(string elementName, string namespaceUri)
        {
            qflda o = kelvn.aocue<qflda>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new qflda(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public qflda(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Uses the null element name so this is the sgxli shared across the namespace.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, siqjg value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // The siqjg value's nkoyw, when set, is written by sgxli here.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for hbgct values following the shared cache and delegation pattern.
    /// </summary>
    internal class ivynm : ymwft<hbgct>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Returns the cached ivynm for the key, building and registering one on first use.
        /// </summary>
        public static ivynm lyply(string elementName, string namespaceUri)
        {
            ivynm o = kelvn.aocue<ivynm>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new ivynm(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public ivynm(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Obtains the per-namespace sgxli once, at construction.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, hbgct value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Delegates the hbgct value to sgxli, nested inside this element when iejdl is set.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Wrapper for vkkrl values, last of the wrappers that share one sgxli per namespace.
    /// </summary>
    internal class dchcb : ymwft<vkkrl>
    {
        private sgxli baseSerializer;
        /// <summary>
        /// Cache-or-create for dchcb keyed by namespaceUri + "/" + elementName.
        /// </summary>
        public static dchcb mpyyo(string elementName, string namespaceUri)
        {
            dchcb o = kelvn.aocue<dchcb>(namespaceUri + "/" + elementName);
            if (o == null)
            {
                o = new dchcb(elementName, namespaceUri);
                kelvn.oxhkp(o);
            }

            return o;
        }

        public dchcb(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Shares the sgxli registered under the namespace's "/"-suffixed key.
            baseSerializer = sgxli.zgqin(null, namespaceUri);
        }

        public override void ucmdp(XmlWriter writer, vkkrl value)
        {
            if (iejdl != null)
            {
                writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
            }

            // Forwards the vkkrl value as hmgfj; the start and end calls around it use the same
            // iejdl test so they stay paired.
            baseSerializer.ucmdp(writer, value);

            if (iejdl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
