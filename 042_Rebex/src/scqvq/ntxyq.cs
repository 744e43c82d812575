/*
 * Writes response objects to an XmlWriter. The ntxyq class writes a umota value as an optional
 * outer element; when the value has a yhhpx part, it passes that part to a vctin writer for a
 * ResponseMessages element in a fixed messages namespace. Every other class wraps ntxyq for its
 * own value type: it opens its own element when ievbb is set, hands the value to ntxyq, then
 * closes that element. Instances come from static factories that look in the vfoeu registry under
 * namespace, slash and name. A factory builds and registers a new instance only when the lookup
 * returns null. Each wrapper fetches its ntxyq during construction with a null name, so all
 * wrappers for one namespace ask for the same registry key.
 */
using System.Xml;

namespace scqvq
{
    /// <summary>
    /// Writes a umota value: an optional element with local name ievbb in namespace hkvbh, then the
    /// value's yhhpx part through a vctin writer. Every wrapper class below passes its values to
    /// this writer.
    /// </summary>
    internal class ntxyq
        : eytxb<umota>
    {
        /// <summary>
        /// Holds the vctin writer fetched on the latest write that had a yhhpx part. It is null
        /// until such a write happens, and each later such write replaces it with a fresh lookup.
        /// </summary>
        private vctin messagesWriter;

        /// <summary>
        /// Returns the writer found under the key ns + "/" + name, and creates one only when
        /// vfoeu.xaddt returns null. Example: ns "urn:a" and name "R" give the key "urn:a/R". A
        /// null name gives "urn:a/" because C# string concatenation treats null as empty.
        /// </summary>
        public static ntxyq xpxer(string name, string ns)
        {
            ntxyq instance = vfoeu.xaddt<ntxyq>(ns + "/" + name);
            if (instance == null)
            {
                // Only this path passes the new instance to vfoeu.gtrup. Calling the public
                // constructor directly never touches the registry.
                instance = new ntxyq(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public ntxyq(string name, string ns)
            : base(name, ns)
        {
        }

        /// <summary>
        /// Writes in a fixed order: optional start tag, then messages, then the optional end tag.
        /// With ievbb null, the messages go straight into whatever element the caller has open.
        /// </summary>
        public override void xhkrj(XmlWriter writer, umota value)
        {
            // The prefix is what ialmz.ofnqu returns for the namespace hkvbh.
            // XmlWriter.WriteStartElement takes prefix, local name and namespace in that order.
            if (ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(hkvbh), ievbb, hkvbh);
            // With no yhhpx part, nothing goes inside. The output is then an empty element when
            // ievbb is set, or nothing at all when it is null.
            if (value.yhhpx != null)
            {
                // The vctin writer is looked up through its own factory, with a fixed element name
                // and namespace, on each write that needs it rather than once in the constructor.
                this.messagesWriter = vctin.ablvt("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.messagesWriter.xhkrj(writer, value.yhhpx);
            }

            // This test must agree with the one before the start tag. If only one tag were
            // written, the XmlWriter would close the caller's element or leave this one open.
            if (ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes estxx values by wrapping ntxyq's output in an optional element of its own. The estxx
    /// is passed on as a umota, so estxx must convert to umota.
    /// </summary>
    internal class snvoy
        : eytxb<estxx>
    {
        /// <summary>
        /// The inner writer is fetched once, at construction, and reused for every write. It is
        /// whatever vfoeu holds for this namespace with a null name.
        /// </summary>
        private ntxyq responseWriter;

        /// <summary>
        /// Looks up the key ns + "/" + name. On a miss it builds and registers a snvoy. Example: ns
        /// "urn:m" with name "X" gives the key "urn:m/X".
        /// </summary>
        public static snvoy tmhbv(string name, string ns)
        {
            snvoy instance = vfoeu.xaddt<snvoy>(ns + "/" + name);
            if (instance == null)
            {
                instance = new snvoy(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public snvoy(string name, string ns)
            : base(name, ns)
        {
            // The null name makes the inner key ns + "/", for example "urn:m/". Every wrapper
            // built for "urn:m" asks for that same key.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        /// <summary>
        /// Writes this element's start tag when ievbb is set, then ntxyq's output, then the
        /// matching end tag. With ievbb null, ntxyq's output lands directly in the caller's open
        /// element.
        /// </summary>
        public override void xhkrj(XmlWriter writer, estxx value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Uses the same wrap-and-delegate pattern for qczrj values. All content comes from ntxyq,
    /// around an optional element of this class.
    /// </summary>
    internal class fjviu
        : eytxb<qczrj>
    {
        private ntxyq responseWriter;

        public static fjviu seule(string name, string ns)
        {
            // The lookup uses the exact key string, so a different name or namespace gives a
            // separate fjviu instance.
            fjviu instance = vfoeu.xaddt<fjviu>(ns + "/" + name);
            if (instance == null)
            {
                instance = new fjviu(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public fjviu(string name, string ns)
            : base(name, ns)
        {
            // On the factory's miss path this nested lookup runs inside the constructor. The ntxyq
            // for ns + "/" is therefore found or registered before the new fjviu is registered.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        /// <summary>
        /// The start and end tags use the same ievbb test, which keeps the element balanced around
        /// the delegated content.
        /// </summary>
        public override void xhkrj(XmlWriter writer, qczrj value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes rlflz values through ntxyq, inside an optional element of its own.
    /// </summary>
    internal class kztpz
        : eytxb<rlflz>
    {
        private ntxyq responseWriter;

        public static kztpz kfxfp(string name, string ns)
        {
            // A null result from xaddt is the only sign of a miss. Any non-null instance stored
            // under the key is returned as it is.
            kztpz instance = vfoeu.xaddt<kztpz>(ns + "/" + name);
            if (instance == null)
            {
                instance = new kztpz(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public kztpz(string name, string ns)
            : base(name, ns)
        {
            // The inner writer comes from the null-name key for this namespace, not from this
            // writer's own name.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, rlflz value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The rlflz is passed as a umota. ntxyq then writes its yhhpx part under
            // ResponseMessages, if that part is present.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes qqbvj values. Apart from the optional outer tags, all output comes from ntxyq.
    /// </summary>
    internal class shxca
        : eytxb<qqbvj>
    {
        private ntxyq responseWriter;

        /// <summary>
        /// Returns the shxca registered for ns + "/" + name, or creates, registers and returns a
        /// new one.
        /// </summary>
        public static shxca euwua(string name, string ns)
        {
            shxca instance = vfoeu.xaddt<shxca>(ns + "/" + name);
            if (instance == null)
            {
                instance = new shxca(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public shxca(string name, string ns)
            : base(name, ns)
        {
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, qqbvj value)
        {
            // The prefix on this start tag is whatever ialmz.ofnqu maps the namespace hkvbh to.
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // If the qqbvj has no yhhpx part, ntxyq writes no messages. The output then holds at
            // most the optional tags of this writer and of ntxyq.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes ravgk values. The class adds no state beyond its reference to the inner ntxyq.
    /// </summary>
    internal class oyyzu
        : eytxb<ravgk>
    {
        private ntxyq responseWriter;

        public static oyyzu zqdly(string name, string ns)
        {
            oyyzu instance = vfoeu.xaddt<oyyzu>(ns + "/" + name);
            if (instance == null)
            {
                instance = new oyyzu(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public oyyzu(string name, string ns)
            : base(name, ns)
        {
            // Example: an oyyzu built for "urn:r" calls ntxyq.xpxer(null, "urn:r") with the key
            // "urn:r/". One built for "urn:s" asks for "urn:s/" instead.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, ravgk value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // This call sits between the two guarded tag calls, so ntxyq's output nests inside
            // this element.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes xsdma values as ntxyq output inside an optional element.
    /// </summary>
    internal class nszfw
        : eytxb<xsdma>
    {
        private ntxyq responseWriter;

        public static nszfw qlbmp(string name, string ns)
        {
            // Two calls with the same name and ns build the same key and so get the same lookup
            // result.
            nszfw instance = vfoeu.xaddt<nszfw>(ns + "/" + name);
            if (instance == null)
            {
                instance = new nszfw(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public nszfw(string name, string ns)
            : base(name, ns)
        {
            // A null name keeps this key apart from any ntxyq asked for under a non-null name in
            // the same namespace, since those keys have text after the slash.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, xsdma value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            this.responseWriter.xhkrj(writer, value);

            // Skipped together with the start tag whenever ievbb is null.
            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes btqgn values by delegating to ntxyq inside an optional element.
    /// </summary>
    internal class vnokg
        : eytxb<btqgn>
    {
        private ntxyq responseWriter;

        public static vnokg zpnha(string name, string ns)
        {
            // The lookup is typed as vnokg. On null, a vnokg is built from the same name and ns
            // and registered.
            vnokg instance = vfoeu.xaddt<vnokg>(ns + "/" + name);
            if (instance == null)
            {
                instance = new vnokg(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public vnokg(string name, string ns)
            : base(name, ns)
        {
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, btqgn value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The btqgn goes to ntxyq unchanged apart from the conversion to umota.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes tkaqa values. The tag handling matches the other wrappers, and the body comes from
    /// ntxyq.
    /// </summary>
    internal class xwljh
        : eytxb<tkaqa>
    {
        private ntxyq responseWriter;

        public static xwljh nbuxj(string name, string ns)
        {
            // Example: ns "urn:t" and name "Body" give the key "urn:t/Body". A second call with
            // those arguments reaches the same registry entry.
            xwljh instance = vfoeu.xaddt<xwljh>(ns + "/" + name);
            if (instance == null)
            {
                instance = new xwljh(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public xwljh(string name, string ns)
            : base(name, ns)
        {
            // Runs inside the constructor, so the registry must already be usable whenever an
            // xwljh is created, through the factory or directly.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, tkaqa value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The tkaqa is written by ntxyq as a umota, which gives its yhhpx part, if any, under
            // ResponseMessages.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes rubmw values inside an optional element, with ntxyq producing the content.
    /// </summary>
    internal class gjfzl
        : eytxb<rubmw>
    {
        private ntxyq responseWriter;

        public static gjfzl zgzsh(string name, string ns)
        {
            // Only a null lookup result leads to a new gjfzl and a registration.
            gjfzl instance = vfoeu.xaddt<gjfzl>(ns + "/" + name);
            if (instance == null)
            {
                instance = new gjfzl(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public gjfzl(string name, string ns)
            : base(name, ns)
        {
            // With the null name, this key is "urn:g/" for ns "urn:g". This is the same key that
            // gjfzl and every other wrapper for "urn:g" ask for.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, rubmw value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The start tag, if any, is already open here, so ntxyq's elements become its
            // children.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes lhfbz values through ntxyq, with an optional element of its own around them.
    /// </summary>
    internal class bidkr
        : eytxb<lhfbz>
    {
        private ntxyq responseWriter;

        public static bidkr jhaam(string name, string ns)
        {
            // Builds the lookup key by joining ns and name with a slash, and creates a bidkr only
            // on a miss.
            bidkr instance = vfoeu.xaddt<bidkr>(ns + "/" + name);
            if (instance == null)
            {
                instance = new bidkr(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public bidkr(string name, string ns)
            : base(name, ns)
        {
            // The inner writer is fixed for the life of this bidkr. The namespace passed to the
            // factory decides which ntxyq it uses.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, lhfbz value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // With ievbb null, this call is the only output and goes straight into the caller's
            // current element.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes tqebb values. The optional outer element comes from this class and the content from
    /// ntxyq.
    /// </summary>
    internal class gzrco
        : eytxb<tqebb>
    {
        private ntxyq responseWriter;

        public static gzrco wflox(string name, string ns)
        {
            // A null name turns the key into ns followed by a slash, for example "urn:q/".
            gzrco instance = vfoeu.xaddt<gzrco>(ns + "/" + name);
            if (instance == null)
            {
                instance = new gzrco(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public gzrco(string name, string ns)
            : base(name, ns)
        {
            // Looks up or registers the inner writer before the factory registers this gzrco.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, tqebb value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // Passes the tqebb to ntxyq as a umota. Only its yhhpx part leads to more output.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes kwhuf values by wrapping ntxyq's output in an optional element.
    /// </summary>
    internal class gmrek
        : eytxb<kwhuf>
    {
        private ntxyq responseWriter;

        public static gmrek pvpig(string name, string ns)
        {
            // The registry key is ns + "/" + name. A miss creates and registers a gmrek for that
            // key.
            gmrek instance = vfoeu.xaddt<gmrek>(ns + "/" + name);
            if (instance == null)
            {
                instance = new gmrek(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public gmrek(string name, string ns)
            : base(name, ns)
        {
            // Wrappers of different types built for one namespace ask ntxyq.xpxer for the same
            // key.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, kwhuf value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // Runs after the optional start tag and before the matching end tag, which keeps the
            // nesting correct.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes oevsf values through ntxyq inside an optional element.
    /// </summary>
    internal class bxsez
        : eytxb<oevsf>
    {
        private ntxyq responseWriter;

        public static bxsez flgyf(string name, string ns)
        {
            // Example: ns "urn:o", name "Item" gives the key "urn:o/Item". A null name would give
            // "urn:o/".
            bxsez instance = vfoeu.xaddt<bxsez>(ns + "/" + name);
            if (instance == null)
            {
                instance = new bxsez(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public bxsez(string name, string ns)
            : base(name, ns)
        {
            // Fetches the inner writer here once, so writes do no further lookups for it.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, oevsf value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The oevsf is handed over as a umota, and ntxyq decides on the ResponseMessages
            // content from its yhhpx part.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes fmvih values. The element handling and delegation to ntxyq match the other wrappers.
    /// </summary>
    internal class ormnh
        : eytxb<fmvih>
    {
        private ntxyq responseWriter;

        public static ormnh qymtz(string name, string ns)
        {
            // Returns the instance vfoeu holds for the key, or registers a freshly built ormnh
            // when there is none.
            ormnh instance = vfoeu.xaddt<ormnh>(ns + "/" + name);
            if (instance == null)
            {
                instance = new ormnh(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public ormnh(string name, string ns)
            : base(name, ns)
        {
            // The inner writer's name is null, so its key ends with the slash.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, fmvih value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // With no yhhpx part on the fmvih, at most the optional tags are written.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes uyuxq values by delegating to ntxyq inside an optional element.
    /// </summary>
    internal class talco
        : eytxb<uyuxq>
    {
        private ntxyq responseWriter;

        public static talco xnsnj(string name, string ns)
        {
            // Keys differ when either ns or name differs, so each pair gets its own talco.
            talco instance = vfoeu.xaddt<talco>(ns + "/" + name);
            if (instance == null)
            {
                instance = new talco(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public talco(string name, string ns)
            : base(name, ns)
        {
            // Resolving ntxyq here means building a talco can itself register an ntxyq when none
            // exists yet for ns + "/".
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, uyuxq value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // ntxyq writes the uyuxq, treated as a umota, between this writer's tags.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes kztsa values, with content from ntxyq and an optional element of its own.
    /// </summary>
    internal class ocwke
        : eytxb<kztsa>
    {
        private ntxyq responseWriter;

        public static ocwke rvdic(string name, string ns)
        {
            // Example: ns "urn:k" and name "Resp" look up "urn:k/Resp". An ocwke is built and
            // registered only if that lookup returns null.
            ocwke instance = vfoeu.xaddt<ocwke>(ns + "/" + name);
            if (instance == null)
            {
                instance = new ocwke(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public ocwke(string name, string ns)
            : base(name, ns)
        {
            // Null name: the inner key for ns "urn:k" is "urn:k/".
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, kztsa value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // When ievbb is null, no element surrounds this call's output.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes zcpvx values through ntxyq, with an optional element around them.
    /// </summary>
    internal class otgdy
        : eytxb<zcpvx>
    {
        private ntxyq responseWriter;

        public static otgdy bewuw(string name, string ns)
        {
            // The lookup result is returned unchanged when it is non-null. Otherwise a new otgdy
            // is registered and returned.
            otgdy instance = vfoeu.xaddt<otgdy>(ns + "/" + name);
            if (instance == null)
            {
                instance = new otgdy(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public otgdy(string name, string ns)
            : base(name, ns)
        {
            // Gets the inner writer for this namespace once per otgdy instance.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, zcpvx value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The zcpvx goes to ntxyq as a umota. Its yhhpx part decides whether ResponseMessages
            // appears.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes neohe values. The outer tags depend on ievbb, and the body comes from ntxyq.
    /// </summary>
    internal class txyre
        : eytxb<neohe>
    {
        private ntxyq responseWriter;

        public static txyre bewbn(string name, string ns)
        {
            // The key is the namespace, a slash and the name, for example "urn:n/Reply".
            txyre instance = vfoeu.xaddt<txyre>(ns + "/" + name);
            if (instance == null)
            {
                instance = new txyre(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public txyre(string name, string ns)
            : base(name, ns)
        {
            // The inner writer is resolved from the namespace alone, since the name passed is
            // null.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, neohe value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The start tag, if written, stays open across this call so ntxyq's output nests
            // inside it.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes iekin values via ntxyq, inside an optional element.
    /// </summary>
    internal class dzgnu
        : eytxb<iekin>
    {
        private ntxyq responseWriter;

        public static dzgnu gbxrb(string name, string ns)
        {
            // Creates and registers a dzgnu only when nothing is found under ns + "/" + name.
            dzgnu instance = vfoeu.xaddt<dzgnu>(ns + "/" + name);
            if (instance == null)
            {
                instance = new dzgnu(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public dzgnu(string name, string ns)
            : base(name, ns)
        {
            // Nested registry use: this lookup, and any registration it does, finishes before the
            // factory's own registration of this dzgnu.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, iekin value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // Passes the iekin along as a umota.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes rtnmi values by wrapping ntxyq's output in an optional element.
    /// </summary>
    internal class lbxqg
        : eytxb<rtnmi>
    {
        private ntxyq responseWriter;

        public static lbxqg vcbwn(string name, string ns)
        {
            // Example: ns "urn:l", name "A" gives the key "urn:l/A". The same arguments later find
            // the same entry.
            lbxqg instance = vfoeu.xaddt<lbxqg>(ns + "/" + name);
            if (instance == null)
            {
                instance = new lbxqg(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public lbxqg(string name, string ns)
            : base(name, ns)
        {
            // The inner writer depends only on ns, so it is the one every wrapper for that
            // namespace asks for.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, rtnmi value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // With no yhhpx part in the rtnmi, ntxyq adds no ResponseMessages element.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes cqsiq values through ntxyq, inside an optional element of its own.
    /// </summary>
    internal class tesgu
        : eytxb<cqsiq>
    {
        private ntxyq responseWriter;

        public static tesgu gugcr(string name, string ns)
        {
            // Looks up the joined key, and on a miss builds and registers a tesgu.
            tesgu instance = vfoeu.xaddt<tesgu>(ns + "/" + name);
            if (instance == null)
            {
                instance = new tesgu(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public tesgu(string name, string ns)
            : base(name, ns)
        {
            // The null name yields the key ns + "/", for example "urn:c/".
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, cqsiq value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // Runs between the guarded start and end tags, so the output stays well nested.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes ajllk values. This class supplies the optional outer element and ntxyq the content.
    /// </summary>
    internal class nlcrj
        : eytxb<ajllk>
    {
        private ntxyq responseWriter;

        public static nlcrj wdfni(string name, string ns)
        {
            // The factory returns an existing nlcrj from vfoeu when one is found, rather than a
            // new object.
            nlcrj instance = vfoeu.xaddt<nlcrj>(ns + "/" + name);
            if (instance == null)
            {
                instance = new nlcrj(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public nlcrj(string name, string ns)
            : base(name, ns)
        {
            // The inner writer is chosen once, here, by namespace.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, ajllk value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // ntxyq writes the ajllk, as a umota, in the current element context.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes rqjrt values by delegating to ntxyq inside an optional element.
    /// </summary>
    internal class rzzuz
        : eytxb<rqjrt>
    {
        private ntxyq responseWriter;

        public static rzzuz ntqsg(string name, string ns)
        {
            // Example: ns "urn:z" and name "Out" give the key "urn:z/Out". A null name gives
            // "urn:z/".
            rzzuz instance = vfoeu.xaddt<rzzuz>(ns + "/" + name);
            if (instance == null)
            {
                instance = new rzzuz(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public rzzuz(string name, string ns)
            : base(name, ns)
        {
            // The inner writer's key is the namespace plus a slash, with nothing after it.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, rqjrt value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // ntxyq's output goes inside this element when ievbb is set, or straight into the
            // caller's element otherwise.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes ndtuw values through ntxyq, with an optional element around them.
    /// </summary>
    internal class kgtsb
        : eytxb<ndtuw>
    {
        private ntxyq responseWriter;

        public static kgtsb xhyxs(string name, string ns)
        {
            // Registers a new kgtsb only after a null lookup under ns + "/" + name.
            kgtsb instance = vfoeu.xaddt<kgtsb>(ns + "/" + name);
            if (instance == null)
            {
                instance = new kgtsb(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public kgtsb(string name, string ns)
            : base(name, ns)
        {
            // Looks up the inner writer for this namespace once, during construction.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, ndtuw value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The end tag is written only when the start tag was, keeping the XmlWriter's element
            // stack balanced.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes pcoxx values. The outer tags are optional and the content comes from ntxyq.
    /// </summary>
    internal class oqgom
        : eytxb<pcoxx>
    {
        private ntxyq responseWriter;

        public static oqgom eqdqe(string name, string ns)
        {
            // The key is the exact joined string, so namespaces differing only in a trailing
            // character give separate entries.
            oqgom instance = vfoeu.xaddt<oqgom>(ns + "/" + name);
            if (instance == null)
            {
                instance = new oqgom(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public oqgom(string name, string ns)
            : base(name, ns)
        {
            // Every oqgom for the same ns asks for the same inner key, ns + "/".
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, pcoxx value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The pcoxx is converted to umota for ntxyq, which writes its yhhpx part if present.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes yxwmt values by wrapping ntxyq's output in an optional element.
    /// </summary>
    internal class yblxx
        : eytxb<yxwmt>
    {
        private ntxyq responseWriter;

        public static yblxx figxm(string name, string ns)
        {
            // Example: ns "urn:y", name "Set" gives the lookup key "urn:y/Set".
            yblxx instance = vfoeu.xaddt<yblxx>(ns + "/" + name);
            if (instance == null)
            {
                instance = new yblxx(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public yblxx(string name, string ns)
            : base(name, ns)
        {
            // Runs during construction, before the factory registers the new yblxx.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, yxwmt value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // Without a yhhpx part in the yxwmt, this call writes no ResponseMessages content.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes movnq values through ntxyq inside an optional element.
    /// </summary>
    internal class uvpms
        : eytxb<movnq>
    {
        private ntxyq responseWriter;

        public static uvpms hobuc(string name, string ns)
        {
            // Returns the registered uvpms for the key, or registers a new one when the lookup
            // returns null.
            uvpms instance = vfoeu.xaddt<uvpms>(ns + "/" + name);
            if (instance == null)
            {
                instance = new uvpms(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public uvpms(string name, string ns)
            : base(name, ns)
        {
            // The inner writer comes from ns alone, under the key ns + "/".
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, movnq value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The start tag, when present, encloses this output.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes tqqfi values. The optional outer element is this class's own, and the rest comes from
    /// ntxyq.
    /// </summary>
    internal class gfqpg
        : eytxb<tqqfi>
    {
        private ntxyq responseWriter;

        public static gfqpg hatpq(string name, string ns)
        {
            // The key joins ns and name with a slash, for example "urn:f/G".
            gfqpg instance = vfoeu.xaddt<gfqpg>(ns + "/" + name);
            if (instance == null)
            {
                instance = new gfqpg(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public gfqpg(string name, string ns)
            : base(name, ns)
        {
            // The inner ntxyq is resolved once and kept for every later write.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, tqqfi value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // Hands the tqqfi to ntxyq as a umota.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes dvdwt values by delegating to ntxyq inside an optional element.
    /// </summary>
    internal class oxgax
        : eytxb<dvdwt>
    {
        private ntxyq responseWriter;

        public static oxgax pcupq(string name, string ns)
        {
            // A new oxgax is built and registered only when xaddt returns null for this key.
            oxgax instance = vfoeu.xaddt<oxgax>(ns + "/" + name);
            if (instance == null)
            {
                instance = new oxgax(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public oxgax(string name, string ns)
            : base(name, ns)
        {
            // Null name: for ns "urn:d" the inner key is "urn:d/".
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, dvdwt value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            this.responseWriter.xhkrj(writer, value);

            // Matches the guarded start tag, so nothing is closed that this method did not open.
            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes gttfw values through ntxyq, with an optional element around them.
    /// </summary>
    internal class ufatv
        : eytxb<gttfw>
    {
        private ntxyq responseWriter;

        public static ufatv vcdbo(string name, string ns)
        {
            // Example: ns "urn:u", name "V" gives the key "urn:u/V". The same pair reaches the
            // same registry entry.
            ufatv instance = vfoeu.xaddt<ufatv>(ns + "/" + name);
            if (instance == null)
            {
                instance = new ufatv(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public ufatv(string name, string ns)
            : base(name, ns)
        {
            // Looks up, or on a miss registers, the ntxyq for ns + "/" during construction.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, gttfw value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The gttfw is passed on as a umota, and its yhhpx part, if any, becomes
            // ResponseMessages content.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes nznov values. The element tags depend on ievbb, and the content comes from ntxyq.
    /// </summary>
    internal class algri
        : eytxb<nznov>
    {
        private ntxyq responseWriter;

        public static algri xeejp(string name, string ns)
        {
            // The factory returns a found instance as it is and registers a new algri only on a
            // miss.
            algri instance = vfoeu.xaddt<algri>(ns + "/" + name);
            if (instance == null)
            {
                instance = new algri(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public algri(string name, string ns)
            : base(name, ns)
        {
            // This is the same inner key that every other wrapper in this namespace asks for.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, nznov value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // ntxyq writes between this writer's optional tags.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes dmeer values by wrapping ntxyq's output in an optional element.
    /// </summary>
    internal class pjddn
        : eytxb<dmeer>
    {
        private ntxyq responseWriter;

        public static pjddn vxadl(string name, string ns)
        {
            // Example: ns "urn:p", name "W" gives the key "urn:p/W".
            pjddn instance = vfoeu.xaddt<pjddn>(ns + "/" + name);
            if (instance == null)
            {
                instance = new pjddn(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public pjddn(string name, string ns)
            : base(name, ns)
        {
            // The inner writer is resolved here by namespace, with a null name.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, dmeer value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // Passes the dmeer to ntxyq as a umota.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes jrlby values through ntxyq inside an optional element.
    /// </summary>
    internal class zvpuw
        : eytxb<jrlby>
    {
        private ntxyq responseWriter;

        public static zvpuw tncsj(string name, string ns)
        {
            // Creates and registers a zvpuw only when the joined key is not found.
            zvpuw instance = vfoeu.xaddt<zvpuw>(ns + "/" + name);
            if (instance == null)
            {
                instance = new zvpuw(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public zvpuw(string name, string ns)
            : base(name, ns)
        {
            // The inner writer is fixed at construction, for the key ns + "/".
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, jrlby value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // With ievbb null, this output is written straight into the caller's open element.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes irvrv values. This class adds an optional outer element, and ntxyq does the rest.
    /// </summary>
    internal class vjbsg
        : eytxb<irvrv>
    {
        private ntxyq responseWriter;

        public static vjbsg qjkyb(string name, string ns)
        {
            // Example: ns "urn:v", name "J" gives the key "urn:v/J". A miss registers a new vjbsg
            // there.
            vjbsg instance = vfoeu.xaddt<vjbsg>(ns + "/" + name);
            if (instance == null)
            {
                instance = new vjbsg(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public vjbsg(string name, string ns)
            : base(name, ns)
        {
            // Looks up the inner ntxyq once, before this vjbsg is registered.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, irvrv value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The irvrv goes to ntxyq as a umota, and its yhhpx part decides the ResponseMessages
            // output.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes lurrd values by delegating to ntxyq inside an optional element.
    /// </summary>
    internal class wsyks
        : eytxb<lurrd>
    {
        private ntxyq responseWriter;

        public static wsyks qkicc(string name, string ns)
        {
            // The key is ns + "/" + name. A null lookup result leads to a new wsyks and a
            // registration.
            wsyks instance = vfoeu.xaddt<wsyks>(ns + "/" + name);
            if (instance == null)
            {
                instance = new wsyks(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public wsyks(string name, string ns)
            : base(name, ns)
        {
            // With the null name, the inner key is the namespace followed by a slash.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, lurrd value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // Runs between the optional tags, so ntxyq's output nests correctly.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes irywx values through ntxyq, wrapped in an optional element of its own.
    /// </summary>
    internal class dxurw
        : eytxb<irywx>
    {
        private ntxyq responseWriter;

        public static dxurw lfwhz(string name, string ns)
        {
            // Example: ns "urn:w", name "End" gives the key "urn:w/End". A second call with the
            // same pair uses that same key.
            dxurw instance = vfoeu.xaddt<dxurw>(ns + "/" + name);
            if (instance == null)
            {
                instance = new dxurw(name, ns);
                vfoeu.gtrup(instance);
            }
            return instance;
        }

        public dxurw(string name, string ns)
            : base(name, ns)
        {
            // The inner writer is resolved once here from the namespace alone.
            this.responseWriter = ntxyq.xpxer(null, ns);
        }

        public override void xhkrj(XmlWriter writer, irywx value)
        {
            if (this.ievbb != null)
                writer.WriteStartElement(ialmz.ofnqu(this.hkvbh), this.ievbb, this.hkvbh);

            // The irywx is passed as a umota. With no yhhpx part, at most the optional tags are
            // written.
            this.responseWriter.xhkrj(writer, value);

            if (this.ievbb != null)
                writer.WriteEndElement();
        }
    }
}
