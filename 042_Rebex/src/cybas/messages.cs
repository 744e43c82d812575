/*
 * Writes response objects as XML through serializer classes that share one shape. Each class has a
 * static factory that returns an instance found by bwcgy.mxala under the key ns + "/" + name, or
 * else builds one and passes it to bwcgy.lslvb. Each also has an oikhp override that can wrap its
 * output in an element. eelpj writes the actual content: inside its optional wrapper it emits
 * value.zboyb through a vodek obtained for a ResponseMessages element. Every other class holds an
 * eelpj fetched with a null name and the same namespace, and its oikhp brackets a call to that
 * eelpj with its own optional start and end element, so the elements nest and close in reverse
 * order.
 */
using System.Xml;
namespace cybas
{
    /// <summary>
    /// Writes a ktpli value. Every other serializer below routes its value through an instance of
    /// this class, so any change to what this class writes changes their output too.
    /// </summary>
    internal class eelpj : isfaw<ktpli>
    {
        /// <summary>
        /// Reassigned on every oikhp call whose value has a non-null zboyb, and otherwise keeps
        /// whatever the last such call stored. It is read only straight after that assignment.
        /// </summary>
        private vodek messagesSerializer;

        /// <summary>
        /// Returns the instance bwcgy.mxala yields for ns + "/" + name, or builds one and passes it
        /// to bwcgy.lslvb. With a null name, C# concatenation treats null as empty, so ns "urn:a"
        /// gives the key "urn:a/". That is the key every wrapper constructor below asks for.
        /// </summary>
        public static eelpj hpaxj(string name, string ns)
        {
            eelpj serializer = bwcgy.mxala<eelpj>(ns + "/" + name);
            // Only a null result leads to construction. lslvb is called after the constructor has
            // returned, so it receives a fully built object.
            if (serializer is null)
            {
                serializer = new eelpj(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Adds no state beyond the base, so messagesSerializer stays null until the first write
        /// whose value has a zboyb.
        /// </summary>
        public eelpj(string name, string ns)
            : base(name, ns)
        {
        }
        /// <summary>
        /// Runs three steps that must stay in this order: open the wrapper when lnjbk is set, write
        /// value.zboyb, then close the wrapper under the same check. value must not be null,
        /// because value.zboyb is read without a check and a null value throws
        /// NullReferenceException.
        /// </summary>
        public override void oikhp(XmlWriter writer, ktpli value)
        {
            // When lnjbk is null nothing is opened here, and the content goes straight into
            // whatever element the caller has open on writer.
            if (!(lnjbk is null))
            {
                // loydc serves as the namespace and is also the input to bweyu.jnlhh, which
                // supplies the prefix for the element named lnjbk.
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }

            // A null zboyb writes nothing between the tags. With lnjbk set the result is an empty
            // element, and with lnjbk null the call writes nothing at all.
            if (!(value.zboyb is null))
            {
                // The vodek is fetched on each such call, not once in the constructor. Its element
                // name and namespace are fixed literals, not the name and ns this instance was
                // built with.
                messagesSerializer = vodek.duhir("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                messagesSerializer.oikhp(writer, value.zboyb);
            }

            if (!(lnjbk is null))
            {
                // Closes the element opened above. The pairing holds only if lnjbk has the same
                // nullness at both checks, or the writer is left with an element that is unclosed
                // or closed too early.
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a zklqh by delegating to an eelpj. The call to responseSerializer compiles only
    /// because zklqh converts implicitly to ktpli, so the content written is whatever eelpj writes
    /// for that ktpli.
    /// </summary>
    internal class kdesz : isfaw<zklqh>
    {
        /// <summary>
        /// Set once in the constructor and never reassigned afterwards.
        /// </summary>
        private eelpj responseSerializer;

        /// <summary>
        /// With name "X" and ns "urn:a", the key is "urn:a/X", while the eelpj this object holds is
        /// requested under "urn:a/". A null name here would produce the same string as that eelpj
        /// key.
        /// </summary>
        public static kdesz qhaew(string name, string ns)
        {
            kdesz serializer = bwcgy.mxala<kdesz>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new kdesz(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Gets the eelpj through hpaxj rather than new, so wrappers built with the same ns reuse
        /// an instance whenever mxala finds one. This runs before the new kdesz is passed to lslvb.
        /// </summary>
        public kdesz(string name, string ns)
            : base(name, ns)
        {
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// If both this lnjbk and the inner eelpj's lnjbk are set, two nested elements surround the
        /// ResponseMessages content, with this one outermost.
        /// </summary>
        public override void oikhp(XmlWriter writer, zklqh value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            // The inner serializer writes its own wrapper, if any, and the zboyb content between
            // this class's start and end tags.
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Same layout as kdesz, for phkgv values, which must convert implicitly to ktpli for the
    /// delegated call to compile.
    /// </summary>
    internal class dyfvp : isfaw<phkgv>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Builds a new dyfvp only when mxala returns null for ns + "/" + name. A found instance is
        /// returned unchanged.
        /// </summary>
        public static dyfvp gxhte(string name, string ns)
        {
            dyfvp serializer = bwcgy.mxala<dyfvp>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new dyfvp(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public dyfvp(string name, string ns)
            : base(name, ns)
        {
            // Calling hpaxj here means an eelpj may be created and passed to lslvb before this
            // dyfvp itself is registered by gxhte.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// The start element must come before the delegated content and the end element after it,
        /// or the content would land outside this wrapper.
        /// </summary>
        public override void oikhp(XmlWriter writer, phkgv value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Wraps hqydf values. Apart from the value type and factory name, its field and steps match
    /// the neighbouring classes.
    /// </summary>
    internal class rwtot : isfaw<hqydf>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// For ns "urn:b" and name "R", the lookup key is "urn:b/R". A different name under the
        /// same ns gives a different key.
        /// </summary>
        public static rwtot heefy(string name, string ns)
        {
            rwtot serializer = bwcgy.mxala<rwtot>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new rwtot(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public rwtot(string name, string ns)
            : base(name, ns)
        {
            // The name argument is not forwarded. The inner eelpj always gets null, and only ns is
            // shared with it.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// With lnjbk null, this method writes exactly what the inner eelpj writes and adds no
        /// element of its own.
        /// </summary>
        public override void oikhp(XmlWriter writer, hqydf value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes spsve values through the eelpj held in responseSerializer.
    /// </summary>
    internal class txfga : isfaw<spsve>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Looks up, then creates and registers only on a null result, keyed by namespace, slash
        /// and name.
        /// </summary>
        public static txfga fyyol(string name, string ns)
        {
            txfga serializer = bwcgy.mxala<txfga>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new txfga(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public txfga(string name, string ns)
            : base(name, ns)
        {
            // The eelpj comes from the same factory used by every sibling class, with the same
            // null name.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// A null value is passed on to eelpj.oikhp. That method reads value.zboyb and throws
        /// NullReferenceException, after this method may already have written its start element.
        /// </summary>
        public override void oikhp(XmlWriter writer, spsve value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes yvthj values. yvthj must be implicitly convertible to ktpli for the delegated
    /// call to compile.
    /// </summary>
    internal class bwggq : isfaw<yvthj>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Reuses what mxala returns for the composed key. Otherwise it constructs a bwggq and
        /// passes it to lslvb before returning it.
        /// </summary>
        public static bwggq wszra(string name, string ns)
        {
            bwggq serializer = bwcgy.mxala<bwggq>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new bwggq(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public bwggq(string name, string ns)
            : base(name, ns)
        {
            // Binds the inner serializer at construction, so oikhp never has to look it up.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Opens the element named lnjbk in namespace loydc when lnjbk is set, delegates, then
        /// closes that element under the same check.
        /// </summary>
        public override void oikhp(XmlWriter writer, yvthj value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes ottal values. It holds no state except the inner eelpj.
    /// </summary>
    internal class edowa : isfaw<ottal>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// An empty name gives the same key as a null one, since both concatenate to ns + "/".
        /// </summary>
        public static edowa pmbwj(string name, string ns)
        {
            edowa serializer = bwcgy.mxala<edowa>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new edowa(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public edowa(string name, string ns)
            : base(name, ns)
        {
            // Both this edowa and its inner eelpj are created from the same ns value.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Nothing is written after the delegated call except the closing tag, so the eelpj output
        /// is the whole body of this element.
        /// </summary>
        public override void oikhp(XmlWriter writer, ottal value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes qoffr values by wrapping eelpj output in an optional element.
    /// </summary>
    internal class hebix : isfaw<qoffr>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// The generic argument to mxala is hebix, so the result is already typed and needs no cast
        /// before the null check.
        /// </summary>
        public static hebix szokm(string name, string ns)
        {
            hebix serializer = bwcgy.mxala<hebix>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new hebix(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public hebix(string name, string ns)
            : base(name, ns)
        {
            // Fetched once here, so every oikhp call on this instance uses the same eelpj object.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// If lnjbk is null, the start and end calls are both skipped, which keeps the writer's
        /// element depth unchanged.
        /// </summary>
        public override void oikhp(XmlWriter writer, qoffr value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes dsjsf values through the eelpj held in responseSerializer.
    /// </summary>
    internal class mxezh : isfaw<dsjsf>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Returns the existing mxezh for ns + "/" + name when there is one; otherwise a new one,
        /// after lslvb has received it.
        /// </summary>
        public static mxezh iealf(string name, string ns)
        {
            mxezh serializer = bwcgy.mxala<mxezh>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new mxezh(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public mxezh(string name, string ns)
            : base(name, ns)
        {
            // The inner eelpj is requested under ns + "/", whatever name this mxezh has.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Emits an optional wrapper around the eelpj output. The end element is written only when
        /// a start element was.
        /// </summary>
        public override void oikhp(XmlWriter writer, dsjsf value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes xpowh values; the value reaches eelpj as a ktpli.
    /// </summary>
    internal class uinra : isfaw<xpowh>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Example key: ns "urn:c" and name "U" give "urn:c/U".
        /// </summary>
        public static uinra qpfgi(string name, string ns)
        {
            uinra serializer = bwcgy.mxala<uinra>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new uinra(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public uinra(string name, string ns)
            : base(name, ns)
        {
            // No check follows this call, so a null result from hpaxj would surface only later, as
            // a NullReferenceException when oikhp is called.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// The delegated call writes the inner wrapper, if any, plus the zboyb content, between
        /// this element's tags.
        /// </summary>
        public override void oikhp(XmlWriter writer, xpowh value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes mfyuz values with the same structure as the classes above.
    /// </summary>
    internal class klxel : isfaw<mfyuz>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// A new klxel is built only when mxala gives null.
        /// </summary>
        public static klxel itcrm(string name, string ns)
        {
            klxel serializer = bwcgy.mxala<klxel>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new klxel(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public klxel(string name, string ns)
            : base(name, ns)
        {
            // Every klxel built with the same ns asks hpaxj for the same eelpj key.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Keeps the order: open the optional wrapper, delegate, close the wrapper.
        /// </summary>
        public override void oikhp(XmlWriter writer, mfyuz value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes opeyb values through the eelpj held in responseSerializer.
    /// </summary>
    internal class dcmje : isfaw<opeyb>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Uses the same key pattern, namespace then slash then name, for both lookup and creation.
        /// </summary>
        public static dcmje irxlc(string name, string ns)
        {
            dcmje serializer = bwcgy.mxala<dcmje>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new dcmje(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public dcmje(string name, string ns)
            : base(name, ns)
        {
            // The name passed to this constructor goes only to the base, never to the inner
            // serializer.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// A value whose zboyb is null, written with lnjbk null on both this class and the inner
        /// eelpj, produces no output at all.
        /// </summary>
        public override void oikhp(XmlWriter writer, opeyb value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes ydnst values. ydnst must convert implicitly to ktpli.
    /// </summary>
    internal class owdyb : isfaw<ydnst>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Returns a found owdyb directly; otherwise builds, registers through lslvb, and returns
        /// the new one.
        /// </summary>
        public static owdyb nxduo(string name, string ns)
        {
            owdyb serializer = bwcgy.mxala<owdyb>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new owdyb(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public owdyb(string name, string ns)
            : base(name, ns)
        {
            // Resolved during construction, before the factory hands this object to lslvb.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// The element prefix is computed from loydc on each call through bweyu.jnlhh.
        /// </summary>
        public override void oikhp(XmlWriter writer, ydnst value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes hhzat values by delegating to an eelpj.
    /// </summary>
    internal class ztxqn : isfaw<hhzat>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// For ns "urn:d" and name "Z", the key is "urn:d/Z", and the held eelpj is requested under
        /// "urn:d/".
        /// </summary>
        public static ztxqn axwxt(string name, string ns)
        {
            ztxqn serializer = bwcgy.mxala<ztxqn>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new ztxqn(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public ztxqn(string name, string ns)
            : base(name, ns)
        {
            // Shares the namespace but not the name with the inner eelpj.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Opening and closing are guarded by the same lnjbk check, so the tags stay balanced when
        /// lnjbk is unchanged between them.
        /// </summary>
        public override void oikhp(XmlWriter writer, hhzat value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes tykie values through the eelpj held in responseSerializer.
    /// </summary>
    internal class ionsw : isfaw<tykie>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Creation happens only on a null lookup result, and registration follows construction.
        /// </summary>
        public static ionsw cnzmi(string name, string ns)
        {
            ionsw serializer = bwcgy.mxala<ionsw>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new ionsw(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public ionsw(string name, string ns)
            : base(name, ns)
        {
            // Obtaining the eelpj may itself construct and register one, if none is found under ns
            // + "/".
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// The tykie is passed as a ktpli, so eelpj reads its zboyb member.
        /// </summary>
        public override void oikhp(XmlWriter writer, tykie value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes qkbui values with an optional outer element.
    /// </summary>
    internal class nhuhi : isfaw<qkbui>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Returns either the looked-up nhuhi or a newly registered one for the composed key.
        /// </summary>
        public static nhuhi xicmd(string name, string ns)
        {
            nhuhi serializer = bwcgy.mxala<nhuhi>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new nhuhi(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public nhuhi(string name, string ns)
            : base(name, ns)
        {
            // The null name gives the inner eelpj the key ns + "/".
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// With lnjbk set, the output is one element from this class, with the eelpj output inside
        /// it.
        /// </summary>
        public override void oikhp(XmlWriter writer, qkbui value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes ziobx values through an eelpj.
    /// </summary>
    internal class epbyw : isfaw<ziobx>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Key example: ns "urn:e" with name "E" gives "urn:e/E".
        /// </summary>
        public static epbyw zzsaj(string name, string ns)
        {
            epbyw serializer = bwcgy.mxala<epbyw>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new epbyw(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public epbyw(string name, string ns)
            : base(name, ns)
        {
            // Set before construction finishes and never changed after.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Delegation sits between the guarded start and end calls, so the eelpj output is always
        /// inside this element when there is one.
        /// </summary>
        public override void oikhp(XmlWriter writer, ziobx value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes mssra values; mssra must be implicitly convertible to ktpli.
    /// </summary>
    internal class gtjsn : isfaw<mssra>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Only a null result from mxala causes a new gtjsn to be built and passed to lslvb.
        /// </summary>
        public static gtjsn qtlqg(string name, string ns)
        {
            gtjsn serializer = bwcgy.mxala<gtjsn>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new gtjsn(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public gtjsn(string name, string ns)
            : base(name, ns)
        {
            // Uses the shared eelpj factory with a null name and this class's ns.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Adds no content of its own beyond the optional wrapper element.
        /// </summary>
        public override void oikhp(XmlWriter writer, mssra value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes mehif values through the eelpj held in responseSerializer.
    /// </summary>
    internal class gjrtv : isfaw<mehif>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// The lookup key is built from ns and name exactly as in hpaxj.
        /// </summary>
        public static gjrtv voujq(string name, string ns)
        {
            gjrtv serializer = bwcgy.mxala<gjrtv>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new gjrtv(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public gjrtv(string name, string ns)
            : base(name, ns)
        {
            // The inner eelpj is requested under ns + "/", the same key the sibling classes use
            // for their ns.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Start, delegated content and end are written in that fixed order.
        /// </summary>
        public override void oikhp(XmlWriter writer, mehif value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes tpkrx values with the same delegating structure.
    /// </summary>
    internal class gaqol : isfaw<tpkrx>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// A found gaqol is returned as is; a new one is registered before it is returned.
        /// </summary>
        public static gaqol dvjps(string name, string ns)
        {
            gaqol serializer = bwcgy.mxala<gaqol>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new gaqol(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public gaqol(string name, string ns)
            : base(name, ns)
        {
            // Requests the inner serializer by namespace only, with the name left null.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// When lnjbk is null, the output is exactly the eelpj output for this value.
        /// </summary>
        public override void oikhp(XmlWriter writer, tpkrx value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes lgmkw values through an eelpj.
    /// </summary>
    internal class qhqhb : isfaw<lgmkw>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// For ns "urn:f" and name "Q", the key is "urn:f/Q".
        /// </summary>
        public static qhqhb yidjc(string name, string ns)
        {
            qhqhb serializer = bwcgy.mxala<qhqhb>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new qhqhb(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public qhqhb(string name, string ns)
            : base(name, ns)
        {
            // Set once; oikhp reads it without a null check.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Wraps the delegated output in the element named lnjbk when lnjbk is set.
        /// </summary>
        public override void oikhp(XmlWriter writer, lgmkw value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes gdqlr values; the value is passed to eelpj as a ktpli.
    /// </summary>
    internal class kchtn : isfaw<gdqlr>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// A new kchtn is constructed and handed to lslvb only when mxala returns null.
        /// </summary>
        public static kchtn ceumg(string name, string ns)
        {
            kchtn serializer = bwcgy.mxala<kchtn>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new kchtn(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public kchtn(string name, string ns)
            : base(name, ns)
        {
            // Runs hpaxj with a null name, which may create and register an eelpj for ns + "/".
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// End element only after the inner write, and only when the start element was written.
        /// </summary>
        public override void oikhp(XmlWriter writer, gdqlr value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes wfelx values through the eelpj held in responseSerializer.
    /// </summary>
    internal class lsuod : isfaw<wfelx>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Returns the lsuod found under ns + "/" + name, or a newly registered one.
        /// </summary>
        public static lsuod ozpap(string name, string ns)
        {
            lsuod serializer = bwcgy.mxala<lsuod>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new lsuod(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public lsuod(string name, string ns)
            : base(name, ns)
        {
            // The inner serializer is shared by key with every other class built for this ns.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Brackets the eelpj output with this class's optional element.
        /// </summary>
        public override void oikhp(XmlWriter writer, wfelx value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes gscsa values by delegation.
    /// </summary>
    internal class lgfen : isfaw<gscsa>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Key example: ns "urn:g" and name "L" give "urn:g/L".
        /// </summary>
        public static lgfen rklir(string name, string ns)
        {
            lgfen serializer = bwcgy.mxala<lgfen>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new lgfen(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public lgfen(string name, string ns)
            : base(name, ns)
        {
            // Only ns reaches the inner eelpj; the name stays with the base.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// A null gscsa throws inside the delegated call, when eelpj reads zboyb.
        /// </summary>
        public override void oikhp(XmlWriter writer, gscsa value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes usydh values through an eelpj.
    /// </summary>
    internal class dpxxu : isfaw<usydh>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Construction and lslvb registration happen only on a null lookup.
        /// </summary>
        public static dpxxu tzbvz(string name, string ns)
        {
            dpxxu serializer = bwcgy.mxala<dpxxu>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new dpxxu(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public dpxxu(string name, string ns)
            : base(name, ns)
        {
            // Fetched at construction, so oikhp needs no lookup.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Writes the start element, the delegated content and the end element, in that order, the
        /// wrapper parts only when lnjbk is set.
        /// </summary>
        public override void oikhp(XmlWriter writer, usydh value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes itzea values; itzea must convert implicitly to ktpli.
    /// </summary>
    internal class pykoa : isfaw<itzea>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Returns an existing pykoa for the key, or builds and registers a new one.
        /// </summary>
        public static pykoa xccrc(string name, string ns)
        {
            pykoa serializer = bwcgy.mxala<pykoa>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new pykoa(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public pykoa(string name, string ns)
            : base(name, ns)
        {
            // The null name means the inner eelpj key is ns followed by a slash.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// The tags are balanced when lnjbk is unchanged between the two checks.
        /// </summary>
        public override void oikhp(XmlWriter writer, itzea value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes ksvfs values through the eelpj held in responseSerializer.
    /// </summary>
    internal class ajqpq : isfaw<ksvfs>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// For ns "urn:h" and name "A", the key is "urn:h/A".
        /// </summary>
        public static ajqpq wajch(string name, string ns)
        {
            ajqpq serializer = bwcgy.mxala<ajqpq>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new ajqpq(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public ajqpq(string name, string ns)
            : base(name, ns)
        {
            // Asks hpaxj for the namespace-level eelpj.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Nothing but the optional wrapper is added around the eelpj output.
        /// </summary>
        public override void oikhp(XmlWriter writer, ksvfs value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes kteqv values by delegation to an eelpj.
    /// </summary>
    internal class unytu : isfaw<kteqv>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// A null lookup result triggers construction and then lslvb.
        /// </summary>
        public static unytu fkxoa(string name, string ns)
        {
            unytu serializer = bwcgy.mxala<unytu>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new unytu(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public unytu(string name, string ns)
            : base(name, ns)
        {
            // Never reassigned after this line.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// The delegated call writes the ResponseMessages content when the value's zboyb is not
        /// null.
        /// </summary>
        public override void oikhp(XmlWriter writer, kteqv value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes bedoo values with an optional wrapper element.
    /// </summary>
    internal class kwayt : isfaw<bedoo>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Looks up by ns + "/" + name and builds a new instance only when none is returned.
        /// </summary>
        public static kwayt xbhld(string name, string ns)
        {
            kwayt serializer = bwcgy.mxala<kwayt>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new kwayt(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public kwayt(string name, string ns)
            : base(name, ns)
        {
            // The same eelpj key, ns + "/", as every sibling built with this ns.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// With both lnjbk values null and a null zboyb, nothing is written.
        /// </summary>
        public override void oikhp(XmlWriter writer, bedoo value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes jazjn values through an eelpj.
    /// </summary>
    internal class aanye : isfaw<jazjn>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Key example: ns "urn:i" and name "J" give "urn:i/J".
        /// </summary>
        public static aanye eqslk(string name, string ns)
        {
            aanye serializer = bwcgy.mxala<aanye>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new aanye(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public aanye(string name, string ns)
            : base(name, ns)
        {
            // Gets the inner serializer before this object is registered by eqslk.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// The start element uses loydc both as the namespace and, through bweyu.jnlhh, as the
        /// source of the prefix.
        /// </summary>
        public override void oikhp(XmlWriter writer, jazjn value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes wvjrc values; wvjrc must be implicitly convertible to ktpli.
    /// </summary>
    internal class aatmy : isfaw<wvjrc>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Returns the found aatmy or a newly built one that has been passed to lslvb.
        /// </summary>
        public static aatmy iasrt(string name, string ns)
        {
            aatmy serializer = bwcgy.mxala<aatmy>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new aatmy(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public aatmy(string name, string ns)
            : base(name, ns)
        {
            // Bound once, reused for every write.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Delegates between the guarded start and end element calls.
        /// </summary>
        public override void oikhp(XmlWriter writer, wvjrc value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes vhyph values through the eelpj held in responseSerializer.
    /// </summary>
    internal class bionw : isfaw<vhyph>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Only a null from mxala leads to a new bionw.
        /// </summary>
        public static bionw dneia(string name, string ns)
        {
            bionw serializer = bwcgy.mxala<bionw>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new bionw(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public bionw(string name, string ns)
            : base(name, ns)
        {
            // The name is dropped for the inner eelpj and only ns is passed.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// The end element closes only the element this method opened.
        /// </summary>
        public override void oikhp(XmlWriter writer, vhyph value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes rjpzw values by delegation.
    /// </summary>
    internal class ykcau : isfaw<rjpzw>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// For ns "urn:j" and name "K", the key is "urn:j/K".
        /// </summary>
        public static ykcau cnrux(string name, string ns)
        {
            ykcau serializer = bwcgy.mxala<ykcau>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new ykcau(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public ykcau(string name, string ns)
            : base(name, ns)
        {
            // May cause an eelpj to be created for ns + "/" if none is found.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// The output is the optional wrapper around whatever eelpj writes for the value.
        /// </summary>
        public override void oikhp(XmlWriter writer, rjpzw value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes xsquo values through an eelpj.
    /// </summary>
    internal class hbnxv : isfaw<xsquo>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Construction and registration happen together, only on a null lookup.
        /// </summary>
        public static hbnxv dsioh(string name, string ns)
        {
            hbnxv serializer = bwcgy.mxala<hbnxv>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new hbnxv(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public hbnxv(string name, string ns)
            : base(name, ns)
        {
            // The same inner key pattern as the classes above.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// A null xsquo throws in the delegated call, possibly after this wrapper's start tag has
        /// been written.
        /// </summary>
        public override void oikhp(XmlWriter writer, xsquo value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes vowhl values with an optional wrapper element.
    /// </summary>
    internal class kadhs : isfaw<vowhl>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Returns the kadhs already found under the key, or a new, registered one.
        /// </summary>
        public static kadhs lthee(string name, string ns)
        {
            kadhs serializer = bwcgy.mxala<kadhs>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new kadhs(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public kadhs(string name, string ns)
            : base(name, ns)
        {
            // Set here and never reassigned.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Keeps the fixed order: start, delegate, end.
        /// </summary>
        public override void oikhp(XmlWriter writer, vowhl value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes xzhnu values through the eelpj held in responseSerializer.
    /// </summary>
    internal class zmoql : isfaw<xzhnu>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// Key example: ns "urn:k" and name "M" give "urn:k/M".
        /// </summary>
        public static zmoql vplna(string name, string ns)
        {
            zmoql serializer = bwcgy.mxala<zmoql>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new zmoql(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public zmoql(string name, string ns)
            : base(name, ns)
        {
            // Shares the namespace-level eelpj key with its siblings.
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// Skips both wrapper calls when lnjbk is null.
        /// </summary>
        public override void oikhp(XmlWriter writer, xzhnu value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes cmjqr values by delegation to an eelpj, as every wrapper class in this namespace
    /// block does.
    /// </summary>
    internal class fgqsk : isfaw<cmjqr>
    {
        private eelpj responseSerializer;

        /// <summary>
        /// A null lookup result leads to a new fgqsk, which goes to lslvb before it is returned.
        /// </summary>
        public static fgqsk aafkg(string name, string ns)
        {
            fgqsk serializer = bwcgy.mxala<fgqsk>(ns + "/" + name);
            if (serializer is null)
            {
                serializer = new fgqsk(name, ns);
                bwcgy.lslvb(serializer);
            }
            return serializer;
        }

        public fgqsk(string name, string ns)
            : base(name, ns)
        {
            // Requests the eelpj with a null name, so its key is ns + "/".
            responseSerializer = eelpj.hpaxj(null, ns);
        }
        /// <summary>
        /// The eelpj output is placed inside this element when lnjbk is set, and written directly
        /// otherwise.
        /// </summary>
        public override void oikhp(XmlWriter writer, cmjqr value)
        {
            if (!(lnjbk is null))
            {
                writer.WriteStartElement(bweyu.jnlhh(loydc), lnjbk, loydc);
            }
            responseSerializer.oikhp(writer, value);
            if (!(lnjbk is null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
