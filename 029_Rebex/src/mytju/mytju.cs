/*
 * Models extension records with a length prefix, three concrete record kinds, and a
 * certificate-style entry that owns a list of records. The abstract uzjjj holds either raw bytes
 * or a writer delegate, together with the total size it emits. vyuay turns raw bytes into a
 * ghovv<T> whose deserializer later produces the typed struct. In the other direction, lxvyg,
 * qhwqr and yzqss each convert into a ghovv<T> whose writer emits a ushort length and then the
 * body. Their FromExtension methods read that same layout back from hapcz, so writers and readers
 * must agree on the order of the prefixes. xhney wraps a record list for lookup by type and for
 * the total size, and ypigp delegates its extension queries to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace mytju
{
    /// <summary>
    /// Holds one entry of kind plobs with its two byte payloads and its extension list. The
    /// constructor decides which payload must be present, and every extension query goes through
    /// extensionSet.
    /// </summary>
    internal struct ypigp : IEquatable<ypigp>, tqutx
    {
        public const string rerit = "CertificateEntry";
        [wbgkc]
        private plobs certificateType;
        [wbgkc]
        private txedd<byte> subjectPublicKeyInfo;
        [wbgkc]
        private txedd<byte> certificateData;
        [wbgkc]
        private txedd<uzjjj> extensions;
        /// <summary>
        /// Built once in the constructor from extensions and reused by nazdb, wfhvp and sdaau.
        /// </summary>
        [wbgkc]
        private tqutx extensionSet;

        /// <summary>
        /// The required payload depends on type. afhut needs certData and espyg needs
        /// asn1SubjectPublicKeyInfo, and each is rejected when vbrqz is set. The other payload is
        /// stored as given, and any other type throws ArgumentException.
        /// </summary>
        public ypigp(plobs type, txedd<byte> asn1SubjectPublicKeyInfo, txedd<byte> certData, txedd<uzjjj> extensions)
        {
            if (type == plobs.afhut)
            {
                if (certData.vbrqz)
                {
                    throw new ArgumentNullException(fs.gh(52814));
                }
            }
            else if (type == plobs.espyg)
            {
                if (asn1SubjectPublicKeyInfo.vbrqz)
                {
                    throw new ArgumentNullException(fs.gh(52855));
                }
            }
            else
            {
                throw new ArgumentException(fs.gh(53734));
            }
            this.certificateType = type;
            this.subjectPublicKeyInfo = asn1SubjectPublicKeyInfo;
            this.certificateData = certData;
            this.extensions = extensions;
            // qbpob returns the shared empty set when the list is vbrqz, so this field is set
            // after the constructor whether or not the list has content.
            this.extensionSet = xhney.qbpob(this.extensions);
        }

        public plobs pkmmw
        {
            get
            {
                return this.certificateType;
            }
        }

        public txedd<byte> ubxdu
        {
            get
            {
                return this.subjectPublicKeyInfo;
            }
        }

        public txedd<byte> afhur
        {
            get
            {
                return this.certificateData;
            }
        }

        /// <summary>
        /// Returns the payload the constructor required: certificate data for afhut, and the
        /// subject public key info for every other type, which after the constructor's check can
        /// only be espyg.
        /// </summary>
        public txedd<byte> sofce()
        {
            if (this.pkmmw != plobs.afhut)
            {
                return this.ubxdu;
            }
            return this.afhur;
        }

        public txedd<uzjjj> ymzkv
        {
            get
            {
                return this.extensions;
            }
        }

        public tqutx xdvqc
        {
            get
            {
                return this.extensionSet;
            }
        }

        public IEnumerable<uzjjj> nazdb(rofdf type)
        {
            return this.xdvqc.nazdb(type);
        }

        /// <summary>
        /// The sum of the records' rvwmu values, or 0 when the set is the shared empty one.
        /// </summary>
        public int wfhvp()
        {
            return this.xdvqc.wfhvp();
        }

        public bool sdaau(rofdf type)
        {
            return this.xdvqc.sdaau(type);
        }

        /// <summary>
        /// Compares type, both payloads and the extension list. extensionSet is not compared
        /// because it is derived from the list.
        /// </summary>
        public bool Equals(ypigp other)
        {
            if (this.pkmmw != other.pkmmw)
            {
                return false;
            }
            if (!this.ubxdu.Equals(other.ubxdu))
            {
                return false;
            }
            if (!this.afhur.Equals(other.afhur))
            {
                return false;
            }
            return this.ymzkv.Equals(other.ymzkv);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is ypigp)
            {
                return this.Equals((ypigp)obj);
            }
            return false;
        }

        /// <summary>
        /// Combines the same four values that Equals checks using the multiply-by-397-and-xor
        /// pattern, so equal entries hash alike. The enum is narrowed to byte first.
        /// </summary>
        public override int GetHashCode()
        {
            return (((byte)this.pkmmw * 397 ^ this.ubxdu.GetHashCode()) * 397 ^ this.afhur.GetHashCode()) * 397 ^ this.ymzkv.GetHashCode();
        }

        /// <summary>
        /// The text is whatever sybdo.fqcfl builds for this entry with a new kjfpl.
        /// </summary>
        public override string ToString()
        {
            return sybdo.fqcfl(this, new kjfpl()).ToString();
        }
    }
    /// <summary>
    /// An extension value carrying a byte string whose count is checked against xgach..wtzsn when
    /// parsed. initialized tells a constructed value apart from default(lxvyg).
    /// </summary>
    internal struct lxvyg : IEquatable<lxvyg>
    {
        public const int xgach = 1;
        public const int wtzsn = 65535;
        [wbgkc]
        private bool initialized;
        [wbgkc]
        private txedd<byte> cookie;

        /// <summary>
        /// Rejects a vbrqz value with ArgumentNullException. This constructor is the only place
        /// initialized becomes true.
        /// </summary>
        public lxvyg(txedd<byte> value)
        {
            if (value.vbrqz)
            {
                throw new ArgumentNullException(fs.gh(19347));
            }
            this.cookie = value;
            this.initialized = true;
        }

        public bool ykzqv
        {
            get
            {
                return this.initialized;
            }
        }

        public txedd<byte> zvyvh
        {
            get
            {
                return this.cookie;
            }
        }

        /// <summary>
        /// Exposes FromExtension as a stored delegate so vyuay can hand it to ghovv&lt;lxvyg&gt;
        /// for deferred parsing.
        /// </summary>
        public static Func<uzjjj, lxvyg> nhdbs
        {
            get
            {
                return lxvyg.deserialize;
            }
        }

        /// <summary>
        /// Converting to a record always serializes through rkwdz. The reverse direction can throw,
        /// so it is an explicit cast.
        /// </summary>
        public static implicit operator uzjjj(lxvyg cookieExtension)
        {
            return cookieExtension.rkwdz();
        }

        public static explicit operator lxvyg(uzjjj extension)
        {
            return lxvyg.FromExtension(extension);
        }

        /// <summary>
        /// Reads hapcz as a ushort length, a ushort byte count and that many bytes. A record of
        /// another type throws InvalidCastException, and bad sizes throw cbhjk.
        /// </summary>
        private static lxvyg FromExtension(uzjjj extension)
        {
            if (extension.tbazy != rofdf.mgerf)
            {
                throw new InvalidCastException();
            }
            txedd<byte> data = extension.hapcz;
            txedd<byte> cookieData;
            using (lyjiw reader = lobxe.rlqbm.gwgjq(data))
            {
                // The outer length is only checked against a minimum of 4 here. It is not compared
                // with the count read next.
                ushort length = reader.vkxow();
                if (length < 4)
                {
                    throw new cbhjk(fs.gh(58955));
                }
                // The count must lie in xgach..wtzsn, so a zero count fails here.
                ushort cookieLength = reader.vkxow();
                if (cookieLength < xgach || cookieLength > wtzsn)
                {
                    throw new cbhjk(fs.gh(58955));
                }
                cookieData = reader.nkete(cookieLength);
                // After the bytes, ztsge.ekapr must accept the reader, otherwise parsing fails
                // with the same exception as the size checks.
                if (!ztsge.ekapr(reader))
                {
                    throw new cbhjk(fs.gh(58955));
                }
            }
            return new lxvyg(cookieData);
        }

        /// <summary>
        /// Serializes into a ghovv&lt;lxvyg&gt; that captures this value, so oifoc later returns it
        /// without reparsing. For a 10-byte value, length is 12 and the writer emits 12, then 10,
        /// then the 10 bytes (14 bytes). The base class then adds 4, giving rvwmu 16 once the type
        /// written by nlmbe is counted.
        /// </summary>
        public uzjjj rkwdz()
        {
            // lgvhx.lbobt<lxvyg> is called when this value is default(lxvyg) rather than one built
            // by the constructor.
            if (!this.ykzqv)
            {
                lgvhx.lbobt<lxvyg>();
            }
            txedd<byte> cookieData = this.zvyvh;
            ushort length = (ushort)(cookieData.qkqxh + 2);
            // The length passed last equals the first value written and excludes its own two
            // bytes. The base class adds 4 to cover that prefix and the type.
            return new ghovv<lxvyg>(rofdf.mgerf, this, writer =>
            {
                writer.ketel(length);
                writer.ketel((ushort)cookieData.qkqxh);
                odmhj.szlgk(writer, cookieData);
            }, length);
        }

        /// <summary>
        /// Two default values compare equal. A default value and a constructed one never do,
        /// because initialized differs.
        /// </summary>
        public bool Equals(lxvyg other)
        {
            if (this.ykzqv != other.ykzqv)
            {
                return false;
            }
            return this.zvyvh.Equals(other.zvyvh);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is lxvyg)
            {
                return this.Equals((lxvyg)obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.ykzqv.GetHashCode() * 397 ^ this.zvyvh.GetHashCode();
        }

        [wbgkc]
        private static Func<uzjjj, lxvyg> deserialize = new Func<uzjjj, lxvyg>(FromExtension);
    }
    /// <summary>
    /// An extension value holding an optional uint. A null value serializes to an empty body and a
    /// present one to four bytes.
    /// </summary>
    internal struct qhwqr : IEquatable<qhwqr>
    {
        [wbgkc]
        private bool initialized;
        [wbgkc]
        private uint? maxEarlyDataSize;

        public qhwqr(uint? maxEarlyDataSize)
        {
            this.maxEarlyDataSize = maxEarlyDataSize;
            this.initialized = true;
        }

        public bool qjuoo
        {
            get
            {
                return this.initialized;
            }
        }

        public uint? gdvny
        {
            get
            {
                return this.maxEarlyDataSize;
            }
        }

        public static Func<uzjjj, qhwqr> ptqer
        {
            get
            {
                return qhwqr.deserialize;
            }
        }

        public static implicit operator uzjjj(qhwqr earlyDataIndication)
        {
            return earlyDataIndication.hlkvy();
        }

        public static explicit operator qhwqr(uzjjj extension)
        {
            return qhwqr.FromExtension(extension);
        }

        /// <summary>
        /// Reads a ushort from hapcz. Any nonzero value is followed by a uint read with rykhp, and
        /// zero means no value.
        /// </summary>
        private static qhwqr FromExtension(uzjjj extension)
        {
            if (extension.tbazy != rofdf.umuyb)
            {
                throw new InvalidCastException();
            }
            uint? maxSize;
            using (lyjiw reader = lobxe.rlqbm.gwgjq(extension.hapcz))
            {
                if (reader.vkxow() != 0)
                {
                    maxSize = reader.rykhp();
                }
                else
                {
                    maxSize = null;
                }
                // ztsge.ekapr must then accept the reader, or cbhjk is thrown.
                if (!ztsge.ekapr(reader))
                {
                    throw new cbhjk(fs.gh(58955));
                }
            }
            return new qhwqr(maxSize);
        }

        public uzjjj hlkvy()
        {
            if (!this.qjuoo)
            {
                lgvhx.lbobt<qhwqr>();
            }
            uint? maxSize = this.gdvny;
            // With 16384 set, length is 4 and the writer emits 4 then the uint (6 bytes), giving
            // rvwmu 8. With null it emits only 0, and rvwmu is 4.
            ushort length = maxSize.HasValue ? (ushort)4 : (ushort)0;
            return new ghovv<qhwqr>(rofdf.umuyb, this, writer =>
            {
                writer.ketel(length);
                if (maxSize.HasValue)
                {
                    writer.fvlnv(maxSize.Value);
                }
            }, length);
        }

        /// <summary>
        /// Compares initialized and the nullable value. Two nulls are equal under the lifted ==
        /// operator.
        /// </summary>
        public bool Equals(qhwqr other)
        {
            if (this.qjuoo != other.qjuoo)
            {
                return false;
            }
            return this.gdvny == other.gdvny;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is qhwqr)
            {
                return this.Equals((qhwqr)obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.qjuoo.GetHashCode() * 397 ^ this.gdvny.GetHashCode();
        }

        [wbgkc]
        private static Func<uzjjj, qhwqr> deserialize = new Func<uzjjj, qhwqr>(FromExtension);
    }
    /// <summary>
    /// Base for one extension record. It stores either raw bytes in extensionData or a delegate
    /// that writes them, the total emitted size returned by rvwmu, and the handshake kind that
    /// vyuay uses to pick a concrete type.
    /// </summary>
    internal abstract class uzjjj : IEquatable<uzjjj>
    {
        private const string CannotReturnExtensionMessage = "Could not return TExtension.";
        [wbgkc]
        private ushort tlsLength;
        [wbgkc]
        private txedd<byte> extensionData;
        [wbgkc]
        private rofdf extensionType;
        [wbgkc]
        private fopfb handshakeType;
        /// <summary>
        /// Writes everything after the type. In the raw-bytes form it simply copies extensionData.
        /// </summary>
        private Action<glscb> writeDataWithoutType;

        /// <summary>
        /// Raw-bytes form: the data already includes its own length prefix, so the total is 2 for
        /// the type plus the data count. For 6 bytes of data, rvwmu is 8.
        /// </summary>
        protected uzjjj(rofdf extensionType, txedd<byte> extensionData, fopfb handshakeType)
        {
            this.tcbtr = writer => odmhj.szlgk(writer, extensionData);
            this.extensionType = extensionType;
            this.extensionData = extensionData;
            this.handshakeType = handshakeType;
            this.tlsLength = (ushort)(2 + extensionData.qkqxh);
        }

        protected uzjjj(rofdf extensionType, Action<glscb> writeDataWithoutTypeFunc, fopfb handshakeType, ushort extensionTlsLength) : this(extensionType, writeDataWithoutTypeFunc, extensionTlsLength)
        {
            this.handshakeType = handshakeType;
        }

        /// <summary>
        /// Writer form: extensionTlsLength excludes the two-byte prefix the delegate writes, so 4
        /// is added to cover that prefix and the type. A null delegate throws before any field is
        /// set.
        /// </summary>
        protected uzjjj(rofdf extensionType, Action<glscb> writeDataWithoutTypeFunc, ushort extensionTlsLength)
        {
            if (writeDataWithoutTypeFunc == null)
            {
                throw new ArgumentNullException(fs.gh(52840));
            }
            this.extensionType = extensionType;
            this.tcbtr = writeDataWithoutTypeFunc;
            this.tlsLength = (ushort)(4 + extensionTlsLength);
            // Defaults to efejn. The four-argument overload sets the real handshake kind after
            // this constructor runs.
            this.handshakeType = fopfb.efejn;
        }

        public rofdf tbazy
        {
            get
            {
                return this.extensionType;
            }
        }

        public bool eylfo
        {
            get
            {
                return cztwf.ifwok(this.extensionType);
            }
        }

        /// <summary>
        /// In the writer form extensionData is vbrqz, so each read runs the delegate into a new
        /// glscb and returns freshly built bytes. The raw form returns the stored bytes.
        /// </summary>
        public txedd<byte> hapcz
        {
            get
            {
                if (this.extensionData.vbrqz)
                {
                    glscb writer = new glscb();
                    this.tcbtr(writer);
                    return (txedd<byte>)writer.wgafl();
                }
                return this.extensionData;
            }
        }

        public Action<glscb> tcbtr
        {
            get
            {
                return this.writeDataWithoutType;
            }
            private set
            {
                this.writeDataWithoutType = value;
            }
        }

        public ushort rvwmu()
        {
            return this.tlsLength;
        }

        public fopfb ojqxi
        {
            get
            {
                return this.handshakeType;
            }
        }

        /// <summary>
        /// Emits the ushort type and then the delegate's bytes, which together total rvwmu.
        /// </summary>
        public void njykc(glscb writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException(fs.gh(56180));
            }
            this.nlmbe(writer);
            this.tcbtr(writer);
        }

        public void nlmbe(glscb writer)
        {
            writer.ketel((ushort)this.extensionType);
        }

        /// <summary>
        /// A raw-form record is returned as is. A writer-form record is serialized and rebuilt
        /// through vyuay, so the result is a raw-form record with the same type and handshake kind.
        /// </summary>
        public uzjjj ghggo()
        {
            if (!this.extensionData.vbrqz)
            {
                return this;
            }
            glscb writer = new glscb();
            this.tcbtr(writer);
            return uzjjj.vyuay(this.extensionType, (txedd<byte>)writer.wgafl(), this.handshakeType);
        }

        /// <summary>
        /// Compares type and the stored extensionData field only. Bytes that a writer delegate
        /// would produce are not consulted.
        /// </summary>
        public bool Equals(uzjjj other)
        {
            return this.tbazy == other.tbazy && this.extensionData.Equals(other.extensionData);
        }

        /// <summary>
        /// Succeeds only when this instance is a ghovv of exactly TExtension, otherwise it throws
        /// InvalidOperationException. The value then comes from rjiyo, which either parses raw
        /// bytes or returns the captured struct.
        /// </summary>
        public TExtension oifoc<TExtension>() where TExtension : struct
        {
            ghovv<TExtension> typedExtension = this as ghovv<TExtension>;
            if (typedExtension == null)
            {
                throw new InvalidOperationException(fs.gh(52737));
            }
            return typedExtension.rjiyo();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            uzjjj other = obj as uzjjj;
            if (other != null)
            {
                return this.Equals(other);
            }
            return false;
        }

        /// <summary>
        /// Uses the same two fields as Equals, so equal records hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return this.extensionData.GetHashCode() * 397 ^ (ushort)this.tbazy;
        }

        /// <summary>
        /// Reading hapcz here may run the writer delegate just to obtain the byte count.
        /// </summary>
        public override string ToString()
        {
            return uepqi.tfaql(fs.gh(52774), new object[]
            {
            cztwf.dhxxr(this.tbazy),
            this.hapcz.qkqxh
            });
        }

        /// <summary>
        /// Builds a record from raw bytes by choosing the ghovv&lt;T&gt; that matches type and
        /// attaching T's deserializer, so parsing waits until oifoc. Any type not listed falls to
        /// ujsoa.
        /// </summary>
        public static uzjjj vyuay(rofdf type, txedd<byte> data, fopfb handshakeType)
        {
            switch (type)
            {
                case (rofdf)0:
                    return new ghovv<pdqih>(type, data, handshakeType, pdqih.izjzx);
                case rofdf.oqtqq:
                    return new ghovv<atqsv>(type, data, handshakeType, atqsv.lkwvj);
                case (rofdf)13:
                    return new ghovv<axntl>(type, data, handshakeType, axntl.vdkco);
                case rofdf.rzxdv:
                    return new ghovv<azofs>(type, data, handshakeType, azofs.mtqly);
                case rofdf.gcein:
                    return new ghovv<eluux>(type, data, handshakeType, eluux.avrou);
                case rofdf.mgerf:
                    return new ghovv<lxvyg>(type, data, handshakeType, lxvyg.nhdbs);
                case rofdf.umuyb:
                    return new ghovv<qhwqr>(type, data, handshakeType, qhwqr.ptqer);
                // yooko takes one of three shapes. Under bafil the data is read as yzqss;
                // otherwise data of at most 4 bytes becomes jdrgc and longer data becomes ukpwk.
                // For example, 4 bytes under another handshake kind gives jdrgc.
                case rofdf.yooko:
                    if (handshakeType == fopfb.bafil)
                    {
                        return new ghovv<yzqss>(type, data, handshakeType, yzqss.uuxbr);
                    }
                    if (data.qkqxh <= 4)
                    {
                        return new ghovv<jdrgc>(type, data, handshakeType, jdrgc.qhrgj);
                    }
                    return new ghovv<ukpwk>(type, data, handshakeType, ukpwk.ldzyy);
                case rofdf.pwlds:
                    return new ghovv<yzjsv>(type, data, handshakeType, yzjsv.tfsza);
                case rofdf.fdxnj:
                    return new ghovv<rlsvx>(type, data, handshakeType, rlsvx.toyak);
                case rofdf.hfiir:
                    return new ghovv<vejmw>(type, data, handshakeType, vejmw.cjqdq);
                case rofdf.oevul:
                    return new ghovv<gekrb>(type, data, handshakeType, gekrb.esfox);
                // oihby reuses the axntl deserializer, as case 13 does, but keeps its own type
                // value.
                case rofdf.oihby:
                    return new ghovv<axntl>(rofdf.oihby, data, handshakeType, axntl.vdkco);
                default:
                    return new ghovv<ujsoa>(type, data, handshakeType, ujsoa.hoilk);
            }
        }
    }
    /// <summary>
    /// A concrete record that can yield a TExtension. Built from raw bytes, it holds a
    /// deserializer; built from a typed value, it holds a delegate that returns that value.
    /// </summary>
    internal class ghovv<TExtension> : uzjjj where TExtension : struct
    {
        private readonly Func<uzjjj, TExtension> deserializeTypedExtension;

        public ghovv(rofdf extensionType, txedd<byte> extensionData, fopfb handshakeType, Func<uzjjj, TExtension> deserializeTypedExtension) : base(extensionType, extensionData, handshakeType)
        {
            // The null check runs after the base constructor has already stored the data. A
            // non-null deserializer is wrapped by ifqyy.xmjys before it is stored.
            if (deserializeTypedExtension != null)
            {
                this.deserializeTypedExtension = ifqyy.xmjys<TExtension, uzjjj>(deserializeTypedExtension);
                return;
            }
            throw new ArgumentNullException(fs.gh(52946));
        }

        /// <summary>
        /// The stored delegate ignores its argument and returns the captured value, so rjiyo never
        /// parses in this form.
        /// </summary>
        public ghovv(rofdf extensionType, TExtension @extension, Action<glscb> writeDataWithoutTypeFunc, fopfb handshakeType, ushort extensionTlsLength) : base(extensionType, writeDataWithoutTypeFunc, handshakeType, extensionTlsLength)
        {
            this.deserializeTypedExtension = _ => @extension;
        }

        public ghovv(rofdf extensionType, TExtension @extension, Action<glscb> writeDataWithoutTypeFunc, ushort extensionTlsLength) : base(extensionType, writeDataWithoutTypeFunc, extensionTlsLength)
        {
            this.deserializeTypedExtension = _ => @extension;
        }

        /// <summary>
        /// Passes this record to the deserializer, which in the raw form reads its hapcz.
        /// </summary>
        public TExtension rjiyo()
        {
            return this.deserializeTypedExtension(this);
        }
    }
    /// <summary>
    /// A lookup wrapper over a record list. Search by type and total length run through delegates
    /// wrapped by ifqyy, and qbpob hands out a shared empty instance for a vbrqz list.
    /// </summary>
    internal class xhney : tqutx
    {
        [wbgkc]
        private txedd<uzjjj> extensions;
        private readonly Func<rofdf, IEnumerable<uzjjj>> findByType;
        private readonly Func<int> computeLength;

        /// <summary>
        /// Each delegate is first bound to an instance method and then replaced by the version
        /// ifqyy wraps. nazdb and wfhvp only ever call the wrapped ones.
        /// </summary>
        public xhney(txedd<uzjjj> extensions)
        {
            this.extensions = extensions;
            this.findByType = new Func<rofdf, IEnumerable<uzjjj>>(this.xmaqq);
            this.findByType = ifqyy.xmjys<IEnumerable<uzjjj>, rofdf>(this.findByType);
            this.computeLength = new Func<int>(this.SumLengths);
            this.computeLength = ifqyy.abvlf<int>(this.computeLength);
        }

        public txedd<uzjjj> ymzkv
        {
            get
            {
                return this.extensions;
            }
        }

        public static tqutx rhonh
        {
            get
            {
                return xhney.emptyInstance;
            }
        }

        public IEnumerable<uzjjj> nazdb(rofdf type)
        {
            return this.findByType(type);
        }

        public int wfhvp()
        {
            return this.computeLength();
        }

        /// <summary>
        /// True when at least one record of the list has the given type.
        /// </summary>
        public bool sdaau(rofdf type)
        {
            return System.Linq.Enumerable.Any<uzjjj>(this.nazdb(type));
        }

        /// <summary>
        /// ToArray materializes the matches, so callers get a snapshot in list order, and every
        /// record of a repeated type is returned.
        /// </summary>
        public IEnumerable<uzjjj> xmaqq(rofdf type)
        {
            return System.Linq.Enumerable.ToArray<uzjjj>(System.Linq.Enumerable.Where<uzjjj>((IEnumerable<uzjjj>)this.extensions, extension => extension.tbazy == type));
        }

        public static tqutx qbpob(txedd<uzjjj> extensions)
        {
            return extensions.vbrqz ? xhney.rhonh : new xhney(extensions);
        }

        /// <summary>
        /// Folds rvwmu over the list from 0 with zchob. For records of sizes 8 and 16, the result
        /// is 24.
        /// </summary>
        private int SumLengths()
        {
            return this.extensions.zchob<int>(0, (total, extension) => total + extension.rvwmu());
        }

        /// <summary>
        /// One instance shared by every caller of rhonh. It has no fields, so sharing it carries no
        /// state.
        /// </summary>
        private static tqutx emptyInstance = new xhney.EmptyExtensionSet();

        /// <summary>
        /// Answers every query as empty: no records, length 0, and no type present.
        /// </summary>
        private class EmptyExtensionSet : tqutx
        {
            public txedd<uzjjj> ymzkv
            {
                get
                {
                    return txedd<uzjjj>.dosci;
                }
            }

            public IEnumerable<uzjjj> nazdb(rofdf type)
            {
                return Enumerable.Empty<uzjjj>();
            }

            public int wfhvp()
            {
                return 0;
            }

            public bool sdaau(rofdf type)
            {
                return false;
            }
        }
    }
    /// <summary>
    /// An extension value holding a list of xfhnk items, laid out as an outer ushort length, an
    /// inner ushort byte count, and then the items.
    /// </summary>
    internal struct yzqss : IEquatable<yzqss>
    {
        [wbgkc]
        private txedd<xfhnk> clientShares;
        [wbgkc]
        private bool initialized;

        public yzqss(txedd<xfhnk> clientShares)
        {
            this.clientShares = clientShares;
            this.initialized = true;
        }

        public bool fijls
        {
            get
            {
                return this.initialized;
            }
        }

        public txedd<xfhnk> hwrnr
        {
            get
            {
                return this.clientShares;
            }
        }

        public static Func<uzjjj, yzqss> uuxbr
        {
            get
            {
                return yzqss.deserialize;
            }
        }

        public static implicit operator uzjjj(yzqss keyShareClientHelloExtension)
        {
            return keyShareClientHelloExtension.owvys();
        }

        public static explicit operator yzqss(uzjjj extension)
        {
            return yzqss.FromExtension(extension);
        }

        private static yzqss FromExtension(uzjjj extension)
        {
            if (extension.tbazy != rofdf.yooko)
            {
                throw new InvalidCastException();
            }
            txedd<xfhnk> shares;
            using (lyjiw reader = lobxe.rlqbm.gwgjq(extension.hapcz))
            {
                // The outer length must be at least 2, enough for the inner count, and is not
                // checked further.
                if (reader.vkxow() < 2)
                {
                    throw new cbhjk(fs.gh(58955));
                }
                // Reads the inner count and the items, then requires ztsge.ekapr to accept the
                // reader.
                shares = yzqss.ReadClientShares(reader);
                if (!ztsge.ekapr(reader))
                {
                    throw new cbhjk(fs.gh(58955));
                }
            }
            return new yzqss(shares);
        }

        public uzjjj owvys()
        {
            if (!this.fijls)
            {
                lgvhx.lbobt<yzqss>();
            }
            txedd<xfhnk> shares = this.hwrnr;
            // The inner count is the sum of each item's wcjif. For items of 36 and 69 bytes it is
            // 105, the outer length is 107, and rvwmu is 111.
            int sharesLength = shares.zchob<int>(0, (total, share) => total + share.wcjif());
            ushort length = (ushort)(sharesLength + 2);
            return new ghovv<yzqss>(rofdf.yooko, this, writer =>
            {
                writer.ketel(length);
                writer.ketel((ushort)sharesLength);
                shares.xpnpv(share => share.mpoue(writer));
            }, length);
        }

        /// <summary>
        /// Unlike the other structs here, only the list is compared, so a default value and a
        /// constructed one with equal lists are equal.
        /// </summary>
        public bool Equals(yzqss other)
        {
            return this.hwrnr.Equals(other.hwrnr);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is yzqss)
            {
                return this.Equals((yzqss)obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.hwrnr.GetHashCode();
        }

        private static txedd<xfhnk> ReadClientShares(lyjiw reader)
        {
            ushort length = reader.vkxow();
            // A zero count yields dosci without reading any item. Otherwise ztsge.sxtrm is given
            // the reader, readShare and the count.
            if (length == 0)
            {
                return txedd<xfhnk>.dosci;
            }
            return ztsge.sxtrm<xfhnk>(reader, yzqss.readShare, length);
        }

        private static xfhnk ReadClientShare(lyjiw reader)
        {
            return xfhnk.hmzxn(reader);
        }

        /// <summary>
        /// Created once as static delegates. readShare is the item reader that ReadClientShares
        /// passes to ztsge.sxtrm.
        /// </summary>
        [wbgkc]
        private static Func<uzjjj, yzqss> deserialize = new Func<uzjjj, yzqss>(yzqss.FromExtension);

        [wbgkc]
        private static Func<lyjiw, xfhnk> readShare = new Func<lyjiw, xfhnk>(yzqss.ReadClientShare);
    }
}
