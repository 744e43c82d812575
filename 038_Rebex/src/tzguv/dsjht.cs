/*
 * Wraps Windows CNG (BCrypt) asymmetric keys and the unmanaged structures passed to BCrypt calls.
 * dsjht lazily creates shared provider instances. The lqrap-derived key classes cover
 * Diffie-Hellman, elliptic-curve agreement, signing, parameter-set based signing, key
 * encapsulation, and encryption with signing. Most of their operations first call ufwax and then
 * forward to base-class helpers, while overrides such as ibfby and hzgfl supply CNG properties and
 * import blobs. ukevn and qksco copy typed values into unmanaged buffers and a contiguous
 * descriptor array, and dargt, qkiuv and mwhfm build unmanaged info structures from a hash
 * algorithm name plus a label or salt length. These helpers allocate on first use and free in
 * Dispose, so they must stay alive and undisposed while a native call uses the pointers they hand
 * out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Rebex.Utils.Functional;

namespace tzguv
{
    internal static class dsjht
    {
        private static yerdc firstProvider;
        public static yerdc tpsra
        {
            get
            {
                // Two threads may both see null here and each build a ufagr. CompareExchange
                // stores only the first one, so every caller reads back the same shared instance
                // and the extra one is simply dropped.
                if (firstProvider == null)
                {
                    yerdc instance = new ufagr();
                    Interlocked.CompareExchange(ref firstProvider, instance, null);
                }
                return firstProvider;
            }
        }

        private static yerdc secondProvider;
        public static yerdc sgkku
        {
            get
            {
                // Same race-tolerant lazy creation as tpsra, here producing a kdsef.
                if (secondProvider == null)
                {
                    yerdc instance = new kdsef();
                    Interlocked.CompareExchange(ref secondProvider, instance, null);
                }
                return secondProvider;
            }
        }

        private static yerdc thirdProvider;
        public static yerdc hsaru
        {
            get
            {
                // Same pattern again, producing a pvggz.
                if (thirdProvider == null)
                {
                    yerdc instance = new pvggz();
                    Interlocked.CompareExchange(ref thirdProvider, instance, null);
                }
                return thirdProvider;
            }
        }

        private static vnhee keyProvider;
        public static vnhee pdaog
        {
            get
            {
                // Unlike the other slots, this one holds a vnhee, created as fwjun.
                if (keyProvider == null)
                {
                    vnhee instance = new fwjun();
                    Interlocked.CompareExchange(ref keyProvider, instance, null);
                }
                return keyProvider;
            }
        }

        private static yerdc dhProvider;
        public static yerdc qgdhw
        {
            get
            {
                // Same pattern, producing an mpwfw; zesow below also uses mpwfw's static helpers
                // to convert between parameter objects and blobs.
                if (dhProvider == null)
                {
                    yerdc instance = new mpwfw();
                    Interlocked.CompareExchange(ref dhProvider, instance, null);
                }
                return dhProvider;
            }
        }
    }

    /// <summary>
    /// Diffie-Hellman key over CNG. The group prime is cached and checked against each peer public
    /// value before an agreement is derived.
    /// </summary>
    internal class zesow : lqrap, lztvm, nyiiz, ttrmi
    {
        /// <summary>
        /// Read by both agreement methods. UpdatePrime refreshes it after generation and after each
        /// import done through dkcmd.
        /// </summary>
        private cokel prime;

        public zesow(upywr info) : base(info) { }

        private void UpdatePrime()
        {
            // Reads the group parameters back from the key's exported public blob (tpygp) rather
            // than from caller input, so the cached prime matches whatever key CNG actually holds.
            dwxuu parameters = mpwfw.dnhgs(tpygp());
            prime = cokel.wchxm(parameters.thpdo);
        }

        protected override void xvkjj(object parameters = default(object))
        {
            // The base must create the key first, because the prime can only be read back from a
            // key that exists.
            base.xvkjj(parameters);
            UpdatePrime();
        }

        /// <summary>
        /// Rejects every signature parameter set.
        /// </summary>
        public override bool forpl(skfcs parameters)
        {
            return false;
        }

        public byte[] mxzzm()
        {
            return mpwfw.djlqh(tpygp());
        }

        public virtual rnyca qwfkb(byte[] otherPublicKey)
        {
            ufwax();
            // The peer value is checked against the cached prime before uqpbz runs, so derivation
            // only starts once liguf.wpjwa has returned.
            liguf.wpjwa(cokel.wchxm(otherPublicKey), prime);
            return uqpbz(otherPublicKey);
        }

        /// <summary>
        /// Does the same check as qwfkb but works on raw bytes from fthal. A null result is passed
        /// on as null; any other secret is post-processed by ijatk.uwobd.
        /// </summary>
        public byte[] cjapq(byte[] otherPublicKey)
        {
            ufwax();
            liguf.wpjwa(cokel.wchxm(otherPublicKey), prime);
            byte[] secret = fthal(otherPublicKey);
            if (secret == null)
            {
                return null;
            }
            return ijatk.uwobd(secret);
        }

        public void dkcmd(dwxuu parameters)
        {
            // Import priority: a non-empty maqrw imports a private blob. Otherwise a non-empty
            // oseql imports a public blob. Only when both are null or empty are the parameters
            // used to generate a new key. For example, parameters with oseql set and maqrw empty
            // take the middle branch.
            if (parameters.maqrw != null && parameters.maqrw.Length != 0)
            {
                byte[] privateBlob = mpwfw.cdfib(parameters, true, true);
                qtupc(privateBlob, null);
                UpdatePrime();
            }
            else if (parameters.oseql != null && parameters.oseql.Length != 0)
            {
                byte[] publicBlob = mpwfw.cdfib(parameters, false, true);
                xywrp(publicBlob);
                UpdatePrime();
            }
            else
            {
                // The generate branch refreshes the prime inside the xvkjj override, so no
                // UpdatePrime call is needed here.
                xvkjj(parameters);
            }
        }

        public override void tmhxm(atias key)
        {
            // Always ends in NotSupportedException once ufwax has run.
            ufwax();
            throw new NotSupportedException();
        }

        public dwxuu inmfv(bool includePrivate)
        {
            ufwax();
            // Generates a key first when kpium reports none, so export never runs on an empty
            // handle.
            if (!kpium())
            {
                xvkjj();
            }

            // Public parameters are returned when includePrivate is false or ytdrg is false. A
            // request for private data therefore falls back to public data when ytdrg is false.
            // Otherwise the full private export from djtun is decoded by mpwfw.icuvv.
            if (!includePrivate || !ytdrg)
            {
                return mpwfw.dnhgs(tpygp());
            }

            return mpwfw.icuvv(djtun());
        }

        protected override void ibfby(nrwbd.vewkv handle, object parameters)
        {
            // Only a dwxuu sets the CNG DHParameters property, using a parameters-only blob (both
            // flags false). Any other parameters object leaves the handle untouched.
            if (parameters is dwxuu)
            {
                byte[] blob = mpwfw.cdfib((dwxuu) parameters, false, false);
                nrwbd.dxfzs(nrwbd.BCryptSetProperty(handle, "DHParameters", blob, blob.Length, 0U));
            }
        }

        protected override byte[] hzgfl(byte[] publicKey)
        {
            // Builds the peer's public blob from this key's own group parameters with only the
            // public value oseql replaced, so the peer key is imported into the same group.
            dwxuu parameters = mpwfw.dnhgs(tpygp());
            parameters.oseql = publicKey;
            return mpwfw.cdfib(parameters, false, true);
        }
    }

    /// <summary>
    /// Signing key that accepts only padding ejmjq and restricts some hashes by key size.
    /// </summary>
    internal class pdzsb : xcbov
    {
        public override bool forpl(skfcs parameters)
        {
            if (parameters.uyiqg != wcutg.ejmjq)
            {
                return false;
            }

            // MD5, SHA1 and MD4 are allowed only while KeySize is at most 2048; SHA256, SHA384 and
            // SHA512 are allowed at any size. For example, KeySize 3072 with SHA1 returns false
            // and with SHA256 returns true. Every other hash returns false.
            switch (parameters.vharh)
            {
                case Rebex.Security.Certificates.SignatureHashAlgorithm.MD5:
                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1:
                case Rebex.Security.Certificates.SignatureHashAlgorithm.MD4:
                    return KeySize <= 2048;
                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256:
                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384:
                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512:
                    return true;
                default:
                    return false;
            }
        }

        public pdzsb(upywr info) : base(info) { }
    }

    /// <summary>
    /// Elliptic-curve agreement key; unlike zesow it performs no check on the peer value before
    /// deriving.
    /// </summary>
    internal class jaykz : lqrap, lztvm, nyiiz, qvxul
    {
        public jaykz(upywr info) : base(info) { }

        public override bool forpl(skfcs parameters)
        {
            return false;
        }

        public virtual rnyca qwfkb(byte[] otherPublicKey)
        {
            ufwax();
            return uqpbz(otherPublicKey);
        }

        public byte[] cjapq(byte[] otherPublicKey)
        {
            ufwax();
            // Returns fthal's result unchanged, without the null check or post-processing that
            // zesow.cjapq applies.
            return fthal(otherPublicKey);
        }

        protected override byte[] hzgfl(byte[] publicKey)
        {
            // Turns a raw peer public key into a CNG blob using this key's curve tag and key size
            // in bytes. The curve25519 flag is set only when the name equals ecdh-sha2-curve25519
            // exactly; any other spelling or case leaves it false.
            Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmTag tag = iskgh.kleqf(yygbx.rwzgq.bqpmi);
            bool isCurve25519 = (yygbx.rwzgq.qbqmw == "ecdh-sha2-curve25519");
            Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize = yygbx.zlpci.bdvqr;
            return iskgh.tdego(publicKey, tag, keySize.SizeInBytes, isCurve25519);
        }
    }

    internal class dxqti : lqrap, zsncf, qvxul
    {
        public dxqti(upywr info) : base(info) { }
        public override bool forpl(skfcs parameters)
        {
            ufwax();
            // Accepts padding ejmjq with any hash except MD5SHA1; everything else is refused.
            return parameters.uyiqg == wcutg.ejmjq && !(parameters.vharh == Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1);
        }

        /// <summary>
        /// Returns gccno's output for data after ufwax; kpysh below passes data and signature to
        /// ylcor and returns its verdict.
        /// </summary>
        public virtual byte[] ikltx(byte[] data, skfcs parameters)
        {
            ufwax();
            return gccno(data, parameters);
        }

        public virtual bool kpysh(byte[] data, byte[] signature, skfcs parameters)
        {
            ufwax();
            return ylcor(data, signature, parameters);
        }
    }

    internal static class idqbg
    {
        public static IEnumerable<int> kasny(this KeySizes keySizes)
        {
            // Because the method is an iterator, this check runs only when enumeration starts, not
            // at the call.
            if (keySizes == null)
            {
                throw new ArgumentNullException("keySizes");
            }

            // Yields each size from MinSize to MaxSize in SkipSize steps: Min 512, Max 1024, Skip
            // 256 gives 512, 768, 1024. Nothing is yielded when MinSize exceeds MaxSize.
            for (int size = keySizes.MinSize; size <= keySizes.MaxSize; size += keySizes.SkipSize)
            {
                yield return size;

                // A zero or negative step would never advance the loop, so after the first size it
                // stops. For example, Min 256, Max 256, Skip 0 yields just 256.
                if (keySizes.SkipSize <= 0)
                {
                    break;
                }
            }
        }

        public static IEnumerable<int> ypxce(this IEnumerable<KeySizes> keySizesCollection)
        {
            // Unlike kasny, this method is not an iterator, so a null collection throws at the
            // call. A null entry inside the collection throws only when enumeration reaches it.
            if (keySizesCollection == null)
            {
                throw new ArgumentNullException("keySizesCollection");
            }

            // Keeps the collection's order and does not remove sizes that appear in overlapping
            // ranges.
            return Enumerable.SelectMany(keySizesCollection, kasny);
        }
    }

    /// <summary>
    /// A single typed value that is turned, on demand, into an unmanaged buffer struct whose memory
    /// this instance owns until Dispose.
    /// </summary>
    internal sealed class ukevn : IEquatable<ukevn>, IDisposable
    {
        private readonly nrwbd.hbnzs bufferType;
        private readonly object value;
        private nrwbd.iieop buffer;
        /// <summary>
        /// Set once puptu has filled buffer and data; later calls return the cached struct without
        /// allocating again.
        /// </summary>
        private bool prepared;
        private bool disposed;
        private nrwbd.rbaqq data;
        private int dataLength;

        public ukevn(nrwbd.hbnzs bufferType, object value)
        {
            this.bufferType = bufferType;
            this.value = value;
            prepared = false;
            data = null;
            dataLength = 0;
            disposed = false;
        }

        public nrwbd.hbnzs lxbor
        {
            get
            {
                CheckDisposed();
                return bufferType;
            }
        }

        public object eatau
        {
            get
            {
                CheckDisposed();
                return value;
            }
        }

        /// <summary>
        /// Equality is identity only: two instances wrapping equal values are still unequal, which
        /// matches the object-based hash code below.
        /// </summary>
        public bool Equals(ukevn other)
        {
            if (other == null)
            {
                return false;
            }

            return ReferenceEquals(this, other);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The first call sets the type and then copies the value according to it. An int becomes
        /// its four BitConverter bytes, the byte-array types are copied as is, and the string types
        /// go through ToString. Finally the pointer and length are stored. A value that is not a
        /// boxed int fails the cast, a null byte array fails in SetBytes, and an unlisted type
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal nrwbd.iieop puptu()
        {
            CheckDisposed();
            if (prepared)
            {
                return buffer;
            }

            buffer.lqtzy = lxbor;
            nrwbd.hbnzs type = lxbor;
            switch (type)
            {
                case nrwbd.hbnzs.bgtmq:
                    SetInt((int) eatau);
                    break;
                case nrwbd.hbnzs.ioqme:
                case nrwbd.hbnzs.nvuac:
                case nrwbd.hbnzs.vrfwg:
                case nrwbd.hbnzs.pphba:
                case nrwbd.hbnzs.yliiy:
                case nrwbd.hbnzs.kcljf:
                case nrwbd.hbnzs.wmopn:
                    byte[] bytes = eatau as byte[];
                    SetBytes(bytes);
                    break;
                case nrwbd.hbnzs.vgdfb:
                case nrwbd.hbnzs.newke:
                case nrwbd.hbnzs.vdvfb:
                    SetString(eatau.ToString());
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The pointer stored here stays usable only until Dispose releases data.
            buffer.expcv = data.DangerousGetHandle();
            buffer.hgxra = dataLength;
            prepared = true;
            return buffer;
        }

        private void CheckDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(typeof(ukevn).FullName);
            }
        }

        private void SetInt(int number)
        {
            // BitConverter follows the machine's byte order, so on a little-endian host 1 becomes
            // 01 00 00 00.
            SetBytes(BitConverter.GetBytes(number));
        }

        private void SetBytes(byte[] bytes)
        {
            // Copies into fresh HGlobal memory so the native side points at unmanaged memory
            // rather than at the managed array.
            data = new nrwbd.rbaqq(Marshal.AllocHGlobal(bytes.Length));
            Marshal.Copy(bytes, 0, data.DangerousGetHandle(), bytes.Length);
            dataLength = bytes.Length;
        }

        private void SetString(string text)
        {
            data = new nrwbd.rbaqq(ebmaw.thekn(text));
            // Length is the UTF-16 byte count plus two bytes for a terminating null character; for
            // example, "AB" gives 4 + 2 = 6.
            dataLength = Encoding.Unicode.GetByteCount(text) + 2;
        }

        /// <summary>
        /// Converting prepares the buffer on first use; a null instance fails with
        /// NullReferenceException on the member call.
        /// </summary>
        public static implicit operator nrwbd.iieop(ukevn managedBuffer)
        {
            return managedBuffer.puptu();
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            // Memory exists only if puptu ran, so an unprepared instance has nothing to free;
            // repeated calls return early.
            if (prepared)
            {
                data.Dispose();
            }

            disposed = true;
        }
    }

    /// <summary>
    /// Packs a list of ukevn buffers into one contiguous unmanaged array described by nrwbd.ejexw.
    /// Once prepared, it also owns those buffers: its Dispose disposes each one.
    /// </summary>
    internal sealed class qksco : IDisposable
    {
        private static nrwbd.ejexw emptyDescriptor;
        private bool prepared;
        private nrwbd.ejexw descriptor;
        [wetpl]
        private Memory<ukevn> buffers;
        private nrwbd.rbaqq bufferArray;
        private bool disposed;

        static qksco()
        {
            // Shared descriptor with a zero count and a null array pointer, returned for the empty
            // case and through kpfkj.
            emptyDescriptor = new nrwbd.ejexw() { pisjx = 0, frbyz = IntPtr.Zero };
        }

        public qksco(Memory<ukevn> buffers)
        {
            // An empty list is refused here; the parameterless constructor is the only way to get
            // an empty descriptor.
            if (buffers.IsEmpty)
            {
                throw new ArgumentNullException("buffers");
            }

            this.buffers = buffers;
            disposed = false;
        }

        public qksco()
        {
            buffers = Memory<ukevn>.Empty;
            disposed = false;
        }

        public static nrwbd.ejexw kpfkj
        {
            get
            {
                return emptyDescriptor;
            }
        }

        /// <summary>
        /// The first call sets uyddp to zero. It then either returns the shared empty descriptor
        /// without allocating, or allocates count times the struct size and fills each slot. Later
        /// calls return the cached descriptor.
        /// </summary>
        public nrwbd.ejexw sjupg()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(typeof(ukevn).FullName);
            }

            if (prepared)
            {
                return descriptor;
            }

            descriptor.uyddp = 0U;
            Span<ukevn> span = buffers.Span;
            int count = span.Length;
            if (count == 0)
            {
                prepared = true;
                return emptyDescriptor;
            }

            descriptor.pisjx = count;
            int size = Marshal.SizeOf<nrwbd.iieop>();
            // Entry i lands at start + i * size; with three buffers the entries begin at offsets
            // 0, size and 2 * size.
            bufferArray = new nrwbd.rbaqq(Marshal.AllocHGlobal(size * count));
            IntPtr start = bufferArray.DangerousGetHandle();
            descriptor.frbyz = start;
            IntPtr current = start;
            span = buffers.Span;
            for (int i = 0; i < span.Length; i++)
            {
                // puptu prepares each buffer as a side effect. Every slot holds pointers into the
                // matching ukevn's memory, so those buffers must outlive any use of the
                // descriptor. fDeleteOld is false because the target memory is freshly allocated.
                Marshal.StructureToPtr(span[i].puptu(), current, false);
                current = new IntPtr(current.ToInt64() + size);
            }

            prepared = true;
            return descriptor;
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            // Only a prepared descriptor disposes its buffers and array; an unprepared one leaves
            // the ukevn instances to their caller.
            if (prepared)
            {
                Span<ukevn> span = buffers.Span;
                for (int i = 0; i < span.Length; i++)
                {
                    span[i].Dispose();
                }

                if (bufferArray != null)
                {
                    bufferArray.Dispose();
                }
            }

            disposed = true;
        }
    }

    /// <summary>
    /// Holds a hashing algorithm id and a label, and builds the native info struct from them on
    /// demand. It hands the struct out as a value, as a pointer to an unmanaged copy, or as the
    /// owning handle.
    /// </summary>
    internal sealed class dargt : IDisposable
    {
        private readonly Rebex.Security.Cryptography.HashingAlgorithmId algorithm;
        private readonly byte[] label;
        private readonly Func<nrwbd.nllrx> getInfo;
        private readonly Func<IntPtr> getInfoPointer;
        private bool disposed;
        private nrwbd.rbaqq algorithmName;
        private nrwbd.rbaqq labelData;
        private nrwbd.rbaqq infoData;

        public dargt(Rebex.Security.Cryptography.HashingAlgorithmId algorithm, byte[] label)
        {
            this.algorithm = algorithm;
            // A null label becomes an empty array, so csdpz never returns null.
            this.label = label ?? new byte[0];
            getInfo = new Func<nrwbd.nllrx>(CreateInfo);
            // Both factories are wrapped by FuncUtils.Memoize. AllocateInfo itself calls getInfo,
            // so the pointer form is built from the struct form.
            getInfo = FuncUtils.Memoize(getInfo);
            getInfoPointer = new Func<IntPtr>(AllocateInfo);
            getInfoPointer = FuncUtils.Memoize(getInfoPointer);
            disposed = false;
        }

        public dargt(Rebex.Security.Cryptography.HashingAlgorithmId algorithm) : this(algorithm, new byte[0])
        {
        }

        public Rebex.Security.Cryptography.HashingAlgorithmId nxyby
        {
            get
            {
                CheckDisposed();
                return algorithm;
            }
        }

        public byte[] csdpz
        {
            get
            {
                CheckDisposed();
                return label;
            }
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            // Each block is freed only if it was created, because allocation happens lazily.
            if (algorithmName != null)
            {
                algorithmName.Dispose();
            }

            if (labelData != null)
            {
                labelData.Dispose();
            }

            if (infoData != null)
            {
                infoData.Dispose();
            }

            disposed = true;
        }

        /// <summary>
        /// The struct's pointers refer to blocks that Dispose frees, so it must not be used after
        /// disposal.
        /// </summary>
        public nrwbd.nllrx rhuhg()
        {
            CheckDisposed();
            return getInfo.Invoke();
        }

        public static implicit operator nrwbd.nllrx(dargt managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException("managedInfo");
            }

            return managedInfo.rhuhg();
        }

        public static implicit operator IntPtr(dargt managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException("managedInfo");
            }

            return managedInfo.lrgrc();
        }

        public static implicit operator nrwbd.rbaqq(dargt managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException("managedInfo");
            }

            // Calls lrgrc first so that infoData has been allocated, then returns that handle;
            // this instance still disposes it.
            managedInfo.lrgrc();
            return managedInfo.infoData;
        }

        public IntPtr lrgrc()
        {
            CheckDisposed();
            return getInfoPointer.Invoke();
        }

        /// <summary>
        /// Allocates the name and label blocks and records their pointers together with the label
        /// length. An empty label yields a null pointer and length 0.
        /// </summary>
        private nrwbd.nllrx CreateInfo()
        {
            AllocateAlgorithmName();
            AllocateLabel();
            return new nrwbd.nllrx() { wkjwi = algorithmName.DangerousGetHandle(), togop = labelData.DangerousGetHandle(), indvw = csdpz.Length };
        }

        private void CheckDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        private void AllocateAlgorithmName()
        {
            // The name is the enum member's ToString text, turned into unmanaged memory by
            // ebmaw.thekn.
            algorithmName = new nrwbd.rbaqq(ebmaw.thekn(nxyby.ToString()));
        }

        private void AllocateLabel()
        {
            if (csdpz.Length == 0)
            {
                labelData = new nrwbd.rbaqq(IntPtr.Zero);
                return;
            }

            labelData = new nrwbd.rbaqq(Marshal.AllocHGlobal(csdpz.Length));
            Marshal.Copy(csdpz, 0, labelData.DangerousGetHandle(), csdpz.Length);
        }

        private IntPtr AllocateInfo()
        {
            nrwbd.nllrx info = getInfo.Invoke();

            // The size comes from Marshal.SizeOf of the struct. The block is kept in infoData so
            // Dispose can free it.
            infoData = new nrwbd.rbaqq(Marshal.AllocHGlobal(Marshal.SizeOf<nrwbd.nllrx>(info)));
            Marshal.StructureToPtr(info, infoData.DangerousGetHandle(), false);
            return infoData.DangerousGetHandle();
        }
    }

    /// <summary>
    /// Same lazy pattern as dargt, but the info struct carries only the signature hash algorithm's
    /// name pointer.
    /// </summary>
    internal class qkiuv : IDisposable
    {
        private readonly Rebex.Security.Certificates.SignatureHashAlgorithm algorithm;
        private readonly Func<nrwbd.miytc> getInfo;
        private readonly Func<IntPtr> getInfoPointer;
        private bool disposed;
        private nrwbd.rbaqq algorithmName;
        private nrwbd.rbaqq infoData;

        public qkiuv(Rebex.Security.Certificates.SignatureHashAlgorithm algorithm)
        {
            this.algorithm = algorithm;
            getInfo = new Func<nrwbd.miytc>(CreateInfo);
            getInfo = FuncUtils.Memoize(getInfo);
            getInfoPointer = new Func<IntPtr>(AllocateInfo);
            getInfoPointer = FuncUtils.Memoize(getInfoPointer);
            disposed = false;
        }

        public Rebex.Security.Certificates.SignatureHashAlgorithm vfnrp
        {
            get
            {
                CheckDisposed();
                return algorithm;
            }
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            if (algorithmName != null)
            {
                algorithmName.Dispose();
            }

            if (infoData != null)
            {
                infoData.Dispose();
            }

            disposed = true;
        }

        public nrwbd.miytc rrwha()
        {
            CheckDisposed();
            return getInfo.Invoke();
        }

        public static implicit operator nrwbd.miytc(qkiuv managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException("managedInfo");
            }

            return managedInfo.rrwha();
        }

        public static implicit operator IntPtr(qkiuv managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException("managedInfo");
            }

            return managedInfo.hilhn();
        }

        public static implicit operator nrwbd.rbaqq(qkiuv managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException("managedInfo");
            }

            // hilhn runs first so that infoData is populated before it is returned; ownership
            // stays with this instance.
            managedInfo.hilhn();
            return managedInfo.infoData;
        }

        public IntPtr hilhn()
        {
            CheckDisposed();
            return getInfoPointer.Invoke();
        }

        private nrwbd.miytc CreateInfo()
        {
            AllocateAlgorithmName();
            // The single field urtvi points at the name block allocated just before.
            return new nrwbd.miytc() { urtvi = algorithmName.DangerousGetHandle() };
        }

        private void CheckDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        private void AllocateAlgorithmName()
        {
            algorithmName = new nrwbd.rbaqq(ebmaw.thekn(vfnrp.ToString()));
        }

        private IntPtr AllocateInfo()
        {
            nrwbd.miytc info = getInfo.Invoke();

            infoData = new nrwbd.rbaqq(Marshal.AllocHGlobal(Marshal.SizeOf<nrwbd.miytc>(info)));
            Marshal.StructureToPtr(info, infoData.DangerousGetHandle(), false);
            return infoData.DangerousGetHandle();
        }
    }

    /// <summary>
    /// Variant of qkiuv whose info struct also carries the salt length, copied unchanged from the
    /// constructor.
    /// </summary>
    internal class mwhfm : IDisposable
    {
        private readonly Rebex.Security.Certificates.SignatureHashAlgorithm algorithm;
        private readonly int saltLength;
        private readonly Func<nrwbd.ggrfy> getInfo;
        private readonly Func<IntPtr> getInfoPointer;
        private bool disposed;
        private nrwbd.rbaqq algorithmName;
        private nrwbd.rbaqq infoData;

        public mwhfm(Rebex.Security.Certificates.SignatureHashAlgorithm algorithm, int saltLength)
        {
            this.algorithm = algorithm;
            this.saltLength = saltLength;
            getInfo = new Func<nrwbd.ggrfy>(CreateInfo);
            getInfo = FuncUtils.Memoize(getInfo);
            getInfoPointer = new Func<IntPtr>(AllocateInfo);
            getInfoPointer = FuncUtils.Memoize(getInfoPointer);
            disposed = false;
        }

        public Rebex.Security.Certificates.SignatureHashAlgorithm myklf
        {
            get
            {
                CheckDisposed();
                return algorithm;
            }
        }

        /// <summary>
        /// Unlike myklf, reading the salt length does not check for disposal.
        /// </summary>
        public int iiddu
        {
            get
            {
                return saltLength;
            }
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            if (algorithmName != null)
            {
                algorithmName.Dispose();
            }

            if (infoData != null)
            {
                infoData.Dispose();
            }

            disposed = true;
        }

        public nrwbd.ggrfy jhapa()
        {
            CheckDisposed();
            return getInfo.Invoke();
        }

        public static implicit operator nrwbd.ggrfy(mwhfm managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException("managedInfo");
            }

            return managedInfo.jhapa();
        }

        public static implicit operator IntPtr(mwhfm managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException("managedInfo");
            }

            return managedInfo.tgjsj();
        }

        public static implicit operator nrwbd.rbaqq(mwhfm managedInfo)
        {
            if (managedInfo == null)
            {
                throw new ArgumentNullException("managedInfo");
            }

            managedInfo.tgjsj();
            return managedInfo.infoData;
        }

        public IntPtr tgjsj()
        {
            CheckDisposed();
            return getInfoPointer.Invoke();
        }

        private nrwbd.ggrfy CreateInfo()
        {
            AllocateAlgorithmName();
            // Pairs the name pointer with iiddu; for example, a salt length of 32 is copied into
            // mmdcp as 32.
            return new nrwbd.ggrfy() { zeamk = algorithmName.DangerousGetHandle(), mmdcp = iiddu };
        }

        private void CheckDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        private void AllocateAlgorithmName()
        {
            algorithmName = new nrwbd.rbaqq(ebmaw.thekn(myklf.ToString()));
        }

        private IntPtr AllocateInfo()
        {
            nrwbd.ggrfy info = getInfo.Invoke();

            infoData = new nrwbd.rbaqq(Marshal.AllocHGlobal(Marshal.SizeOf<nrwbd.ggrfy>(info)));
            Marshal.StructureToPtr(info, infoData.DangerousGetHandle(), false);
            return infoData.DangerousGetHandle();
        }
    }

    /// <summary>
    /// Signing key chosen by a named parameter set. It can hold either a full private key or the
    /// seed the key came from.
    /// </summary>
    internal class ztpng : lqrap, qksrh, qvxul
    {
        /// <summary>
        /// Read from kysuy.SpecificAlgorithm once and passed to every blob conversion, for both
        /// import and export.
        /// </summary>
        private readonly string parameterSetName;
        /// <summary>
        /// Tells ypuuu whether a seed blob can be exported. Seed import and generation set it; a
        /// full private-key import does not.
        /// </summary>
        private bool hasSeed;

        public ztpng(upywr info) : base(info)
        {
            parameterSetName = info.kysuy.SpecificAlgorithm;
        }

        public override bool forpl(skfcs parameters)
        {
            ufwax();
            // Accepts padding ejmjq with any hash except Unsupported.
            return parameters.uyiqg == wcutg.ejmjq && !(parameters.vharh == Rebex.Security.Certificates.SignatureHashAlgorithm.Unsupported);
        }

        public virtual byte[] farbc(byte[] data, skfcs parameters)
        {
            ufwax();
            return gccno(data, parameters);
        }

        public virtual bool gbqxh(byte[] data, byte[] signature, skfcs parameters)
        {
            ufwax();
            return ylcor(data, signature, parameters);
        }

        public override void oslrq(kdffz key)
        {
            ufwax();
            bool isSeed;
            // wgwnm reports whether its bytes are a seed. Each form is wrapped by ahkwr.unplp with
            // its own constant and imported under the matching blob type name.
            byte[] keyData = key.wgwnm(out isSeed);
            if (isSeed)
            {
                byte[] seedBlob = ahkwr.unplp(1397969732, parameterSetName, keyData);
                qtupc(seedBlob, "PQDSAPRIVATESEEDBLOB");
                hasSeed = true;
            }
            else
            {
                byte[] privateBlob = ahkwr.unplp(1263752004, parameterSetName, keyData);
                qtupc(privateBlob, "PQDSAPRIVATEBLOB");
            }
        }

        public override kdffz ypuuu(bool includePrivate)
        {
            ufwax();
            // The full private blob is always exported. The constants passed to ahkwr.skhpd must
            // match the ones used on import for each blob type.
            byte[] privateBlob = hwyjf("PQDSAPRIVATEBLOB");
            byte[] privateKey = ahkwr.skhpd(1263752004, parameterSetName, privateBlob);
            qnbce algorithmInfo = qnbce.mjyov(dfznf);

            hezcq keyValue;
            // When no seed is known, the seed slot of the hezcq value is null.
            if (hasSeed)
            {
                byte[] seedBlob = hwyjf("PQDSAPRIVATESEEDBLOB");
                byte[] seed = ahkwr.skhpd(1397969732, parameterSetName, seedBlob);
                keyValue = new hezcq(dfznf, seed, privateKey);
            }
            else
            {
                keyValue = new hezcq(dfznf, (byte[]) null, privateKey);
            }

            return new kdffz(keyValue, (byte[]) null, algorithmInfo);
        }

        protected override void xvkjj(object parameters = default(object))
        {
            base.xvkjj(parameters);
            // After generation hasSeed is set, so ypuuu also exports the seed blob.
            hasSeed = true;
        }

        protected override void ibfby(nrwbd.vewkv handle, object parameters)
        {
            // Sets ParameterSetName as a null-terminated UTF-16 string; the parameters argument is
            // ignored.
            byte[] name = Encoding.Unicode.GetBytes(yygbx.kysuy.SpecificAlgorithm + "\0");
            nrwbd.dxfzs(nrwbd.BCryptSetProperty(handle, "ParameterSetName", name, name.Length, 0U));
        }
    }

    /// <summary>
    /// Key-encapsulation key built on CNG; signing, import and export are not supported.
    /// </summary>
    internal class aonhc : lqrap, xifny, qvxul
    {
        public aonhc(upywr info) : base(info) { }

        public override bool forpl(skfcs parameters)
        {
            return false;
        }

        public override void oslrq(kdffz key)
        {
            // Key import always throws; ypuuu below does the same for export.
            throw new NotSupportedException();
        }

        public override kdffz ypuuu(bool includePrivate)
        {
            throw new NotSupportedException();
        }

        protected override void ibfby(nrwbd.vewkv handle, object parameters)
        {
            byte[] name = Encoding.Unicode.GetBytes(yygbx.kysuy.SpecificAlgorithm + "\0");
            // Same null-terminated UTF-16 parameter-set name as ztpng uses.
            nrwbd.dxfzs(nrwbd.BCryptSetProperty(handle, "ParameterSetName", name, name.Length, 0U));
        }

        public void xgcso(out byte[] ciphertext, out byte[] secret)
        {
            int secretLength = 0;
            int ciphertextLength = 0;
            // First pass: null buffers make BCryptEncapsulate report only the secret and
            // ciphertext lengths. The second pass fills buffers allocated at exactly those sizes,
            // and every status goes through nrwbd.dxfzs.
            nrwbd.dxfzs(nrwbd.BCryptEncapsulate(iytxm, null, 0, out secretLength, null, 0, out ciphertextLength, 0U));
            secret = new byte[secretLength];
            ciphertext = new byte[ciphertextLength];
            nrwbd.dxfzs(nrwbd.BCryptEncapsulate(iytxm, secret, secretLength, out secretLength, ciphertext, ciphertextLength, out ciphertextLength, 0U));
        }

        public byte[] iyzef(byte[] ciphertext)
        {
            int secretLength = 0;
            // Same two-pass pattern: the first call sizes the secret for the given ciphertext and
            // the second writes it. A null ciphertext fails on ciphertext.Length before any native
            // call.
            nrwbd.dxfzs(nrwbd.BCryptDecapsulate(iytxm, ciphertext, ciphertext.Length, null, 0, out secretLength, 0U));
            byte[] secret = new byte[secretLength];
            nrwbd.dxfzs(nrwbd.BCryptDecapsulate(iytxm, ciphertext, ciphertext.Length, secret, secretLength, out secretLength, 0U));
            return secret;
        }
    }

    /// <summary>
    /// Key used for signing through xcbov and for encryption through xlksi, with a separate
    /// parameter filter for each.
    /// </summary>
    internal class riira : xcbov, xlksi
    {
        public riira(upywr info) : base(info) { }

        public override bool forpl(skfcs parameters)
        {
            // Padding cjhxq accepts any hash. Padding jixtc also needs vharh to equal ugsmx, and
            // any other padding is rejected. MD5SHA1 is refused in both accepted cases. For
            // example, jixtc with both hashes SHA256 passes, while SHA256 paired with SHA1 fails.
            wcutg padding = parameters.uyiqg;
            if (padding != wcutg.cjhxq)
            {
                if (padding == wcutg.jixtc)
                {
                    if (parameters.vharh != parameters.ugsmx)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return !(parameters.vharh == Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1);
        }

        public override bool brsef(iogzz parameters)
        {
            // Encryption parameters pass only when hyomr equals edocl.
            return parameters.hyomr == parameters.edocl;
        }

        /// <summary>
        /// mjprn and dqolr below forward to rtlgs and pdvhl after ufwax.
        /// </summary>
        public virtual byte[] mjprn(byte[] data, iogzz parameters)
        {
            ufwax();
            return rtlgs(data, parameters);
        }

        public virtual byte[] dqolr(byte[] data, iogzz parameters)
        {
            ufwax();
            return pdvhl(data, parameters);
        }
    }

    /// <summary>
    /// Shared base for signing keys: ikltx and kpysh call ufwax and then the base helpers gccno and
    /// ylcor. Subclasses such as pdzsb and riira override forpl to filter parameters.
    /// </summary>
    internal abstract class xcbov : lqrap, zsncf, qvxul
    {
        protected xcbov(upywr info) : base(info) { }

        public virtual byte[] ikltx(byte[] data, skfcs parameters)
        {
            ufwax();
            return gccno(data, parameters);
        }

        public virtual bool kpysh(byte[] data, byte[] signature, skfcs parameters)
        {
            ufwax();
            return ylcor(data, signature, parameters);
        }
    }
}
