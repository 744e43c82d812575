/*
 * Parses one ZIP local file header from a stream whose four-byte signature has already been read,
 * then exposes the entry's sizes, CRC, times, names, type and encryption. The constructor reads
 * the fixed fields and the extra-field block. Values from extra fields then replace the header's
 * sizes, write time and encryption algorithm, so every later getter sees the replaced values.
 * Names and the item type are computed on first access and cached in fields. The known-value
 * checks sshko, gsmkv and wnvsc tell a reader which values must instead come from the data
 * descriptor that follows the entry's data.
 */
using Rebex.IO.Compression;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
namespace kdbmv
{
    internal class pqpuu : fvbem
    {
        private readonly ZipReader owner;
        private ksrko hostSystem;
        private shpfv flags;
        private CompressionMethod compressionMethod;
        /// <summary>
        /// Packed time exactly as read; lastWriteTime holds its decoded form unless an extra field
        /// replaces it.
        /// </summary>
        private uint rawLastWriteTime;
        private uint crc32;
        private long compressedLength;
        private long uncompressedLength;
        private string rawName;
        private string name;
        private string fileName;
        private ArchiveItemType itemType;
        private uwhce extraFields;
        private EncryptionAlgorithm encryptionAlgorithm;
        private DateTime lastWriteTime;
        /// <summary>
        /// Stays 0 when the stream cannot seek, so astjg and vktup then give lengths from the
        /// header start rather than stream positions.
        /// </summary>
        private long headerOffset;
        private uint headerLength;
        /// <summary>
        /// Data start is the header start plus the 30 fixed bytes, the name and the extra block;
        /// vktup adds the compressed length to reach the data end.
        /// </summary>
        public long astjg { get { return headerOffset + headerLength; } }
        public long vktup { get { return headerOffset + headerLength + compressedLength; } }
        /// <summary>
        /// With no data descriptor flagged, this is always true. Otherwise it is true only when the
        /// stored value is neither 0 nor 0xFFFFFFFF, or kabfv supplied a non-zero size. For
        /// example, flag bit 3 with a header value of 0 and no kabfv gives false, so the descriptor
        /// value is used.
        /// </summary>
        public bool sshko { get { return !xkaxs || (compressedLength != 0 && compressedLength != uint.MaxValue) || (blnmt && extraFields.kabfv.jctrt.GetValueOrDefault() != 0); } }
        public bool gsmkv { get { return !xkaxs || (uncompressedLength != 0 && uncompressedLength != uint.MaxValue) || (blnmt && extraFields.kabfv.tehdn.GetValueOrDefault() != 0); } }
        /// <summary>
        /// The CRC has no extra-field fallback, so with a descriptor flagged it is known only when
        /// the header value is neither 0 nor 0xFFFFFFFF.
        /// </summary>
        public bool wnvsc { get { return !xkaxs || (crc32 != 0 && crc32 != uint.MaxValue); } }
        public long qdddo { get { return compressedLength; } }
        public long gpzof { get { return uncompressedLength; } }
        public uint chczo { get { return crc32; } }
        public uint vevxb { get { return rawLastWriteTime; } }
        /// <summary>
        /// For an entry treated as encrypted that has an obzgy field, that field's method replaces
        /// the header's method.
        /// </summary>
        public CompressionMethod akqge { get { return pxojx && extraFields.obzgy != null ? extraFields.obzgy.dauav : compressionMethod; } }
        public EncryptionAlgorithm wtnkc { get { return encryptionAlgorithm; } }
        public uwhce ucymr { get { return extraFields; } }
        public bool blnmt { get { return extraFields != null && extraFields.kabfv != null; } }
        /// <summary>
        /// Yields 0xFFFFFFFF whenever kabfv carries the value, otherwise the length truncated to 32
        /// bits.
        /// </summary>
        private uint headerCompressedLength { get { return blnmt && extraFields.kabfv.jctrt.HasValue ? uint.MaxValue : (uint)compressedLength; } }
        private uint headerUncompressedLength { get { return blnmt && extraFields.kabfv.tehdn.HasValue ? uint.MaxValue : (uint)uncompressedLength; } }
        private shpfv generalPurposeFlags { get { return flags; } }
        /// <summary>
        /// Bit 3 (value 8), which in ZIP means the CRC and sizes follow the data in a descriptor.
        /// </summary>
        public bool xkaxs { get { return ((int)(flags) & 8) > 0; } }
        public Encoding acmsk { get { return (flags & shpfv.vmgqn) == 0 ? ZipArchiveOptions.waotr : Encoding.UTF8; } }
        /// <summary>
        /// True when flag bit 0 is set, or, with that bit clear, when an obzgy extra field is
        /// present.
        /// </summary>
        public bool pxojx { get { return ((int)(flags) & 1) == 0 ? extraFields != null && extraFields.obzgy != null : true; } }
        public bool sjqsy { get { return (flags & shpfv.xcafa) == (shpfv.xcafa); } }
        public pqpuu(ZipReader owner, xbdkj stream)
        {
            this.owner = owner;
            // The signature was read just before, so the header starts four bytes back.
            if (stream.CanSeek)
            headerOffset = stream.Position - 4;
            try
            {
                hostSystem = (ksrko)stream.adoif();
                flags = (shpfv)stream.adoif();
                compressionMethod = (CompressionMethod)stream.adoif();
                rawLastWriteTime = stream.kbusm();
                jdzxm.rcuce(rawLastWriteTime, out lastWriteTime);
                crc32 = stream.kbusm();
                compressedLength = stream.kbusm();
                uncompressedLength = stream.kbusm();
                var fileNameLength = stream.adoif();
                var extraFieldLength = stream.adoif();
                // 30 is the fixed local header size including the signature; for example, a
                // 10-byte name and a 20-byte extra block give 60.
                headerLength = (uint)30 + fileNameLength + extraFieldLength;
                rawName = stream.ullwh(fileNameLength, acmsk);
                extraFields = new uwhce(this, stream, extraFieldLength);
                // kabfv sizes replace the 32-bit header values, so qdddo, gpzof and vktup use
                // them.
                if (extraFields.kabfv != null)
                {
                    if (extraFields.kabfv.jctrt != null)
                        compressedLength = extraFields.kabfv.jctrt.Value;
                    if (extraFields.kabfv.tehdn != null)
                        uncompressedLength = extraFields.kabfv.tehdn.Value;
                }
                if (extraFields.fcgbm != null)
                {
                    if (extraFields.fcgbm.hstpj != null)
                        lastWriteTime = extraFields.fcgbm.hstpj.Value;
                }
                // Precedence is the obzgy field, then hmahl, then the onyum flag meaning Zip20;
                // otherwise the default stays.
                if (extraFields.obzgy != null)
                    encryptionAlgorithm = extraFields.obzgy.grepn;
                else if (extraFields.hmahl != null)
                    encryptionAlgorithm = extraFields.hmahl.ghbmf;
                else if ((flags & shpfv.onyum) == shpfv.onyum)
                    encryptionAlgorithm = EncryptionAlgorithm.Zip20;
                // Stored data of an unencrypted entry must have equal lengths. Encrypted entries
                // skip this check, since encryption can add bytes to the compressed length.
                if (compressionMethod == CompressionMethod.Stored)
                {
                    if (!pxojx && compressedLength != uncompressedLength)
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Compressed length and uncompressed length differ although data is stored uncompressed.", ArchiveProblemType.CorruptedArchive));
                }
            }
            catch (EndOfStreamException ex)
            {
                // Running out of bytes in the middle of the header is reported as a corrupted
                // archive.
                throw new ZipException("Invalid or corrupted ZIP archive.", ex, ArchiveProblemType.CorruptedArchive);
            }
        }
        /// <summary>
        /// Files always qualify and links only when p0 is true. The compression method must be
        /// supported and sjqsy must be clear. Unencrypted entries then pass. Encrypted ones also
        /// need a supported algorithm and, when only hmahl describes the encryption, a supported
        /// hmahl.pcstl.
        /// </summary>
        public bool maoew(bool p0)
        {
            switch (kxjht)
            {
                case ArchiveItemType.File:
                    break;
                case ArchiveItemType.Link:
                    if (!p0)
                        return false;
                    break;
                default:
                    return false;
            }
            if (!ZipArchive.hjqvv(akqge))
                return false;
            if (sjqsy)
                return false;
            if (!pxojx)
                return true;
            if (!ZipArchive.hptxj(wtnkc))
                return false;
            if (extraFields != null)
            {
                if (extraFields.obzgy == null && extraFields.hmahl != null)
                    return ZipArchive.ueiph(extraFields.hmahl.pcstl);
            }
            return true;
        }
        /// <summary>
        /// Cached in itemType, with 0 meaning not yet computed; attributes from tyaas win. For
        /// cpsvk and exdie, an entry is a Directory only when it is stored, its sizes and CRC are
        /// 0, and its raw name ends with '/', or with '\' when axels is set. For example, "docs/"
        /// with all zeros is a Directory, but with a CRC it is a File. vnxyi, micry, xqqua and any
        /// host value above 0x3f give Other; the rest give File.
        /// </summary>
        public ArchiveItemType kxjht
        {
            get
            {
                if (itemType == 0)
                {
                    var attributes = tyaas;
                    if (attributes != null)
                    {
                        if (boqdq.qjwjt(attributes)) return (itemType = ArchiveItemType.File);
                        else if (boqdq.xkwku(attributes)) return (itemType = ArchiveItemType.Directory);
                        else if (boqdq.mqjcr(attributes)) return (itemType = ArchiveItemType.Link);
                        else return (itemType = ArchiveItemType.Other);
                    }
                    switch (hostSystem)
                    {
                        case ksrko.cpsvk:
                        case ksrko.exdie:
                            if (compressedLength == 0 && uncompressedLength == 0 && crc32 == 0 && compressionMethod == CompressionMethod.Stored && (rawName.EndsWith("/", StringComparison.Ordinal) || (owner.sfcdz.axels && rawName.EndsWith(@"\", StringComparison.Ordinal))))
                            return (itemType = ArchiveItemType.Directory);
                            else return (itemType = ArchiveItemType.File);
                        case ksrko.vnxyi:
                        case ksrko.micry:
                        case ksrko.xqqua:
                            return (itemType = ArchiveItemType.Other);
                        default:
                            return (ushort)hostSystem > 0x3f ? (itemType = ArchiveItemType.Other) : (itemType = ArchiveItemType.File);
                    }
                }
                return itemType;
            }
        }
        public int? tyaas
        {
            get
            {
                // An attribute value of 0 counts as absent, so kxjht falls back to the host rules.
                if (extraFields.sigmn != null && extraFields.sigmn.qrjyd != 0)
                    return (int)extraFields.sigmn.qrjyd;
                return null;
            }
        }
        public long? qcsos
        {
            get
            {
                if (extraFields.sigmn != null)
                    return extraFields.sigmn.wbexh;
                return null;
            }
        }
        public virtual long? pjkfm
        {
            get
            {
                if (extraFields.sigmn != null)
                    return extraFields.sigmn.jldht;
                return null;
            }
        }
        public virtual long? nyfdt
        {
            get
            {
                if (extraFields.sigmn != null)
                    return extraFields.sigmn.dlzqb;
                return null;
            }
        }
        public DateTime? nhoia
        {
            get
            {
                if (extraFields.fcgbm != null)
                {
                    var time = extraFields.fcgbm.hstpj;
                    if (time != null)
                        return extraFields.fcgbm.hstpj;
                }
                // A header time equal to jdzxm.vvnyg or DateTime.MinValue yields null.
                if (lastWriteTime != jdzxm.vvnyg && lastWriteTime != DateTime.MinValue)
                    return lastWriteTime;
                return null;
            }
        }
        public DateTime? ptxin
        {
            get
            {
                if (extraFields.fcgbm != null)
                    return extraFields.fcgbm.xregx;
                return null;
            }
        }
        public DateTime? vabbm
        {
            get
            {
                if (extraFields.fcgbm != null)
                    return extraFields.fcgbm.eptpc;
                return null;
            }
        }
        public string hgovq
        {
            get
            {
                if (name == null)
                {
                    name = udmjn.hwdqn(owner.sfcdz, rawName, false);
                    // If normalizing leaves an empty name and tinte is set, "_" is used so the
                    // entry still has a name.
                    if (name.Length == 0 && owner.sfcdz.tinte)
                    name = "_";
                }
                return name;
            }
        }
        public string pptpr
        {
            get
            {
                if (fileName == null)
                    fileName = udmjn.wvuxo(hgovq);
                return fileName;
            }
        }
        bool fvbem.neycz { get { return false; } }
        uint fvbem.tdkfc { get { return headerCompressedLength; } }
        uint fvbem.yyoqs { get { return headerUncompressedLength; } }
        /// <summary>
        /// A local header carries no offset or disk number, so these members throw.
        /// </summary>
        uint fvbem.kwxet { get { throw new ZipException("Cannot perform operation. Local header offset is not present.", ArchiveProblemType.InternalError); } }
        ushort fvbem.cpzpm { get { throw new ZipException("Cannot perform operation. Disk number is not present.", ArchiveProblemType.InternalError); } }
    }
}
