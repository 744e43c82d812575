/*
 * Defines an encrypted-file header and two records that are read and written through the xhzls
 * field interface, plus a ChaCha20-Poly1305 transform with encrypting and decrypting subclasses.
 * Constructors that take bytes hand them to fcgca.bktbh, rledk supplies the object for each field
 * number or nesting value, and xshbp lists the present fields for the qiytt writer. The transform
 * keeps a cloned key, a nonce and associated data; setting either of the latter re-arms lazy
 * initialization, which keys Poly1305 from cipher output before bytes are processed. Finishing a
 * message adds the lengths to the MAC and calls OnMessageCompleted, where the decryptor verifies
 * the tag.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;

namespace przdo
{

    /// <summary>
    /// Header of an encrypted file with a format version, encryption settings, fragmentation
    /// settings, salt and creation time, plus optional attributes, integrity flag, key, compression
    /// and extensions. One constructor builds it from values, the other fills it from encoded
    /// bytes, and Encode turns it back into bytes.
    /// </summary>
    public class EncryptedFileHeader : xhzls
    {

        /// <summary>
        /// Read from the henaf format field; the value-based constructor always sets it to 1.
        /// </summary>
        public int Version
        {
            get
            {
                return formatVersion.xdkqd();
            }
        }

        public dyuiq Encryption
        {
            get
            {
                return encryptionInfo.exzla;
            }
        }

        public vxgke Fragmentation
        {
            get
            {
                return fragmentationInfo;
            }
        }

        /// <summary>
        /// Returns a clone of the salt bytes, so changes the caller makes to the result do not
        /// alter the array the header holds.
        /// </summary>
        public byte[] GetSalt()
        {
            return (byte[])saltValue.ihtaf.Clone();
        }

        /// <summary>
        /// Converts the stored creation time with DateTime.ToLocalTime on each read, so the result
        /// depends on the machine's time zone settings; CreationTime exposes the stored value.
        /// </summary>
        public DateTime CreatedAt
        {
            get
            {
                return creationTime.wcfpd().ToLocalTime();
            }
        }

        internal lwaal CreationTime
        {
            get
            {
                return creationTime;
            }
        }

        /// <summary>
        /// Returns the key array from keyValue as is, without the Clone that GetKey makes, or null
        /// when no key was set or parsed.
        /// </summary>
        internal byte[] KeyData
        {
            get
            {
                return keyValue?.ihtaf;
            }
        }

        public byte[] GetKey()
        {
            return keyValue != null ? (byte[])keyValue.ihtaf.Clone() : null;
        }

        /// <summary>
        /// Null when the header has no compression entry; otherwise the value obtained from the
        /// ptsgi wrapper.
        /// </summary>
        public xdiuk Compression
        {
            get
            {
                return compressionInfo?.uzumx();
            }
        }

        public string GetCompressionName()
        {
            return compressionInfo?.pwyjr();
        }

        /// <summary>
        /// Builds a header for writing. Fragmentation and salt are required, createdAt must fall in
        /// 1970 or later (a 1969 date throws through khwxb.sirmd), and a null encryption argument
        /// falls back to DefaultEncryption. Integrity, key and compression are created only when
        /// requested or non-null, so xshbp writes them only in those cases.
        /// </summary>
        internal EncryptedFileHeader(
            dyuiq nullableEncryption,
            vxgke fragmentation,
            byte[] salt,
            DateTime createdAt,
            byte[] key = null,
            xdiuk compression = null,
            bool includeIntegrity = false)
        {
            if (fragmentation == null)
            {
                throw new ArgumentNullException(nameof(fragmentation));
            }
            if (salt == null)
            {
                {
                    throw new ArgumentNullException(nameof(salt));
                }
            }
            if (createdAt.Year < 1970)
            {
                {
                    throw khwxb.sirmd(nameof(createdAt), createdAt, "Minimum value is January 1, 1970.");
                }
            }
            formatVersion = new henaf(1);
            encryptionInfo = new gqlkt(nullableEncryption ?? DefaultEncryption);
            fragmentationInfo = fragmentation;
            saltValue = new henaf(salt);
            creationTime = new lwaal(createdAt, ydwri.zthhr);
            // Integrity is created only when the flag is true, so passing false leaves the field
            // out of the encoded header rather than encoding a false value.
            if (includeIntegrity)
            {
                integrity = new fwwts(includeIntegrity);
            }
            if (key != null)
            {
                keyValue = new henaf(key);
            }
            if (compression != null)
            {
                compressionInfo = new ptsgi(compression);
            }
        }

        /// <summary>
        /// Builds a header from encoded bytes. The five required fields are created empty first so
        /// rledk can return them for fields 0 to 4; optional fields stay null unless rledk creates
        /// them for a matching field number or nesting value.
        /// </summary>
        internal EncryptedFileHeader(byte[] data)
        {
            formatVersion = new henaf();
            encryptionInfo = new gqlkt();
            fragmentationInfo = new vxgke();
            saltValue = new henaf();
            creationTime = new lwaal();
            fcgca.bktbh(this, data);
        }

        internal byte[] Encode()
        {
            return qiytt.dznqq(this);
        }

        /// <summary>
        /// Forwards to fcgca.jkthr with ydwri.ghauf and the given nesting and includeFields, the
        /// same call the other two record types here make.
        /// </summary>
        void xhzls.egoam(ydwri nesting, bool includeFields, int field)
        {
            fcgca.jkthr(ydwri.ghauf, nesting, includeFields);
        }

        /// <summary>
        /// Returns the object that receives a given field. Fields 0 to 4 map to the required
        /// members; 65536 and 65537 assign new empty compressionInfo and extensions and return them
        /// wrapped with the numbers 0 and 1. Other field numbers are resolved by nesting: arulr
        /// gives the key, yaawx the integrity flag, ghauf the attributes, each created once and
        /// then reused; anything else returns null.
        /// </summary>
        xhzls xhzls.rledk(ydwri nesting, bool isRequired, int field)
        {
            switch (field)
            {
                case 0:
                    return formatVersion;
                case 1:
                    return encryptionInfo;
                case 2:
                    return fragmentationInfo;
                case 3:
                    return saltValue;
                case 4:
                    return creationTime;
                // A repeated occurrence of this field discards the earlier compressionInfo, since
                // a new instance is assigned each time.
                case 65536:
                    {
                        compressionInfo = new ptsgi();
                        return new wvjhr(compressionInfo, 0);
                    }
                case 65537:
                    {
                        extensions = new ueepd();
                        return new hvhvh(extensions, 1, ydwri.ghauf);
                    }
            }
            if (nesting == ydwri.arulr)
            {
                return keyValue ?? (keyValue = new henaf());
            }
            if (nesting == ydwri.yaawx)
            {
                return integrity ?? (integrity = new fwwts());
            }
            if (nesting == ydwri.ghauf)
            {
                attributes ??= new mklxp();
                return attributes;
            }
            return null;
        }

        /// <summary>
        /// Both are empty, so byte content or a completion call passed to this object has no
        /// effect.
        /// </summary>
        void xhzls.vszwr(byte[] buffer, int offset, int count) { }
        void xhzls.qqtyr() { }

        /// <summary>
        /// Lists fields for the writer: the five required ones first, then attributes, integrity,
        /// key, compression and extensions when non-null. The compression and extensions wrappers
        /// use the same numbers 0 and 1 as rledk does when reading.
        /// </summary>
        void xhzls.xshbp(qiytt writer)
        {
            List<xhzls> fields = new List<xhzls>();
            fields.Add(formatVersion);
            fields.Add(encryptionInfo);
            fields.Add(fragmentationInfo);
            fields.Add(saltValue);
            fields.Add(creationTime);
            if (attributes != null)
            {
                fields.Add(attributes);
            }
            if (integrity != null)
            {
                fields.Add(integrity);
            }
            if (keyValue != null)
            {
                fields.Add(keyValue);
            }

            if (compressionInfo != null)
            {
                fields.Add(new wvjhr(compressionInfo, 0));
            }

            if (extensions != null)
            {
                fields.Add(new hvhvh(extensions, 1, ydwri.ghauf));
            }

            writer.qknqc(fields);
        }

        /// <summary>
        /// Used when the constructor receives null encryption; built from dyuiq.hvsaa.
        /// </summary>
        private static readonly dyuiq DefaultEncryption
        = new dyuiq(dyuiq.hvsaa);

        private henaf formatVersion;
        private gqlkt encryptionInfo;
        private vxgke fragmentationInfo;
        private henaf saltValue;
        private lwaal creationTime;
        /// <summary>
        /// Optional fields; null means absent and xshbp omits them.
        /// </summary>
        private mklxp attributes;
        private fwwts integrity;
        private henaf keyValue;
        private ptsgi compressionInfo;
        private ueepd extensions;
    }

    /// <summary>
    /// Record of three henaf values read from bytes at field numbers 0, 1 and 2.
    /// </summary>
    internal class IntegerTriple : xhzls
    {

        /// <summary>
        /// Creates the three values empty before parsing so rledk has targets for them; field
        /// numbers above 2 get null from rledk.
        /// </summary>
        public IntegerTriple(byte[] data)
        {
            first = new henaf();
            second = new henaf();
            third = new henaf();
            fcgca.bktbh(this, data);
        }

        void xhzls.egoam(ydwri nesting, bool includeFields, int field)
        {
            fcgca.jkthr(ydwri.ghauf, nesting, includeFields);
        }

        xhzls xhzls.rledk(ydwri nesting, bool isRequired, int field)
        {
            return field switch
            {
                0 => first,
                1 => second,
                2 => third,
                _ => null,
            };
        }

        void xhzls.vszwr(byte[] buffer, int offset, int count) { }
        void xhzls.qqtyr() { }

        /// <summary>
        /// Writes the non-null values in the order first, second, third.
        /// </summary>
        void xhzls.xshbp(qiytt writer)
        {
            List<xhzls> fields = new List<xhzls>();

            if (first != null)
            {
                fields.Add(first);
            }

            if (second != null)
            {
                fields.Add(second);
            }

            if (third != null)
            {
                fields.Add(third);
            }

            writer.qknqc(fields);
        }

        private henaf first;
        private henaf second;
        private henaf third;
    }

    /// <summary>
    /// Error record with a numeric type, an optional message made of parts and an optional code,
    /// readable from bytes and writable through xshbp.
    /// </summary>
    internal class ErrorResponse : xhzls
    {

        /// <summary>
        /// Casts the stored integer to ozwbw without range checks; values with no named member
        /// appear in ToString as UNKNOWN_ followed by the number.
        /// </summary>
        public ozwbw ErrorType
        {
            get
            {
                return (ozwbw)typeCode.xdkqd();
            }
        }

        /// <summary>
        /// Joins the text of all message parts with single spaces through roihn.igsda and caches
        /// the result on first read, so parts added afterwards are not reflected. Null when there
        /// is no part list.
        /// </summary>
        public string Message
        {
            get
            {
                if (messageParts == null)
                {
                    return null;
                }
                return cachedMessage ??= roihn.igsda<pkoif>(" ", messageParts.chbin);
            }
        }

        /// <summary>
        /// Casts the rdiin value of code to int; null when no code field was set or parsed.
        /// </summary>
        public int? Code
        {
            get
            {
                return code != null ? (int)code.rdiin() : (int?)null;
            }
        }

        /// <summary>
        /// Used for parsing: only the type field is created in advance, while message parts and
        /// code are created by rledk on demand.
        /// </summary>
        internal ErrorResponse()
        {
            typeCode = new henaf();
        }

        /// <summary>
        /// A non-null message becomes a one-part list; a null message leaves Message null, so
        /// ToString prints only the type.
        /// </summary>
        internal ErrorResponse(ozwbw type, string message = null)
        {
            typeCode = new henaf((int)type);
            if (message != null)
            {
                messageParts = new MessagePartList {
                    new pkoif(ydwri.noles, qhzro.cnqpz, message)
                };
            }
        }

        void xhzls.egoam(ydwri nesting, bool includeFields, int field)
        {
            fcgca.jkthr(ydwri.ghauf, nesting, includeFields);
        }

        /// <summary>
        /// Field 0 is always the type code; for any other field the nesting value decides: jqbcq
        /// returns the message part list, qabpg the code, each created on first use and reused
        /// afterwards, and anything else gets null.
        /// </summary>
        xhzls xhzls.rledk(ydwri nesting, bool isRequired, int field)
        {
            switch (field)
            {
                case 0:
                    return typeCode;
                default:
                    if (nesting == ydwri.jqbcq)
                    {
                        messageParts ??= new MessagePartList();
                        return messageParts;
                    }
                    if (nesting == ydwri.qabpg)
                    {
                        code ??= new zvujo();
                        return code;
                    }
                    return null;
            }
        }

        void xhzls.vszwr(byte[] buffer, int offset, int count) { }
        void xhzls.qqtyr() { }

        /// <summary>
        /// Type code always comes first, then message parts and code when present.
        /// </summary>
        void xhzls.xshbp(qiytt writer)
        {
            List<xhzls> fields = new List<xhzls>();

            fields.Add(typeCode);

            if (messageParts != null)
            {
                fields.Add(messageParts);
            }

            if (code != null)
            {
                fields.Add(code);
            }

            writer.qknqc(fields);
        }

        /// <summary>
        /// Maps known ozwbw members to fixed names; any other value n gives UNKNOWN_ followed by n.
        /// </summary>
        private static string GetTypeName(ozwbw type)
        {
            return type switch
            {
                ozwbw.rsfna => "NI_HOST_NOT_FOUND",
                ozwbw.qvvzh => "NI_HOST_UNKNOWN",
                ozwbw.tdovc => "NI_INVALID_ARGUMENTS",
                ozwbw.wvops => "NI_TRY_AGAIN_LATER",
                ozwbw.skokb => "NI_SERVICE_INVALID",
                ozwbw.xzvvn => "NI_OTHER_FAILURE",
                _ => "UNKNOWN_" + (int)type,
            };
        }

        /// <summary>
        /// Adds a final period only when the message lacks one. For example, type rsfna with
        /// message lookup failed gives RESPONSE_ERROR {NI_HOST_NOT_FOUND}: lookup failed. while a
        /// null or empty message gives only RESPONSE_ERROR {NI_HOST_NOT_FOUND}.
        /// </summary>
        public override string ToString()
        {
            return Message is { Length: > 0 } text
                ? "RESPONSE_ERROR {" + GetTypeName(ErrorType) + "}: " + text + (
                    text[text.Length - 1] == '.' ? "" : ".")
                : "RESPONSE_ERROR {" + GetTypeName(ErrorType) + "}";
        }

        private henaf typeCode;
        private MessagePartList messageParts;
        private string cachedMessage;
        private zvujo code;
    }

    /// <summary>
    /// Part list used by ErrorResponse; it adds no members to ElementList.
    /// </summary>
    internal class MessagePartList : ElementList, xhzls
    {
        public MessagePartList()
        {
        }
    }

    /// <summary>
    /// List of pkoif items set up with ydwri.ghauf. While parsing, every field request appends a
    /// new empty item and returns it, so items keep their arrival order and field numbers are
    /// ignored.
    /// </summary>
    internal class ElementList : uoenu<pkoif>, xhzls
    {
        internal ElementList() : base(ydwri.ghauf)
        {
        }

        xhzls xhzls.rledk(ydwri nesting, bool isRequired, int field)
        {
            pkoif item = new pkoif();
            chbin.Add(item);
            return item;
        }
    }

    /// <summary>
    /// Decrypting side: the expected tag must be supplied through rfqde before the message is
    /// finished, because OnMessageCompleted compares against it.
    /// </summary>
    internal class ChaCha20Poly1305Decryptor : ChaCha20Poly1305Transform, gljbb, znuko, IDisposable
    {
        public ChaCha20Poly1305Decryptor(byte[] key) : base(key, TransformMode.Decrypt)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        public void rfqde(
            byte[] buffer,
            int offset,
            int count)
        {
            xrpcj.amifz(buffer, nameof(buffer), offset, nameof(offset), count, nameof(count));
            if (count != TagSize)
            {
                throw new ArgumentException("MAC tag length must be exactly 16 bytes.");
            }
            // AsMemory keeps a view of the caller's buffer rather than copying it, so those 16
            // bytes must stay unchanged until the tag check runs.
            expectedTag = buffer.AsMemory(offset, count);
        }

        /// <summary>
        /// Runs after eajgy has added the lengths to the MAC; it writes the finished MAC into the
        /// shared tag buffer and throws CryptographicException on mismatch. By then the plaintext
        /// has already been written to the output.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        protected override void OnMessageCompleted()
        {
            base.OnMessageCompleted();

            // Generate the MAC.
            Span<byte> computed = tag.Span;

            // Get the expected MAC value as a span.
            Span<byte> expected = expectedTag.Span;

            pepog(computed);

            // Compare the two tags in constant time.
            if (!mzwzo.dlyxd(computed, expected))
            {
                throw new CryptographicException(
                        "Authentication tag check failed.");
            }
        }

        private Memory<byte> expectedTag;
    }

    /// <summary>
    /// Encrypting side: after eajgy finishes a message, xjnqd writes the 16-byte tag into a caller
    /// buffer.
    /// </summary>
    internal class ChaCha20Poly1305Encryptor : ChaCha20Poly1305Transform, aqyfw, znuko, IDisposable
    {
        public ChaCha20Poly1305Encryptor(byte[] key) : base(key, TransformMode.Encrypt)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        public int xjnqd(
            byte[] buffer,
            int offset)
        {
            // AsSpan throws if fewer than 16 bytes remain after offset; the returned count is
            // always TagSize.
            pepog(buffer.AsSpan(offset, TagSize));
            return TagSize;
        }
    }

    /// <summary>
    /// Shared ChaCha20-Poly1305 state: a private key copy, pooled buffers for the Poly1305 key and
    /// tag, a lazily built cipher and MAC, and a running count of processed bytes. Setting a nonce
    /// or associated data marks the state for re-initialization, which EnsureInitialized carries
    /// out on the next processing call.
    /// </summary>
    internal abstract class ChaCha20Poly1305Transform : znuko, IDisposable, poick, rletj
    {
        /// <summary>
        /// Sizes in bytes: 16-byte tag, 32-byte key, 12-byte nonce.
        /// </summary>
        public const int TagSize = 16;
        public const int KeySize = 32;
        public const int NonceSize = 12;
        public const string TagCheckFailedMessage = "Authentication tag check failed.";
        public const string TagLengthMessage = "Authentication tag must be exactly 16 bytes long.";
        private const string AlreadyFinalizedMessage = "Encryption has already been finalized";

        protected ChaCha20Poly1305Transform(
            byte[] key,
            TransformMode mode)
        {
            // Validate the key.
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }
            if (key.Length != KeySize)
            {
                throw new ArgumentException(
                        "The key must have length 32.");
            }

            // Construction fails with CryptographicException whenever nlgdm.xmtxv is true, before
            // any buffers are rented.
            if (nlgdm.xmtxv)
            {
                throw new CryptographicException(
                        "Hardware acceleration is not supported on" +
                        " this platform.");
            }

            // Store the constructor parameters.
            this.mode = mode;
            // Cloned so later changes to the caller's array do not affect this instance, and
            // Dispose can wipe the copy.
            this.key = (byte[])key.Clone();
            this.needsInit = true;

            // Set aside a buffer for the Poly1305 key.
            this.polyKeyBuffer = ArrayPool<byte>.Shared.Rent(
                    KeySize);
            // ArrayPool may hand out a longer array, so the view is cut to exactly 32 bytes;
            // Dispose clears the whole rented array before returning it.
            this.polyKey = this.polyKeyBuffer.AsMemory(
                    0, KeySize);

            // Set aside a buffer for the authentication tag.
            this.tagBuffer = ArrayPool<byte>.Shared.Rent(
                    TagSize);
            // Likewise cut to exactly 16 bytes of the rented array.
            this.tag = this.tagBuffer.AsMemory(
                    0, TagSize);

            this.disposed = false;
        }

        public bool ustqx => true;

        public bool svoio => true;

        /// <summary>
        /// Both block sizes are fixed at 64 bytes, the ChaCha20 block length.
        /// </summary>
        public int InputBlockSize => 64;

        public int bgxug => 64;

        /// <summary>
        /// Runs the full cleanup; Dispose(false) releases nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        public byte[] ejycd()
        {
            return this.mac.vgfke();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        public void pepog(
            Span<byte> destination)
        {
            this.mac.ugctl(destination);
        }

        /// <summary>
        /// Re-arms initialization by clearing the processed byte count and setting needsInit. When
        /// initialization is already pending it returns at once, because every path that sets
        /// needsInit also leaves the count at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        public void escve()
        {
            if (this.needsInit)
            {
                return;
            }
            this.processedLength = 0;
            this.needsInit = true;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        public void nlavh(
            byte[] data)
        {
            // Stores the array reference, not a copy, and re-arms initialization so the MAC
            // absorbs the new associated data on the next processing call.
            this.associatedData = data;
            this.escve();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        public void oelcv(
            byte[] nonce)
        {
            // Only a 12-byte nonce is accepted; the array is kept by reference, so the caller must
            // not change it before EnsureInitialized uses it.
            if (nonce == null)
            {
                throw new ArgumentNullException(nameof(nonce));
            }
            if (nonce.Length != NonceSize)
            {
                throw new ArgumentException(
                        "The nonce must be exactly 12 bytes long.", nameof(nonce));
            }
            this.nonce = nonce;
            this.escve();
        }

        /// <summary>
        /// Allocates an output array exactly count bytes long and finishes the message through
        /// eajgy, so the result never contains a tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        public byte[] oqlgb(
            byte[] input,
            int offset,
            int count)
        {
            // Create the output buffer.
            byte[] output = new byte[count];

            this.eajgy(input, offset, count, output, 0);

            // Return the result.
            return output;
        }

        /// <summary>
        /// Processes one whole message: ProcessCore runs the cipher and feeds the MAC, then both
        /// lengths are added, then OnMessageCompleted runs. EnsureInitialized re-keys only after
        /// escve, so a new nonce or associated data must be set before each further message.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        public int eajgy(
            byte[] input,
            int offset,
            int count,
            byte[] output,
            int outputOffset)
        {
            int processed = this.ProcessCore(input, offset,
                    count, output, outputOffset);

            // Add the lengths to the Poly1305 MAC.
            ulong associatedLength = (ulong)(this.associatedData == null ? 0 :
                    this.associatedData.Length);
            // For one call with 100 bytes and 13 bytes of associated data, this passes 13 and 100,
            // since processedLength counts bytes since the last reset.
            this.mac.jkdys(associatedLength, (ulong)this.processedLength);

            this.OnMessageCompleted();

            // Return the number of bytes processed.
            return processed;
        }

        /// <summary>
        /// One-shot encryption over array views: nonce and associated data are copied into arrays,
        /// initialization is re-armed and run, input is encrypted into output, the ciphertext and
        /// both lengths go into the MAC, and the tag is written straight into the caller's tag
        /// view. processedLength is left unchanged and OnMessageCompleted is not called.
        /// </summary>
        public int pzbcp(
            Rebex.ArrayView<byte> input,
            Rebex.ArrayView<byte> output,
            Rebex.ArrayView<byte> nonce,
            Rebex.ArrayView<byte> tag,
            Rebex.ArrayView<byte> associatedData)
        {
            this.nonce = nonce.CoalesceToArray();
            this.associatedData = associatedData.CoalesceToArray();
            this.escve();

            this.EnsureInitialized();
            byte[] inputArray = input.Array;
            int length = input.Length;
            int inputOffset = input.Offset;
            byte[] outputArray = output.Array;
            int outputOffset = output.Offset;
            int processed = this.cipher.iacad(inputArray, inputOffset, length,
                    outputArray, outputOffset);

            // Add the ciphertext to the Poly1305 MAC.
            this.mac.nfyus(outputArray, outputOffset, length, true);
            this.mac.jkdys((ulong)associatedData.Count, (ulong)processed);
            this.mac.ugctl((Span<byte>)tag);

            // Return the number of bytes processed.
            return processed;
        }

        /// <summary>
        /// One-shot decryption mirroring pzbcp. Ciphertext enters the MAC before decryption, so the
        /// MAC still sees it when input and output share one array. The computed tag lands in this
        /// instance's tag buffer and is compared with the caller's; output already holds the
        /// plaintext if the check fails.
        /// </summary>
        public int myizh(
            Rebex.ArrayView<byte> input,
            Rebex.ArrayView<byte> output,
            Rebex.ArrayView<byte> nonce,
            Rebex.ArrayView<byte> tag,
            Rebex.ArrayView<byte> associatedData)
        {
            this.nonce = nonce.CoalesceToArray();
            this.associatedData = associatedData.CoalesceToArray();
            this.escve();

            this.EnsureInitialized();
            byte[] inputArray = input.Array;
            int length = input.Length;
            int inputOffset = input.Offset;

            // Add the ciphertext to the Poly1305 MAC.
            this.mac.nfyus(inputArray, inputOffset, length, true);

            int processed = this.cipher.iacad(inputArray, inputOffset, length,
                    output.Array, output.Offset);
            this.mac.jkdys((ulong)associatedData.Count, (ulong)processed);
            this.mac.ugctl(this.tag.Span);

            // Compare the two tags in constant time.
            if (!mzwzo.dlyxd(this.tag.Span, (ReadOnlySpan<byte>)tag))
            {
                throw new CryptographicException(
                        "Authentication tag check failed.");
            }

            // Return the number of bytes processed.
            return processed;
        }

        /// <summary>
        /// Hook called at the end of eajgy after the lengths are in the MAC; the base does nothing
        /// and the decryptor checks the tag here.
        /// </summary>
        protected virtual void OnMessageCompleted()
        {
        }

        /// <summary>
        /// Only the disposing path releases anything. Each array is taken with
        /// Interlocked.CompareExchange, so if Dispose runs twice at once only one caller clears it
        /// and returns it to the pool. Arrays are zeroed before return so key material is not left
        /// in the shared pool.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            if (disposing)
            {
                this.disposed = true;
                byte[] keyCopy = this.key;
                if (keyCopy != null)
                {
                    if ((keyCopy = Interlocked.CompareExchange(
                            ref this.key,
                            null,
                            keyCopy)) != null)
                    {
                        Array.Clear(keyCopy, 0, keyCopy.Length);
                    }
                }
                byte[] polyKeyCopy = this.polyKeyBuffer;
                if (polyKeyCopy != null)
                {
                    if ((polyKeyCopy = Interlocked.CompareExchange(
                            ref this.polyKeyBuffer,
                            null,
                            polyKeyCopy)) != null)
                    {
                        Array.Clear(polyKeyCopy, 0, polyKeyCopy.Length);
                        ArrayPool<byte>.Shared.Return(polyKeyCopy);
                    }
                }
                // The cipher and MAC exist only after EnsureInitialized has run, so either may
                // still be null here.
                if (this.cipher != null)
                {
                    this.cipher.Dispose();
                }
                if (this.mac != null)
                {
                    ((IDisposable)this.mac).Dispose();
                }
                byte[] tagCopy = this.tagBuffer;
                if (tagCopy != null)
                {
                    if ((tagCopy = Interlocked.CompareExchange(
                            ref this.tagBuffer,
                            null,
                            tagCopy)) != null)
                    {
                        Array.Clear(tagCopy, 0, tagCopy.Length);
                        ArrayPool<byte>.Shared.Return(tagCopy);
                    }
                }
            }
        }

        // Sets up the ChaCha20 cipher and the Poly1305 MAC for the current
        // key, nonce and associated data.
        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        protected void EnsureInitialized()
        {
            if (!this.needsInit)
            {
                return;
            }
            // The cipher is built on first use from the key and nonce; later messages only reset
            // it with the new nonce, passing 0 in both cases.
            if (this.cipher == null)
            {
                this.cipher = ljopc.yrnqb(this.key, this.nonce, 0, wlqen.fsrat);
            }
            else
            {
                this.cipher.hauts(this.nonce, 0);
            }
            // The cipher writes into polyKey, and that output becomes the Poly1305 key, so the MAC
            // is keyed from cipher output rather than from the key directly.
            Span<byte> macKey = this.polyKey.Span;
            this.cipher.ktetr(macKey, IntPtr.Zero);
            if (this.mac == null)
            {
                this.mac = wfywc.sobvp(macKey);
            }
            else
            {
                this.mac.vqnxg(macKey);
            }

            // Associated data enters the MAC before any message bytes, ahead of the ciphertext
            // ProcessCore adds later.
            if (this.associatedData != null)
            {
                this.mac.nfyus(this.associatedData, 0, this.associatedData.Length,
                        true);
            }

            this.needsInit = false;
        }

        // This function validates the state of the object instance.
        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        [Conditional("DEBUG")]
        protected void ThrowIfDisposed()
        {
            // Because of the Conditional attribute, calls to this method are compiled out unless
            // DEBUG is defined.
            if (this.disposed)
            {
                throw new ObjectDisposedException(null);
            }
        }

        /// <summary>
        /// Runs the cipher over count bytes and feeds the MAC with ciphertext: in Decrypt mode the
        /// input is MACed before decryption so an in-place call still authenticates ciphertext, in
        /// Encrypt mode the output is MACed after encryption.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining
        | MethodImplOptions.AggressiveOptimization)]
        private int ProcessCore(
            byte[] input,
            int offset,
            int count,
            byte[] output,
            int outputOffset)
        {
            this.EnsureInitialized();

            // Process the bytes in the input buffer.
            int processed;
            switch (this.mode)
            {
                case TransformMode.Decrypt:
                    this.mac.nfyus(input, offset, count, true);
                    processed = this.cipher.iacad(input, offset, count,
                            output, outputOffset);
                    break;
                case TransformMode.Encrypt:
                    processed = this.cipher.iacad(input, offset, count,
                            output, outputOffset);
                    this.mac.nfyus(output, outputOffset, count, true);
                    break;
                default:
                    throw new NotSupportedException();
            }

            // Grows by count, not by the cipher's returned value; checked arithmetic throws
            // OverflowException instead of wrapping past long.MaxValue.
            this.processedLength = checked(this.processedLength + count);

            // Return the number of bytes processed.
            return processed;
        }

        /// <summary>
        /// Chooses the order of cipher and MAC in ProcessCore; any other value throws
        /// NotSupportedException.
        /// </summary>
        protected enum TransformMode
        {
            Decrypt = 0,
            Encrypt = 1,
        }

        /// <summary>
        /// tag is a 16-byte view into the rented tagBuffer and receives the computed MAC in eajgy
        /// and myizh.
        /// </summary>
        protected byte[] tagBuffer;
        protected readonly Memory<byte> tag;
        private readonly TransformMode mode;
        private byte[] key;
        private wfywc mac;
        private ljopc cipher;
        private byte[] associatedData;
        /// <summary>
        /// Bytes processed since the last escve; given to the MAC as the message length.
        /// </summary>
        private long processedLength;
        private byte[] nonce;
        /// <summary>
        /// True until EnsureInitialized has set up cipher and MAC for the current nonce and
        /// associated data.
        /// </summary>
        private bool needsInit;
        private Memory<byte> polyKey;
        private byte[] polyKeyBuffer;
        private bool disposed;
    }

}
