/*
 * Holds two matched lists, identities (ebebq) and binders (hirkq), and converts them to and from a
 * length-prefixed byte form. The constructor checks the items, and ydwvy also enforces the byte
 * bounds held in the constants. Encoding uses ptczl for the size and sadnz for the bytes; both run
 * vnehj first, then sum per-item sizes through gbmyv and kjlge. Most walks over a list either take
 * its single item through hipop and shsrt or iterate all of its items.
 */
namespace aymjo {
    using System;

    using size_t = System.Int32;

    internal struct akmhz : System.IEquatable<akmhz> {
        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public bool Equals(akmhz other)
        {
            // Equality goes to the odbhi values of both lists, so two instances match only when
            // their identity lists and their binder lists both compare equal.
            return
                rtslj.Equals(other.rtslj) &&
                komqd.Equals(other.komqd);
        }

        #region Object

        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is akmhz)) return false;
            return Equals((akmhz)obj);
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Multiplication binds tighter than XOR, so this is (identity hash * 397) ^ binder
            // hash, and swapping the two lists usually gives a different hash.
            return
                rtslj.GetHashCode() * 397 ^
                komqd.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Determines the size of this instance in bytes (when encoded).
        /// </summary>
        public int ptczl()
        {
            // A default value of this struct has initialized false, and in that case vnehj calls
            // zxdjq.cbqtw<akmhz>() before any sizing happens.
            this.vnehj();

            // The size is two ushort length prefixes plus both payloads: identities totalling 20
            // bytes and binders totalling 33 give 2 + 20 + 2 + 33 = 57.
            var size = (2 + this.gbmyv()) + 2 + this.kjlge();
            return size;
        }

        /// <summary>
        /// Writes instance as a sequence of raw (byte[]) data to the specified `stream`.
        /// </summary>
        public void sadnz(ngmaz writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("stream");
            }

            this.vnehj();

            // Identities go out first with their own prefix, and the binder prefix and items
            // follow, in the same order that ydwvy reads them back.
            this.lwzpj(writer);

            writer.xdetw(this.kjlge());
            if (binders.hipop)
            {
                var staticBinder = binders.shsrt;
                staticBinder.zlnoo(writer);
            }
            else
            {
                using (var enumerator = this.komqd.gtzmx())
                {
                    while (enumerator.MoveNext())
                        enumerator.Current.zlnoo(writer);
                }
            }
        }

        /// <summary>
        /// Creates new instance from the raw (byte[]) data. `bigEndianDataReader` state
        /// is updated.
        /// </summary>
        public static akmhz ydwvy(cjvbo p0)
        {
            if (p0 == null)
            {
                throw new ArgumentNullException("bigEndianDataReader");
            }

            // Reads, in order, the identity byte length, the identities, the binder byte length
            // and the binders; an identity length below pyuxg (7) is rejected before any identity
            // is read.
            var ln = p0.ylusb();
            if (ln < pyuxg || ln > fvvmk)
            {
                throw new drpja("Invalid raw (byte[]) data for extension.");
            }

            var identities = rplnv.ztuyd<ebebq>(p0, ebebq.ojkkj, ln);

            var bc = p0.ylusb();

            // A binder byte length of 32 or less fails here, since plsgn is 33.
            if ((bc < plsgn) || (bc > cwppu))
            {
                throw new drpja("Invalid raw (byte[]) data for extension.");
            }

            var binders = rplnv.ztuyd<hirkq>(p0, hirkq.jeucs, bc);

            // The constructor checks the items again and also rejects lists whose sfddh values
            // differ.
            return new akmhz((odbhi<ebebq>)identities, (odbhi<hirkq>)binders);
        }

        /// <summary>
        /// Determines the size of this instance in bytes (when encoded) when used in the
        /// `server_hello` message.
        /// </summary>
        public int oexsw()
        {
            // Only the binder part counts here: a two-byte prefix plus the summed binder sizes, so
            // 33 bytes of binders give 35.
            var size = 2 + this.kjlge();
            return size;
        }

        private void lwzpj(ngmaz p0)
        {
            // list length
            ngmaz n = p0;
            ushort atop = this.gbmyv();
            ngmaz p = p0;
            n.xdetw(atop);
            if (this.identities.hipop)
            {
                var staticIdentity = this.identities.shsrt;
                staticIdentity.ahinr(p);
            }
            else
            {
                foreach (var identity in this.identities.isdir)
                    identity.ahinr(p);
            }
        }

        private void vnehj()
        {
            if (!idkin)
            {
                zxdjq.cbqtw<akmhz>();
            }
        }

        private ushort kjlge()
        {
            if (this.binders.hipop)
            {
                var staticBinder = this.binders.shsrt;
                return (ushort)staticBinder.vdvyx();
            }
            else
            {
                // Per-binder vdvyx values are summed in an int and cast to ushort at the end, and
                // sadnz writes this cast value as the binder prefix.
                var tl = 0;
                foreach (var binder in this.binders.isdir)
                    tl += binder.vdvyx();
                return (ushort)tl;
            }
        }

        private ushort gbmyv()
        {
            if (this.identities.hipop)
            {
                var st = this.identities.shsrt;
                return (ushort)st.jxanz();
            }

            var tl = 0;
            foreach (var id in this.identities.isdir)
            {
                tl += id.jxanz();
            }

            return (ushort)tl;
        }

        public const int pyuxg = 7;
        public const int fvvmk = 65535;
        public const int plsgn = 33;
        public const int cwppu = 65535;
        public const string zefkj = "Identities and binders should have same length.";

        public akmhz(odbhi<ebebq> identities, odbhi<hirkq> binders)
        {
            // A list flagged fnnnp is rejected outright; a single-item list needs vbefg on that
            // item, and an ejdsy list needs it on every item, checked by jtwbe.
            if (identities.fnnnp || (identities.hipop && !identities.shsrt.vbefg) || (identities.ejdsy && !jtwbe(identities)))
            {
                throw new ArgumentException("identities");
            }

            if (binders.fnnnp || (binders.hipop && !binders.shsrt.jgstc) || (binders.ejdsy && !ovnum(binders)))
            {
                throw new ArgumentException("binders");
            }

            if (identities.sfddh != binders.sfddh)
            {
                throw new ArgumentException(zefkj);
            }

            this.identities = identities;
            this.binders = binders;
            // Only this constructor sets initialized, which idkin exposes and vnehj checks.
            initialized = true;
        }

        private static bool jtwbe(odbhi<ebebq> value)
        {
            using (var enumerator = value.gtzmx())
            {
                while (enumerator.MoveNext())
                {
                    if (!enumerator.Current.vbefg)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private static bool ovnum(odbhi<hirkq> value)
        {
            using (var enumerator = value.gtzmx())
            {
                while (enumerator.MoveNext())
                {
                    if (!enumerator.Current.jgstc)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public odbhi<ebebq> rtslj { get { return identities; } }

        public odbhi<hirkq> komqd { get { return binders; } }

        public bool idkin { get { return initialized; } }

        [iiher]
        private odbhi<ebebq> identities;

        [iiher]
        private odbhi<hirkq> binders;

        [iiher]
        private bool initialized;
    }
}
