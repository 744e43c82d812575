/*
 * Describes one symmetric cipher (algorithm, key, IV, block and key size, mode, padding) and turns
 * it into a .NET SymmetricAlgorithm or ICryptoTransform after checking the settings. A list-backed
 * collection base keeps one shared List, exposes it through IList<T> and the non-generic
 * collection interfaces, and blocks changes once marked read-only. Two yndit implementations,
 * DigestInfo and DsaDomainParameters, are filled one child at a time through eroce and then
 * checked by cqtuy. DsaDomainParameters.Decode also derives J from the decoded P and Q.
 */
using faatw;
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Runtime.Intrinsics;
using Rebex.Security.Cryptography;

namespace faatw
{
    /// <summary>
    /// Construction fixes the algorithm and default sizes; the key and IV are supplied later by
    /// SetKey/SetIV, GenerateKey/GenerateIV or DeriveKey/DeriveIV. Only then can CreateEncryptor,
    /// CreateDecryptor or CreateValidatedAlgorithm succeed, because validation needs a key.
    /// </summary>
    public class CipherDescriptor : IDisposable
    {
        #region Private GLobal Variables

        /// <summary>
        /// Bit just above the 16-bit algorithm id range; callers OR it into a
        /// SymmetricKeyAlgorithmId, and the code strips it off again with a 0xffff mask.
        /// </summary>
        internal const int MagicFlag = 0x10000;

        private readonly SymmetricKeyAlgorithmId algorithmId;

        private PaddingMode paddingMode;
        private CipherMode cipherMode;

        private int blockSize;
        private int keySize;
        private int effectiveKeySize;

        private byte[] initVector;
        private byte[] keyBytes;

        /// <summary>
        /// Set when the algorithm value passed to the public constructor carried MagicFlag; it
        /// changes the checks in CreateSymmetricAlgorithm and is passed on to the managed Twofish,
        /// RC2, ArcFour and Blowfish classes.
        /// </summary>
        private readonly bool isMagic;

        #endregion

        #region Properties

        public SymmetricKeyAlgorithmId Algorithm
        {
            get { return algorithmId; }
        }

        /// <summary>
        /// Gets or sets the block size (in bits).
        /// </summary>
        public int BlockSize
        {
            get { return blockSize; }
            set
            {
                // Accepts whole bytes from 8 to 1024 bits, so 128 passes while 130 or 2048 throw.
                if (value < 8 || value > 1024 || (value % 8) != 0)
                {
                    throw new ArgumentException(ax.bn(3635), ax.bn(22796));
                }
                blockSize = value;
            }
        }


        /// <summary>
        /// Gets or sets the session key size (in bits).
        /// </summary>
        public int KeySize
        {
            get { return keySize; }
            set
            {
                if (value < 8 || value > 1024 || (value % 8) != 0)
                {
                    throw new ArgumentException(ax.bn(4349), ax.bn(22796));
                }
                // Once a key is held, its size cannot be changed away from it: with a 16-byte key
                // only 128 is accepted. Object initializers in FromIdentifier set KeySize before
                // any key exists, so this check does not fire there.
                if (keyBytes != null && keyBytes.Length * 8 != value)
                {
                    throw new CryptographicException(ax.bn(3615));
                }
                keySize = value;
            }
        }

        /// <summary>
        /// Gets or sets the RC2 effective key size (in bits).
        /// </summary>
        public int EffectiveKeySize
        {
            get { return effectiveKeySize; }
            set
            {
                // Unlike the other sizes, zero is allowed here; CreateSymmetricAlgorithm treats 0
                // as "same as KeySize".
                if (value < 0 || value > 1024 || (value % 8) != 0)
                {
                    throw new ArgumentException(ax.bn(3429), ax.bn(22796));
                }
                effectiveKeySize = value;
            }
        }

        /// <summary>
        /// Gets or sets a value of padding mode.
        /// </summary>
        /// <value>Padding mode. The default is PaddingMode.PKCS7.</value>
        public PaddingMode Padding
        {
            get { return paddingMode; }
            set
            {
                switch (value)
                {
                    case PaddingMode.None:
                    case PaddingMode.Zeros:
                    case PaddingMode.PKCS7:
                        paddingMode = value;
                        break;
                    default:
                        throw dorwy.lekwn(ax.bn(22796), value, ax.bn(3683));
                }
            }
        }

        /// <summary>
        /// Gets or sets the mode for operation of the symetric algorithm.
        /// </summary>
        /// <value>Cipher mode. The default is CipherMode.CBC.</value>
        public CipherMode Mode
        {
            get { return cipherMode; }
            set
            {
                switch (value)
                {
                    case CipherMode.CBC:
                    case CipherMode.CFB:
                    case CipherMode.CTS:
                    case CipherMode.OFB:
                    case CipherMode.ECB:
                        cipherMode = value;
                        break;
                    default:
                        throw dorwy.lekwn(ax.bn(22796), value, ax.bn(3380));
                }
            }
        }

        internal string CipherName
        {
            get
            {
                // Only CBC has a name; every other mode throws before the algorithm is even looked
                // at.
                switch (Mode)
                {
                    case CipherMode.CBC:
                        break;
                    default:
                        throw new NotSupportedException(ax.bn(3657));
                }

                // Only AES produces a name, formatted with the current key size, for example 128
                // or 256.
                switch (Algorithm)
                {
                    case SymmetricKeyAlgorithmId.AES:
                        return yuytg.adogi(ax.bn(430), KeySize);
                    default:
                        throw new NotSupportedException(ax.bn(421));
                }
            }
        }

        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Maps a name to a preset descriptor with PKCS7 padding replaced by none. One name yields
        /// null rather than a descriptor, and unknown names throw with the name in the message.
        /// </summary>
        internal static CipherDescriptor FromIdentifier(string name)
        {
            if (name == ax.bn(25770))
            {
                return null;
            }
            if (name == ax.bn(475) || name == ax.bn(462))
            {
                return new CipherDescriptor(SymmetricKeyAlgorithmId.AES)
                {
                    KeySize = 128,
                    Padding = PaddingMode.None,
                    Mode = CipherMode.CBC
                };
            }
            if (name == ax.bn(450) || name == ax.bn(313))
            {
                return new CipherDescriptor(SymmetricKeyAlgorithmId.AES)
                {
                    KeySize = 256,
                    Padding = PaddingMode.None,
                    Mode = CipherMode.CBC
                };
            }
            if (name == ax.bn(301))
            {
                return new CipherDescriptor(SymmetricKeyAlgorithmId.TripleDES)
                {
                    KeySize = 192,
                    Padding = PaddingMode.None,
                    Mode = CipherMode.CBC
                };
            }
            throw new CryptographicException(yuytg.adogi(ax.bn(286), name));
        }

        public byte[] GetIV()
        {
            return initVector;
        }

        public byte[] GetKey()
        {
            return keyBytes;
        }

        /// <summary>
        /// Reads KeySize / 8 bytes from the generator, for example 32 bytes for a 256-bit key, so
        /// KeySize must be final before this call.
        /// </summary>
        public void DeriveKey(System.Security.Cryptography.DeriveBytes db)
        {
            keyBytes = db.GetBytes(KeySize / 8);
        }

        /// <summary>
        /// Reads BlockSize / 8 bytes, for example 16 for AES with its 128-bit block, which matches
        /// the IV length ValidateParameters demands in CBC mode.
        /// </summary>
        public void DeriveIV(System.Security.Cryptography.DeriveBytes db)
        {
            initVector = db.GetBytes(BlockSize / 8);
        }

        public void GenerateKey()
        {
            keyBytes = jxqbf.xmzql(KeySize / 8);
        }

        public void GenerateIV()
        {
            initVector = jxqbf.xmzql(BlockSize / 8);
        }

        /// <summary>
        /// Key length decides the key size directly, bypassing the KeySize setter. A 24-byte key
        /// sets keySize to 192, and 1 to 128 bytes maps onto the setter's 8 to 1024 bit range. The
        /// array is cloned so later changes by the caller do not alter the stored key.
        /// </summary>
        public void SetKey(byte[] key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(ax.bn(20582));
            }
            if (key.Length < 1 || key.Length > 128)
            {
                throw new ArgumentException(ax.bn(4349), ax.bn(20582));
            }
            keyBytes = (byte[])key.Clone();
            keySize = key.Length * 8;
        }

        /// <summary>
        /// Unlike SetKey, the array is stored as given, and its length is only checked later in
        /// ValidateParameters.
        /// </summary>
        public void SetIV(byte[] iv)
        {
            initVector = iv;
        }
        #endregion

        #region Ctors
        /// <summary>
        /// Splits the argument: with AES | MagicFlag, isMagic becomes true and algorithmId becomes
        /// AES. Defaults are CBC with PKCS7, plus a per-algorithm key and block size; any id
        /// outside the listed cases throws.
        /// </summary>
        public CipherDescriptor(SymmetricKeyAlgorithmId algorithm)
        {
            isMagic = (algorithm & (SymmetricKeyAlgorithmId)MagicFlag) != 0;
            algorithmId = (SymmetricKeyAlgorithmId)((uint)algorithm & (uint)0xffff);
            cipherMode = CipherMode.CBC;
            paddingMode = PaddingMode.PKCS7;
            switch (algorithmId)
            {
                case SymmetricKeyAlgorithmId.AES:
                    keySize = 256;
                    blockSize = 128;
                    break;
                case SymmetricKeyAlgorithmId.TripleDES:
                    keySize = 192;
                    blockSize = 64;
                    break;
                case SymmetricKeyAlgorithmId.Twofish:
                    keySize = 192;
                    blockSize = 128;
                    break;
                case SymmetricKeyAlgorithmId.DES:
                    keySize = 64;
                    blockSize = 64;
                    break;
                case SymmetricKeyAlgorithmId.ArcTwo:
                    keySize = 128;
                    blockSize = 64;
                    break;
                case SymmetricKeyAlgorithmId.ArcFour:
                    keySize = 128;
                    blockSize = 8;
                    break;
                case SymmetricKeyAlgorithmId.Blowfish:
                    keySize = 64 * 4;
                    blockSize = 64;
                    break;
                default:
                    throw new CryptographicException(ax.bn(26089));
            }
        }

        /// <summary>
        /// Internal use only.
        /// </summary>
        internal CipherDescriptor(string oid)
        {
            if (oid == null)
            {
                throw new ArgumentNullException(ax.bn(32636));
            }

            // Upper-casing with the invariant culture makes the name comparisons below
            // case-insensitive regardless of the current culture.
            oid = oid.ToUpper(CultureInfo.InvariantCulture);

            if (oid == ax.bn(26118) ||
                oid == ax.bn(195) ||
                oid == ax.bn(6372))
            {
                algorithmId = SymmetricKeyAlgorithmId.TripleDES;
                keySize = 192;
                blockSize = 64;
            }
            else if (oid == ax.bn(26122) ||
                     oid == ax.bn(6205))
            {
                algorithmId = SymmetricKeyAlgorithmId.DES;
                keySize = 64;
                blockSize = 64;
            }
            else if (oid == ax.bn(26145) ||
                     oid == ax.bn(57) ||
                     oid == ax.bn(6317))
            {
                algorithmId = SymmetricKeyAlgorithmId.AES;
                keySize = 128;
                blockSize = 128;
            }
            else if (oid == ax.bn(48) ||
                     oid == ax.bn(6292))
            {
                algorithmId = SymmetricKeyAlgorithmId.AES;
                keySize = 192;
                blockSize = 128;
            }
            else if (oid == ax.bn(43) ||
                     oid == ax.bn(6396))
            {
                algorithmId = SymmetricKeyAlgorithmId.AES;
                keySize = 256;
                blockSize = 128;
            }
            else if (oid == ax.bn(26153) ||
                     oid == ax.bn(6190))
            {
                algorithmId = SymmetricKeyAlgorithmId.ArcTwo;
                keySize = 128;
                blockSize = 64;
            }
            else
            {
                throw new CryptographicException(yuytg.adogi(ax.bn(34), oid));
            }
            // Mode and padding are set only after a match, since an unknown name has already
            // thrown.
            cipherMode = CipherMode.CBC;
            paddingMode = PaddingMode.PKCS7;
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Gets a value indicating whether a specified algorithm ID is available.
        /// </summary>
        /// <param name="algorithm">Algorithm to look up.</param>
        /// <returns>true if the specified algorithm is available; otherwise, false.</returns>
        public static bool IsAvailable(SymmetricKeyAlgorithmId algorithm)
        {
            // Extract the flag before masking, because the mask clears it.
            bool magic = (algorithm & (SymmetricKeyAlgorithmId)MagicFlag) != 0;

            algorithm = (SymmetricKeyAlgorithmId)((uint)algorithm & 0xffff);

            // When jxqbf.etzbt is false or the flag is set, DES depends on jxqbf.dtsat and the
            // listed algorithms are available. TripleDES is not listed, so it falls through to the
            // final line, which also returns true for it.
            if (!jxqbf.etzbt || magic)
            {
                switch (algorithm)
                {
                    case SymmetricKeyAlgorithmId.DES:
                        return !jxqbf.dtsat;
                    case SymmetricKeyAlgorithmId.AES:
                    case SymmetricKeyAlgorithmId.Twofish:
                    case SymmetricKeyAlgorithmId.ArcTwo:
                    case SymmetricKeyAlgorithmId.ArcFour:
                    case SymmetricKeyAlgorithmId.Blowfish:
                        return true;
                }
            }
            // Otherwise only AES and TripleDES count as available; for example, Blowfish without
            // the flag returns false when jxqbf.etzbt is true.
            return (algorithm == SymmetricKeyAlgorithmId.AES || algorithm == SymmetricKeyAlgorithmId.TripleDES);
        }

        #endregion

        #region Conversion
        public ICryptoTransform CreateEncryptor()
        {
            return CreateTransform(true);
        }

        public ICryptoTransform CreateDecryptor()
        {
            return CreateTransform(false);
        }

        /// <summary>
        /// A special path is tried only when jxqbf.chifz is set, the algorithm is AES with a
        /// 128-bit block and there is no padding. Any other case, or a null factory, falls back to
        /// a validated SymmetricAlgorithm.
        /// </summary>
        private ICryptoTransform CreateTransform(bool encryption)
        {
            if (jxqbf.chifz)
            {
                switch (algorithmId)
                {
                    case SymmetricKeyAlgorithmId.AES:
                        if (blockSize == 128)
                        {
                            if (paddingMode == PaddingMode.None)
                            {
                                wlzdf factory = wlzdf.zqyer(plmbq.ldoot, cipherMode);
                                if (factory != null)
                                {
                                    fkuxt correspondingManaged = factory.qsmlb();
                                    // Key and IV are passed by reference, so this call can replace
                                    // the stored fields before the transform is built from them.
                                    jxqbf.ddvcf(ref keyBytes, ref initVector, keySize, blockSize, cipherMode, correspondingManaged.mmglq);
                                    return encryption ? correspondingManaged.mjoje(keyBytes, initVector) : correspondingManaged.glnce(keyBytes, initVector);
                                }
                            }
                        }
                        break;
                }
            }

            // The algorithm object is disposed when the method returns; only the transform created
            // from it is handed back.
            using var symAlg = CreateValidatedAlgorithm();
            return encryption ? symAlg.CreateEncryptor() : symAlg.CreateDecryptor();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Requires a key first. ArcFour then skips all IV checks; for every other algorithm, only
        /// CBC and ECB pass, so CFB, CTS and OFB, although Mode accepts them, fail here.
        /// </summary>
        private void ValidateParameters()
        {
            if (keyBytes == null)
            {
                throw new CryptographicException(ax.bn(373));
            }

            if (algorithmId == SymmetricKeyAlgorithmId.ArcFour)
                return;

            switch (cipherMode)
            {
                case CipherMode.CBC:
                    if (initVector == null)
                    {
                        throw new CryptographicException(ax.bn(328));
                    }
                    // IV length must equal one block: 16 bytes for AES, 8 for TripleDES.
                    if (initVector.Length * 8 != BlockSize)
                    {
                        throw new CryptographicException(ax.bn(188));
                    }
                    break;

                case CipherMode.ECB:
                    // ECB uses no IV, so a stored one is rejected rather than ignored.
                    if (initVector != null)
                    {
                        throw new CryptographicException(ax.bn(149));
                    }
                    break;

                default:
                    throw new CryptographicException(ax.bn(358));
            }
        }

        /// <summary>
        /// Validation runs first so a missing key or wrong IV length fails with this class's own
        /// message, not later inside the algorithm.
        /// </summary>
        internal SymmetricAlgorithm CreateValidatedAlgorithm()
        {
            ValidateParameters();
            return CreateSymmetricAlgorithm();
        }

        /// <summary>
        /// Builds the algorithm without validating. AES prefers AesCryptoServiceProvider unless
        /// jxqbf.ktydr is set, and TripleDES always uses its provider; everything else is resolved
        /// in the fallback below.
        /// </summary>
        public SymmetricAlgorithm CreateSymmetricAlgorithm()
        {
            SymmetricAlgorithm symmetricAlgorithm = null;
            switch (algorithmId)
            {
                case SymmetricKeyAlgorithmId.AES:
                    if (!jxqbf.ktydr)
                    {
                        symmetricAlgorithm = new AesCryptoServiceProvider();
                    }
                    break;
                case SymmetricKeyAlgorithmId.TripleDES:
                    symmetricAlgorithm = new TripleDESCryptoServiceProvider();
                    break;
            }

            if (symmetricAlgorithm == null)
            {
                // When jxqbf.etzbt is set, only descriptors created with MagicFlag may reach the
                // managed implementations; AES gets its own message.
                if (jxqbf.etzbt && !isMagic)
                {
                    if (algorithmId == SymmetricKeyAlgorithmId.AES)
                    {
                        throw new CryptographicException(ax.bn(247));
                    }
                    throw new CryptographicException(ax.bn(2122) + ggykp.zduqa(algorithmId) + ax.bn(3006));
                }

                switch (algorithmId)
                {
                    case SymmetricKeyAlgorithmId.AES:
                        symmetricAlgorithm = new RijndaelManaged();
                        break;
                    case SymmetricKeyAlgorithmId.Twofish:
                        symmetricAlgorithm = new uxuvl(isMagic);
                        break;
                    case SymmetricKeyAlgorithmId.ArcTwo:
                        {
                            RC2 rC;
                            // The platform RC2 is used only when the effective key size is 0 or
                            // equals keySize, for example 0 or 128 with a 128-bit key, and
                            // jxqbf.dtsat is false. Otherwise oljyi is used with the requested
                            // effective size.
                            if ((effectiveKeySize == 0 || effectiveKeySize == keySize) && !jxqbf.dtsat)
                            {
                                rC = RC2.Create();
                            }
                            else
                            {
                                rC = new oljyi(isMagic);
                                rC.EffectiveKeySize = effectiveKeySize;
                            }
                            symmetricAlgorithm = rC;
                            break;
                        }
                    case SymmetricKeyAlgorithmId.ArcFour:
                        symmetricAlgorithm = new idicq(isMagic);
                        break;
                    case SymmetricKeyAlgorithmId.Blowfish:
                        symmetricAlgorithm = new xuvje(isMagic);
                        break;
                    case SymmetricKeyAlgorithmId.DES:
                        symmetricAlgorithm = DES.Create();
                        break;
                }
                if (symmetricAlgorithm == null)
                {
                    throw new CryptographicException(ax.bn(2851));
                }
            }
            // Sizes go in before Key and IV because SymmetricAlgorithm checks an assigned IV
            // against the current BlockSize. ArcFour gets no mode or padding, and a null key or IV
            // leaves the algorithm's own value in place.
            symmetricAlgorithm.BlockSize = blockSize;
            symmetricAlgorithm.KeySize = keySize;
            if (algorithmId != SymmetricKeyAlgorithmId.ArcFour)
            {
                symmetricAlgorithm.Mode = cipherMode;
                symmetricAlgorithm.Padding = paddingMode;
            }
            if (keyBytes != null)
            {
                symmetricAlgorithm.Key = keyBytes;
            }
            if (initVector != null)
            {
                symmetricAlgorithm.IV = initVector;
            }
            return symmetricAlgorithm;
        }
        #endregion

        public void Dispose()
        {
        }
    }
}

namespace faatw
{
    /// <summary>
    /// Every public mutator forwards to an internal virtual hook, so subclasses can intercept
    /// changes. Those hooks check the item before EnsureWritable, so a null item throws
    /// ArgumentNullException even on a read-only collection. Reads are never blocked.
    /// </summary>
    public abstract class EncodableCollection<T0> : EncodableCollectionBase, IList<T0>, ICollection<T0>, IEnumerable<T0>, System.Collections.IEnumerable
    {
        private readonly List<T0> items;

        private bool isReadOnly;

        /// <summary>
        /// The base class stores this same List instance; casting InnerItems back gives both
        /// classes one shared list, so counts and enumeration always agree.
        /// </summary>
        internal EncodableCollection(tazwx type) : base(type, new List<T0>())
        {
            items = (List<T0>)InnerItems;
        }

        internal IList<T0> InnerList
        {
            get
            {
                return items;
            }
        }

        /// <summary>
        /// There is no matching reset, so once set the collection stays read-only.
        /// </summary>
        internal void MakeReadOnly()
        {
            isReadOnly = true;
        }

        internal void EnsureWritable()
        {
            if (isReadOnly)
            {
                throw new CryptographicException(ax.bn(122));
            }
        }

        /// <summary>
        /// Default rule rejects only null; the second argument is the parameter name reported in
        /// the exception.
        /// </summary>
        internal virtual void ValidateItem(T0 p0, string p1)
        {
            if (p0 == null)
            {
                throw new ArgumentNullException(p1);
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return isReadOnly;
            }
        }

        public void Add(T0 item)
        {
            AddItem(item);
        }

        internal virtual void AddItem(T0 p0)
        {
            ValidateItem(p0, ax.bn(99));
            EnsureWritable();
            items.Add(p0);
        }

        public void Clear()
        {
            ClearItems();
        }

        internal virtual void ClearItems()
        {
            EnsureWritable();
            items.Clear();
        }

        public bool Contains(T0 item)
        {
            return items.Contains(item);
        }

        public int IndexOf(T0 item)
        {
            return items.IndexOf(item);
        }

        public void CopyTo(T0[] array, int index)
        {
            items.CopyTo(array, index);
        }

        public bool Remove(T0 item)
        {
            return RemoveItem(item);
        }

        internal virtual bool RemoveItem(T0 p0)
        {
            EnsureWritable();
            return items.Remove(p0);
        }

        public void RemoveAt(int index)
        {
            RemoveItemAt(index);
        }

        internal virtual void RemoveItemAt(int p0)
        {
            EnsureWritable();
            items.RemoveAt(p0);
        }

        public void Insert(int index, T0 item)
        {
            InsertItem(index, item);
        }

        internal virtual void InsertItem(int p0, T0 p1)
        {
            ValidateItem(p1, ax.bn(99));
            EnsureWritable();
            items.Insert(p0, p1);
        }

        public T0 this[int index]
        {
            get
            {
                return items[index];
            }
            set
            {
                SetItem(index, value);
            }
        }

        internal virtual void SetItem(int p0, T0 p1)
        {
            ValidateItem(p1, ax.bn(22796));
            EnsureWritable();
            items[p0] = p1;
        }

        public IEnumerator<T0> GetItemEnumerator()
        {
            return ((IEnumerable<T0>)items).GetEnumerator();
        }

        IEnumerator<T0> IEnumerable<T0>.GetEnumerator()
        {
            return GetItemEnumerator();
        }
    }
    /// <summary>
    /// Implements yndit for a homogeneous list: the tag check uses the stored tag, child creation
    /// is refused, and encoding hands the tag and the whole list to qokkk.ihzxw.
    /// </summary>
    public abstract class EncodableCollectionBase : yndit, System.Collections.IEnumerable, System.Collections.ICollection
    {
        private readonly tazwx tagType;

        private readonly System.Collections.IList list;

        internal EncodableCollectionBase(tazwx type, System.Collections.IList items)
        {
            tagType = type;
            list = items;
        }

        /// <summary>
        /// Compares the tag given at construction with the incoming tag through vfosa.joipj.
        /// </summary>
        void yndit.ukrhz(tazwx p0, bool p1, int p2)
        {
            vfosa.joipj(tagType, p0, p1);
        }

        /// <summary>
        /// No children can be created through this path, so decoding into the collection this way
        /// always throws.
        /// </summary>
        yndit yndit.eroce(tazwx p0, bool p1, int p2)
        {
            throw new NotSupportedException(ax.bn(92));
        }

        void yndit.zwzkj(byte[] p0, int p1, int p2) { }

        void yndit.cqtuy() { }

        public int Count
        {
            get
            {
                return list.Count;
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        void yndit.nkfzd(qokkk p0) => p0.ihzxw(tagType, list);

        public bool IsSynchronized
        {
            get
            {
                return list.IsSynchronized;
            }
        }

        public void CopyTo(Array array, int index)
        {
            list.CopyTo(array, index);
        }

        public object SyncRoot
        {
            get
            {
                return list.SyncRoot;
            }
        }

        internal System.Collections.IList InnerItems
        {
            get
            {
                return list;
            }
        }
    }
    internal class DigestInfo : yndit
    {
        private bevhn algorithmIdentifier;

        private tikmy digestValue;

        public DigestInfo() { }

        public DigestInfo(xjazn algorithm, byte[] digest)
        {
            // Pairs the algorithm with a fresh lrapl value inside bevhn and wraps the digest in
            // tikmy.
            algorithmIdentifier = new bevhn(algorithm, new lrapl().usshg());
            digestValue = new tikmy(digest, false);
        }

        public xjazn Algorithm
        {
            get
            {
                return algorithmIdentifier.xcgbr;
            }
        }

        public byte[] Digest
        {
            get
            {
                return digestValue.lqjrr;
            }
        }

        void yndit.ukrhz(tazwx p0, bool p1, int p2)
        {
            vfosa.joipj(tazwx.zgrhe, p0, p1);
        }

        /// <summary>
        /// Children are created by position: 0 builds the algorithm identifier, 1 the digest value,
        /// and any other index returns null.
        /// </summary>
        yndit yndit.eroce(tazwx p0, bool p1, int p2)
        {
            switch (p2)
            {
                case 0:
                    algorithmIdentifier = new bevhn();
                    return algorithmIdentifier;
                case 1:
                    digestValue = new tikmy();
                    return digestValue;
                default:
                    return null;
            }
        }

        void yndit.zwzkj(byte[] p0, int p1, int p2) { }

        /// <summary>
        /// Both parts must have been created, either by the two-argument constructor or by eroce
        /// indexes 0 and 1, or the structure is rejected.
        /// </summary>
        void yndit.cqtuy()
        {
            if (algorithmIdentifier == null)
            {
                throw new CryptographicException(ax.bn(939));
            }
            if (digestValue == null)
            {
                throw new CryptographicException(ax.bn(897));
            }
        }

        public void nkfzd(qokkk p0)
        {
            p0.ravxj(algorithmIdentifier, digestValue);
        }
    }
    /// <summary>
    /// Holds P, Q and G as qgyfp values. Decoding hands these existing instances out by position
    /// and marks the structure complete once G is reached.
    /// </summary>
    internal class DsaDomainParameters : yndit
    {
        private bool isComplete;

        /// <summary>
        /// Initializers give the parameterless constructor empty instances that eroce returns for
        /// filling; the three-argument constructor replaces them.
        /// </summary>
        private readonly qgyfp primeP = new qgyfp();

        private readonly qgyfp primeQ = new qgyfp();

        private readonly qgyfp generator = new qgyfp();

        internal DsaDomainParameters() { }

        internal DsaDomainParameters(qgyfp p, qgyfp q, qgyfp g)
        {
            primeP = p;
            primeQ = q;
            generator = g;
        }

        public DSAParameters ToParameters()
        {
            DSAParameters result = default(DSAParameters);
            result.P = qgyfp.tqfqv(primeP.lqjrr);
            result.Q = qgyfp.tqfqv(primeQ.lqjrr);
            result.G = qgyfp.tqfqv(generator.lqjrr);
            return result;
        }

        void yndit.ukrhz(tazwx p0, bool p1, int p2)
        {
            vfosa.joipj(tazwx.zgrhe, p0, p1);
        }

        /// <summary>
        /// Returns existing fields rather than creating new ones, so decoded data lands in primeP,
        /// primeQ and generator.
        /// </summary>
        yndit yndit.eroce(tazwx p0, bool p1, int p2)
        {
            switch (p2)
            {
                case 0:
                    return primeP;
                case 1:
                    return primeQ;
                case 2:
                    // Completion is tied to the third child only, so cqtuy passes once index 2 has
                    // been requested.
                    isComplete = true;
                    return generator;
                default:
                    return null;
            }
        }

        void yndit.zwzkj(byte[] p0, int p1, int p2) { }

        void yndit.cqtuy()
        {
            if (!isComplete)
            {
                throw new CryptographicException(ax.bn(993));
            }
        }

        public void nkfzd(qokkk p0)
        {
            p0.ravxj(primeP, primeQ, generator);
        }

        /// <summary>
        /// Fills a new instance through vfosa.mcdqv and converts it to DSAParameters.
        /// </summary>
        internal static DSAParameters Decode(byte[] p0)
        {
            DsaDomainParameters obj = new DsaDomainParameters();
            vfosa.mcdqv(obj, p0);
            DSAParameters result = obj.ToParameters();
            roadq left = roadq.mhgbi(result.P);
            roadq right = roadq.mhgbi(result.Q);
            // J is computed as (P - 1) / Q with the division's remainder discarded: with P = 23
            // and Q = 11, (23 - 1) / 11 = 2. The result is converted back to bytes with
            // sqgsd(false).
            roadq quotient = (left - (roadq)1) / right;
            result.J = quotient.sqgsd(false);
            return result;
        }
    }
}
