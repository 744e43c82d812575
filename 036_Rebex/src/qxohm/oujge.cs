/*
 * Parses a ZIP local file header from a stream positioned just after its 4-byte signature, and
 * exposes the entry's metadata. The constructor reads the fixed fields, the name and the extra
 * field block in that order. It then lets the zip64, timestamp and encryption extra records
 * override the values taken from the fixed fields. Some properties report whether a size or CRC
 * from the header can be trusted when a data descriptor follows the data. Others derive the entry
 * type, path and file name on first use and cache them in fields, and bxfmm members that a local
 * header cannot supply throw.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Net.Security;
using System.Text;
using System.Collections.Generic;

namespace qxohm
{
    internal class oujge : bxfmm
    {
        /// <summary>
        /// Bit 3 of the general purpose flags; when set, CRC and sizes may be zero in the header
        /// and are given by a data descriptor after the compressed data.
        /// </summary>
        private const ushort DataDescriptorFlag = 8;

        /// <summary>
        /// Offset of the first data byte: header start plus the 30 fixed bytes, name and extra
        /// block, e.g. a header at 100 with an 8-byte name and a 20-byte extra block gives 158.
        /// </summary>
        public long jsedp
        {
            get { return this.headerOffset + ((long)this.headerLength); }
        }

        /// <summary>
        /// Offset just past the compressed data, using the compressed length after any zip64
        /// override.
        /// </summary>
        public long qhuqa
        {
            get { return (this.headerOffset + ((long)this.headerLength)) + this.compressedLength; }
        }

        /// <summary>
        /// Tells whether the compressed length is usable. With a data descriptor and a length of 0
        /// or 0xFFFFFFFF, it is known only if a zip64 record carries a non-zero size; without a
        /// descriptor the header value is taken as known.
        /// </summary>
        public bool jkkxl
        {
            get
            {
                if (this.twili && (this.compressedLength == 0L || this.compressedLength == uint.MaxValue))
                {
                    if (this.iylbz)
                    {
                        return this.extraFields.jenum.lfbln.GetValueOrDefault() != 0L;
                    }

                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Same rule as jkkxl, applied to the uncompressed length and the zip64 rexly value.
        /// </summary>
        public bool lvcwn
        {
            get
            {
                if (this.twili && (this.uncompressedLength == 0L || this.uncompressedLength == uint.MaxValue))
                {
                    if (this.iylbz)
                    {
                        return this.extraFields.jenum.rexly.GetValueOrDefault() != 0L;
                    }

                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// The CRC counts as unknown only when a data descriptor follows and the header CRC is 0 or
        /// 0xFFFFFFFF.
        /// </summary>
        public bool etvys
        {
            get
            {
                bool result;

                if (this.twili && (((bool)(((bool)(this.crc32 == 0U)) || (this.crc32 == 4294967295U)))))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }

                return result;
            }
        }

        public long dbaqn
        {
            get { return this.compressedLength; }
        }

        public long cromf
        {
            get { return this.uncompressedLength; }
        }

        public uint wpqeq
        {
            get { return this.crc32; }
        }

        public uint nxztw
        {
            get { return this.dosDateTime; }
        }

        /// <summary>
        /// Encrypted entries with an ewhbq record store their real method there, so it replaces the
        /// method from the fixed header.
        /// </summary>
        public wakvm xtvdk
        {
            get
            {
                if (this.rpacp && this.extraFields.ewhbq != null)
                {
                    return this.extraFields.ewhbq.chjph;
                }
                else
                {
                    return this.method;
                }
            }
        }

        public buxvf bpyix
        {
            get { return this.encryption; }
        }

        public tgdai pffdr
        {
            get { return this.extraFields; }
        }

        /// <summary>
        /// True when an extra block was parsed and holds a zip64 record; guards the accesses to
        /// jenum in the other members.
        /// </summary>
        public bool iylbz
        {
            get { return this.extraFields != null && this.extraFields.jenum != null; }
        }

        /// <summary>
        /// Value reported through bxfmm: uint.MaxValue when zip64 holds the compressed size, the
        /// standard placeholder meaning the real size is in the zip64 record; otherwise the stored
        /// length narrowed to 32 bits.
        /// </summary>
        private uint CompressedLength32
        {
            get
            {
                if (this.iylbz && this.extraFields.jenum.lfbln.HasValue)
                {
                    return uint.MaxValue;
                }
                else
                {
                    return ((uint)(this.compressedLength));
                }
            }
        }

        /// <summary>
        /// Same as CompressedLength32, for the uncompressed size.
        /// </summary>
        private uint UncompressedLength32
        {
            get
            {
                if (this.iylbz && this.extraFields.jenum.rexly.HasValue)
                {
                    return uint.MaxValue;
                }
                else
                {
                    return ((uint)(this.uncompressedLength));
                }
            }
        }

        private gtqgs Flags
        {
            get { return this.flags; }
        }

        /// <summary>
        /// Tests the data descriptor bit, e.g. flags 0x0808 &amp; 8 gives 8, so true.
        /// </summary>
        public bool twili
        {
            get { return ((ushort)this.flags & DataDescriptorFlag) > 0; }
        }

        /// <summary>
        /// Name encoding is hkciw.mgwfo while the gzvti flag is clear, and UTF-8 once it is set.
        /// </summary>
        public Encoding aeqpj
        {
            get
            {
                if ((this.flags & gtqgs.gzvti) == 0)
                {
                    return ((Encoding)hkciw.mgwfo);
                }
                else
                {
                    return ((Encoding)Encoding.UTF8);
                }
            }
        }

        /// <summary>
        /// An entry counts as encrypted if the ajlzr flag is set, or if an ewhbq record is present
        /// even without the flag.
        /// </summary>
        public bool rpacp
        {
            get { return (this.flags & gtqgs.ajlzr) != 0 || (this.extraFields != null && this.extraFields.ewhbq != null); }
        }

        public bool uuwur
        {
            get { return ((bool)((this.flags & gtqgs.ojtje) == gtqgs.ojtje)); }
        }

        /// <summary>
        /// The caller must already have consumed the 4-byte header signature from stream.
        /// </summary>
        public oujge(vbjbd owner, jfvhr stream)
        {
            this.owner = owner;

            // The signature lies 4 bytes back, so the header starts at Position - 4; on a
            // non-seekable stream headerOffset stays 0.
            if (((Stream)stream).CanSeek)
            {
                this.headerOffset = ((Stream)stream).Position - 4L;
            }

            try
            {
                this.version = ((fsqio)stream.grslh());
                this.flags = ((gtqgs)stream.grslh());
                this.method = ((wakvm)stream.grslh());
                this.dosDateTime = stream.tgqno();

                // The converted DOS time may be replaced below by the timestamp extra record.
                wiywv.sfgfh(this.dosDateTime, out this.lastWriteTime);

                this.crc32 = stream.tgqno();
                this.compressedLength = ((long)stream.tgqno());
                this.uncompressedLength = ((long)stream.tgqno());

                ushort nameLength = stream.grslh();
                ushort extraLength = stream.grslh();

                // 30 is the fixed header size including the signature, e.g. a 12-byte name and an
                // empty extra block give 42.
                this.headerLength = ((uint)30 + (((uint)nameLength) + ((uint)extraLength)));
                // The name is decoded only after the flags are read, because aeqpj picks the
                // encoding from them.
                this.rawName = stream.goeei((nameLength), this.aeqpj);
                // The extra block is parsed from the next extraLength bytes and drives the
                // overrides that follow.
                this.extraFields = new tgdai(this, stream, extraLength);

                tgdai.ypjzv zip64 = this.extraFields.jenum;
                // Zip64 sizes replace the 32-bit ones, e.g. a header value of 0xFFFFFFFF with a
                // zip64 size of 5000000000 leaves compressedLength at 5000000000.
                if (zip64 != null)
                {
                    if (zip64.lfbln.HasValue)
                    {
                        this.compressedLength = this.extraFields.jenum.lfbln.Value;
                    }

                    if (zip64.rexly.HasValue)
                    {
                        this.uncompressedLength = this.extraFields.jenum.rexly.Value;
                    }
                }                

                if (this.extraFields.qthzg != null)
                {
                    if (this.extraFields.qthzg.isveb.HasValue)
                    {
                        this.lastWriteTime = this.extraFields.qthzg.isveb.Value;
                    }
                }

                // Encryption is taken from the ewhbq record first, then from snrsm. It falls back
                // to rovyl only when neither record exists but the ajlzr flag is set; otherwise it
                // keeps its default.
                if (this.extraFields.ewhbq != null)
                {
                    this.encryption = this.extraFields.ewhbq.bmjda;
                }
                else
                {
                    if (this.extraFields.snrsm != null)
                    {
                        this.encryption = this.extraFields.snrsm.tccco;
                    }
                    else
                    {
                        if ((this.flags & gtqgs.ajlzr) == gtqgs.ajlzr)
                        {
                            this.encryption = buxvf.rovyl;
                        }
                    }
                }

                // An unencrypted entry with method 0 must have equal sizes; the check runs after
                // the zip64 overrides, so it compares the real values.
                if (((bool)(this.method == 0)) && ((!(this.rpacp)) && this.compressedLength != this.uncompressedLength))
                {
                    throw new lgvsq("Invalid or corrupted ZIP archive.", new lgvsq("Compressed length and uncompressed length differ although data is stored uncompressed.", iollm.lohen));
                }
            }
            catch (EndOfStreamException ex)
            {
                // A truncated header is reported as a corrupted archive, not as a bare
                // end-of-stream exception.
                throw new lgvsq("Invalid or corrupted ZIP archive.", ((Exception)ex), iollm.lohen);
            }

        }

        /// <summary>
        /// Only the endij type, or vxjfs when includeOther is true, can pass. The method must also
        /// be accepted by ynkjb.jcuzz and uuwur must be false. An encrypted entry additionally
        /// needs an encryption accepted by ynkjb.qdoyk, plus either no extra block, an ewhbq
        /// record, no snrsm record, or an snrsm hzwne value that ynkjb.gkpna accepts.
        /// </summary>
        public bool vnobm(bool includeOther)
        {
            bool result;
            ziibe type = this.uchym;

            if (type == ziibe.vxjfs && includeOther)
            {
                type = ziibe.endij;
            }

            switch (type)
            {
                case ziibe.endij:
                    {
                        if (!ynkjb.jcuzz(this.xtvdk))
                        {
                            result = false;
                        }
                        else
                        {
                            if (this.uuwur)
                            {
                                result = false;
                            }
                            else
                            {
                                if (!(this.rpacp))
                                {
                                    result = true;
                                }
                                else
                                {
                                    if (!ynkjb.qdoyk(this.bpyix))
                                    {
                                        result = false;
                                    }
                                    else
                                    {
                                        result = this.extraFields == null || this.extraFields.ewhbq != null || this.extraFields.snrsm == null || ynkjb.gkpna(this.extraFields.snrsm.hzwne);
                                    }
                                }
                            }
                        }
                    }
                    break;

                default:
                    {
                        result = false;
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Computes the item type and caches it in itemType; later calls return the cached value
        /// unless it is still xcofx.
        /// </summary>
        public ziibe uchym
        {
            get
            {
                ziibe result;

                if (this.itemType == ziibe.xcofx)
                {
                    // Without a non-zero ymiub type code, the type is inferred from the version
                    // field; otherwise swxju classifies the code.
                    switch (this.kkskd)
                    {
                        case null:
                            {
                                switch (this.version)
                                {
                                    case fsqio.tjjgg:
                                    case fsqio.yfxvm:
                                        {
                                            // Only an empty stored entry (zero sizes, CRC and
                                            // method) can be bjcsk, and only if its name ends with
                                            // '/', or with '\' when the owner's otymk option is
                                            // set.
                                            if (this.compressedLength == 0L && (this.uncompressedLength == 0L && this.crc32 == 0U && this.method == 0))
                                            {
                                                if (this.rawName.EndsWith("/", StringComparison.Ordinal) || (this.owner.ygfpf.otymk && this.rawName.EndsWith("\\", StringComparison.Ordinal)))
                                                {
                                                    result = (this.itemType = ziibe.bjcsk);
                                                }
                                                else
                                                {
                                                    result = (this.itemType = ziibe.bjgvd);
                                                }
                                            }
                                            else
                                            {
                                                result = (this.itemType = ziibe.bjgvd);
                                            }
                                        }
                                        break;

                                    case fsqio.zelyv:
                                    case fsqio.amqzw:
                                    case fsqio.pwlim:
                                        {
                                            result = (this.itemType = ziibe.vxjfs);
                                        }
                                        break;

                                    default:
                                        {
                                            // Versions not listed above are vxjfs when above 63
                                            // and bjgvd otherwise.
                                            if ((ushort)this.version > 63)
                                            {
                                                result = (this.itemType = ziibe.vxjfs);
                                            }
                                            else
                                            {
                                                result = (this.itemType = ziibe.bjgvd);
                                            }
                                        }
                                        break;
                                }
                            }
                            break;

                        case int id when swxju.pylks(id):
                            {
                                result = (this.itemType = ziibe.bjgvd);
                            }
                            break;

                        case int id when swxju.xplzw(id):
                            {
                                result = (this.itemType = ziibe.bjcsk);
                            }
                            break;

                        case int id when swxju.eqtiz(id):
                            {
                                result = (this.itemType = ziibe.yrfhk);
                            }
                            break;

                        default:
                            {
                                result = (this.itemType = ziibe.vxjfs);
                            }
                            break;
                    }
                }
                else
                {
                    result = this.itemType;
                }


                return result;
            }
        }

        /// <summary>
        /// Returns the ymiub type code, or null when the record is absent or the code is 0, so a
        /// code of 0 behaves like no record.
        /// </summary>
        public int? kkskd
        {
            get { return ((((bool)(this.extraFields.ymiub != null &&
                this.extraFields.ymiub.wvsig != 0))) ? ((int?)((int)this.extraFields.ymiub.wvsig)) : null); }
        }

        public long? ewbjh
        {
            get { return ((((bool)((this.extraFields.ymiub != null)))) ? ((long?)this.extraFields.ymiub.mkbxo) : null); }
        }

        public virtual long? qxaax
        {
            get { return ((((bool)(this.extraFields.ymiub != null)))
                ? ((long?)((long)this.extraFields.ymiub.ovdyk))
                : null); }
        }

        public virtual long? fafee
        {
            get
            {
                if (this.extraFields.ymiub != null)
                {
                    return ((long?)((long)this.extraFields.ymiub.jawnw));
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Prefers the timestamp extra record. Otherwise the DOS time is returned, unless it equals
        /// wiywv.wbimq or DateTime.MinValue, in which case the result is null.
        /// </summary>
        public DateTime? tezrq
        {
            get
            {
                DateTime? result;
                if (this.extraFields.qthzg != null)
                {
                    result = this.extraFields.qthzg.isveb;
                    if (result.HasValue)
                    {
                        return this.extraFields.qthzg.isveb;
                    }
                }


                if (this.lastWriteTime == wiywv.wbimq || this.lastWriteTime == DateTime.MinValue)
                {
                    result = (DateTime?)null;
                }
                else
                {
                    result = this.lastWriteTime;
                }


                return result;
            }
        }

        public DateTime? ivifa
        {
            get
            {
                if (this.extraFields.qthzg != null)
                {
                    return this.extraFields.qthzg.gexdb;
                }
                else
                {
                    return null;
                }
            }
        }

        public DateTime? enrqg
        {
            get
            {
                if (this.extraFields.qthzg != null)
                {
                    return this.extraFields.qthzg.xgtrr;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Built on first use from rawName with the owner's ygfpf settings, then cached. An empty
        /// result becomes "_" when xryvg is set, so the entry still has a name.
        /// </summary>
        public string ypssg
        {
            get
            {
                if (this.path == null)
                {
                    this.path = ldnnm.dpsfw(this.owner.ygfpf, this.rawName, false);

					if (this.path.Length == 0 && this.owner.ygfpf.xryvg)
					{
						this.path = "_";
					}
				}

                return this.path;
            }
        }

        /// <summary>
        /// Derived from ypssg and cached, so it follows the same normalisation.
        /// </summary>
        public string rrhkw
        {
            get
            {
                if (this.fileName == null)
                {
                    this.fileName = ldnnm.fwhgz(this.ypssg);
                }

                return this.fileName;
            }
        }

        /// <summary>
        /// Always false for a local header.
        /// </summary>
        bool bxfmm.vcppy
        {
            get { return ((bool)false); }
        }

        uint bxfmm.wmmnf
        {
            get { return this.CompressedLength32; }
        }

        uint bxfmm.kmytp
        {
            get { return this.UncompressedLength32; }
        }

        /// <summary>
        /// The local header stores no header offset or disk number, so these bxfmm members throw
        /// instead of returning a value.
        /// </summary>
        uint bxfmm.azxeb
        {
            get { throw new lgvsq("Cannot perform operation. Local header offset is not present.", iollm.jwxns); }
        }

        ushort bxfmm.rbmzq
        {
            get { throw new lgvsq("Cannot perform operation. Disk number is not present.", iollm.jwxns); }
        }


        /// <summary>
        /// Archive whose ygfpf options steer path normalisation and directory detection.
        /// </summary>
        private readonly vbjbd owner; // = null
        private fsqio version; // = ((fsqio)0)
        private gtqgs flags; // = ((gtqgs)0)
        private wakvm method; // = ((wakvm)0)
        private uint dosDateTime; // = 0x00000000U
        private uint crc32; // = 0x00000000U
        private long compressedLength; // = 0x0000000000000000L
        private long uncompressedLength; // = 0x0000000000000000L
        private string rawName; // = null
        private string path; // = null
        private string fileName; // = null
        /// <summary>
        /// Cached result of uchym; xcofx means it has not been computed yet.
        /// </summary>
        private ziibe itemType; // = ((ziibe)0)
        /// <summary>
        /// Set by the constructor; members that dereference it without a null check rely on
        /// construction having completed.
        /// </summary>
        private tgdai extraFields; // = null
        private buxvf encryption; // = ((buxvf)0)
        private DateTime lastWriteTime; // = ((DateTime)new DateTime(0))
        /// <summary>
        /// Start of the local header including the signature; 0 when the stream could not seek.
        /// </summary>
        private long headerOffset; // = 0x0000000000000000L
        private uint headerLength; // = 0x00000000U
    }
}
