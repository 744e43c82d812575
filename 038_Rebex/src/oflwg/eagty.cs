/*
 * Keeps a process-wide registry of asymmetric algorithm descriptors, each pairing a gpgfv name
 * record with kftbm key info and a factory that builds the working ibfhi object. The static
 * constructor, through sidpd and hxolg, builds the name map first, then the ECDH/ECDSA counterpart
 * map, then the key-exchange, signature and encryption groups; the later steps fetch descriptors
 * by name, so this order matters. fjzsn and itusr resolve a name, or traits turned into a name,
 * against the map and register unknown rsa, dsa and dh names on the fly. A descriptor's role flags
 * are answered by asking the static groups whether they hold that instance.
 */
namespace oflwg
{
    using System;
    using System.Collections.Generic;
    using Rebex.Security.Cryptography;

    /// <summary>
    /// eagty does not override Equals or GetHashCode, so any lookup that relies on default equality
    /// matches only the very instance stored in the registry; a descriptor built elsewhere with the
    /// same name is in no group and has no counterpart.
    /// </summary>
    internal class eagty
    {
        /// <summary>
        /// Registry from complex name, such as "ecdh-sha2-nistp256", to its one shared descriptor;
        /// assigned in InitDescriptors and extended by the Register methods.
        /// </summary>
        private static hhqzf<string, eagty> descriptorsByName;
        /// <summary>
        /// Maps each ECDH descriptor to the ECDSA descriptor on the same curve, and each of those
        /// back again.
        /// </summary>
        private static hhqzf<eagty, eagty> counterparts;
        /// <summary>
        /// Role sets keyed by AlgorithmGroup; replaced with a new empty map each time hxolg runs.
        /// </summary>
        private static hhqzf<AlgorithmGroup, mijuz<eagty>> groups;
        /// <summary>
        /// Builds the ibfhi for this descriptor; rikpv calls it with this instance.
        /// </summary>
        private readonly Func<eagty, ibfhi> algorithmFactory;
        /// <summary>
        /// Role checks, each bound to a method that asks one static group whether it holds this
        /// instance.
        /// </summary>
        private readonly Func<bool> keyExchangeSupport;
        private readonly Func<bool> signatureSupport;
        private readonly Func<bool> encryptionSupport;
        /// <summary>
        /// Extra platform condition ANDed into lyoes; AlwaysSupported when the constructor gets
        /// none.
        /// </summary>
        private readonly Func<bool> platformSupport;
        private gpgfv complexName;
        private kftbm keyInfo;

        /// <summary>
        /// Runs the registry build on first use of the type, but only when CryptoHelper.qmyfe is
        /// true; otherwise the static maps stay null.
        /// </summary>
        static eagty()
        {
            eagty.sidpd();
        }

        public static void sidpd()
        {
            // Without this flag nothing is registered; fjzsn and itusr check the same flag and
            // return null, so they never read the unset maps.
            if (!Rebex.Security.Cryptography.CryptoHelper.qmyfe) return;

            eagty.hxolg();

        }
        /// <summary>
        /// All three required arguments are checked first, so a descriptor never holds a null name
        /// record, key info or factory.
        /// </summary>
        public eagty(gpgfv complexName, kftbm keyInfo, Func<eagty, ibfhi> algFactory, Func<bool> isPlatformSupported = null)
        {
            if (complexName == null)
            {
                throw new ArgumentNullException("complexName");
            }
            if (keyInfo == null)
            {
                throw new ArgumentNullException("keyInfo");
            }
            if (algFactory == null)
            {
                throw new ArgumentNullException("algFactory");
            }
            this.tvfxu = complexName;
            this.ffyly = keyInfo;
            this.algorithmFactory = algFactory;
            // The role checks are bound to instance methods rather than evaluated here, because
            // during InitDescriptors every descriptor is built before any group is filled; nothing
            // about roles is decided at construction.
            this.signatureSupport = new Func<bool>(this.IsSignatureAlgorithm);
            this.keyExchangeSupport = new Func<bool>(this.IsKeyExchangeAlgorithm);
            this.encryptionSupport = new Func<bool>(this.IsEncryptionAlgorithm);
            this.keyExchangeSupport = mouyq.lrnem<bool>(this.keyExchangeSupport);
            this.signatureSupport = mouyq.lrnem<bool>(this.signatureSupport);
            this.encryptionSupport = mouyq.lrnem<bool>(this.encryptionSupport);
            // A null platform check means the descriptor counts as supported wherever
            // CryptoHelper.qmyfe is true.
            this.platformSupport = isPlatformSupported ?? new Func<bool>(eagty.AlwaysSupported);
        }

        #region Properties for querying function support

        /// <summary>
        /// True for members of the signature group: the RSA, DSA and ECDSA descriptors from
        /// InitSignatureGroup plus RSA and DSA ones added by RegisterRsa and RegisterDsa.
        /// </summary>
        public bool hihzb
        {
            get
            {
                return this.signatureSupport();
            }
        }
        /// <summary>
        /// True for members of the key-exchange group: the ECDH and DH descriptors, including DH
        /// ones registered later by RegisterDiffieHellman.
        /// </summary>
        public bool iwpys
        {
            get
            {
                return this.keyExchangeSupport();
            }
        }

        /// <summary>
        /// True only for RSA descriptors, since InitEncryptionGroup and RegisterRsa are the only
        /// code that fills the encryption group.
        /// </summary>
        public bool ymyzv
        {
            get
            {
                return this.encryptionSupport();
            }
        }

        /// <summary>
        /// Gets value indicating whether this descriptor is supported according 
        /// to operating system crypto primitives in use.
        /// </summary>
        public bool lyoes
        {
            get
            {
                // Brainpool, secp256k1 and curve25519 descriptors were given ExtraCurveSupported
                // or Curve25519Supported, which return false, so this is false for them even when
                // the flag is set.
                return CryptoHelper.qmyfe && this.platformSupport();
            }
        }

        #endregion Properties for querying function support

        /// <summary>
        /// Name record given to the constructor; ocxut and qrdon read through it.
        /// </summary>
        public gpgfv tvfxu
        {
            get
            {
                return this.complexName;
            }
            private set
            {
                this.complexName = value;
            }
        }
        
        /// <summary>
        /// Key info given to the constructor; it is what ToString prints as KeyInfo.
        /// </summary>
        public kftbm ffyly
        {
            get
            {
                return this.keyInfo;
            }
            private set
            {
                this.keyInfo = value;
            }
        }

        /// <summary>
        /// Taken from the name record; for every descriptor built in this class it is one of the
        /// fdgoy values passed to gpgfv, and ToString labels it BCryptAlgorithmName.
        /// </summary>
        public fdgoy ocxut
        {
            get
            {
                return this.tvfxu.etkul;
            }
        }

        /// <summary>
        /// Algorithm id from the name record, e.g. ECDH for every ecdh-sha2 entry and DiffieHellman
        /// for every dh entry.
        /// </summary>
        public AsymmetricKeyAlgorithmId qrdon
        {
            get
            {
                return this.tvfxu.tbonu;
            }
        }

        /// <summary>
        /// Each group getter calls qwaoj on the shared groups map with its own AlgorithmGroup key
        /// and a factory for an empty mijuz, so filling and membership checks go through the same
        /// map.
        /// </summary>
        private static mijuz<eagty> KeyExchangeGroup
        {
            get
            {
                return eagty.groups.qwaoj(AlgorithmGroup.KeyExchange, p => new mijuz<eagty>());
            }
        }

        private static mijuz<eagty> SignatureGroup
        {
            get
            {
                return eagty.groups.qwaoj(AlgorithmGroup.Signature, p => new mijuz<eagty>());
            }
        }

        private static mijuz<eagty> EncryptionGroup
        {
            get
            {
                return eagty.groups.qwaoj(AlgorithmGroup.Encryption, p => new mijuz<eagty>());
            }
        }

        /// <summary>
        /// Resolves a complex name to its registered descriptor. A name missing from the map is
        /// registered only when it begins with rsa, dsa or dh in any letter case and kftbm.ojejj
        /// can parse key info from it; any other unknown name, such as an ecdsa name not set up in
        /// InitDescriptors, yields null. Example: "ecdh-sha2-nistp256" is returned straight from
        /// the map, while an unregistered name starting with "DSA" goes to RegisterDsa.
        /// </summary>
        public static eagty fjzsn(string complexName)
        {
            if (complexName == null)
            {
                throw new ArgumentNullException("complexName");
            }
            if (!CryptoHelper.qmyfe)
            {
                // Returns before Find, whose map is only built when the flag was set during static
                // initialization.
                return null;
            }
            eagty descriptor = eagty.Find(complexName);
            if (descriptor != null)
            {
                return descriptor;
            }
            // Prefix checks run only after the exact lookup misses, so a name already in the map
            // is never parsed again.
            if (complexName.StartsWith("rsa", StringComparison.OrdinalIgnoreCase))
            {
                return eagty.RegisterRsa(complexName);
            }
            if (complexName.StartsWith("dsa", StringComparison.OrdinalIgnoreCase))
            {
                return eagty.RegisterDsa(complexName);
            }
            if (complexName.StartsWith("dh", StringComparison.OrdinalIgnoreCase))
            {
                return eagty.RegisterDiffieHellman(complexName);
            }
            return null;
        }

        /// <summary>
        /// Turns the traits into a complex name with GetComplexName and resolves it through fjzsn,
        /// so the same lookup and registration rules apply; traits for which txskw returns true are
        /// rejected with ArgumentException.
        /// </summary>
        public static eagty itusr(udrxu bCryptAlgorithmTraits)
        {
            if (bCryptAlgorithmTraits == null)
            {
                throw new ArgumentNullException("bCryptAlgorithmTraits");
            }
            if (bCryptAlgorithmTraits.txskw())
            {
                throw new ArgumentException("bCryptAlgorithmTraits");
            }
            if (!CryptoHelper.qmyfe)
            {
                return null;
            }
            string complexName = eagty.GetComplexName(bCryptAlgorithmTraits);
            return eagty.fjzsn(complexName);
        }

        /// <summary>
        /// Null when this descriptor has no counterpart, which holds for every RSA, DSA and DH
        /// descriptor because InitCounterparts pairs only ECDH with ECDSA names.
        /// </summary>
        public virtual eagty ckoxj()
        {
            return eagty.FindCounterpart(this);
        }

        /// <summary>
        /// Each call invokes the factory again; for the descriptors built here the factory comes
        /// from tuexa and creates a new object around this descriptor.
        /// </summary>
        public virtual ibfhi rikpv()
        {
            return this.algorithmFactory(this);
        }

        /// <summary>
        /// Rebuilds all registries. groups is replaced first so the group getters have a map to
        /// fill, and the name map must be built before InitCounterparts and the group initializers,
        /// which fetch descriptors through fjzsn. A second call creates new descriptor instances,
        /// and descriptors held from before are not added to the new groups or counterpart map.
        /// </summary>
        public static void hxolg()
        {
            eagty.groups = new hhqzf<AlgorithmGroup, mijuz<eagty>>();
            eagty.InitDescriptors();
            eagty.InitCounterparts();
            eagty.InitKeyExchangeGroup();
            eagty.InitSignatureGroup();
            eagty.InitEncryptionGroup();
        }

        #region Overrides

        public override string ToString()
        {
            // Reports key info and the ocxut value, not the complex name.
            return gqkfj.xoovs("KeyInfo: {0}, BCryptAlgorithmName: {1}", new object[] { this.ffyly, this.ocxut });
        }
        #endregion Overrides
        
        #region Utility
        /// <summary>
        /// Builds the registry key from traits. When noocx is set, the pieces are the vqwer text
        /// after gqkfj.qfjcg, then "-", "sha2", "-" and ueipe, in that order, the same shape as the
        /// ecdh-sha2 and ecdsa-sha2 keys; otherwise the same first piece is combined with omkza
        /// through gcnxc.
        /// </summary>
        private static string GetComplexName(udrxu traits)
        {
            if (traits.noocx)
            {
                return gqkfj.okgar(new string[] { gqkfj.qfjcg(traits.vqwer.ToString()), "-", "sha2", "-", traits.ueipe });
            }
            return gqkfj.gcnxc(new object[] { gqkfj.qfjcg(traits.vqwer.ToString()), traits.omkza });
        }

        /// <summary>
        /// Used only for names registered at run time; like the built-in RSA entries, each such
        /// descriptor carries the bare name "rsa" and is told apart from others only by its key
        /// info and registry key.
        /// </summary>
        private static eagty CreateRsa(kftbm keyInfo)
        {
            eagty descriptor = new eagty(new gpgfv(
                "rsa",
                hinzr.jzqbw,
                fdgoy.blhjg,
                AsymmetricKeyAlgorithmId.RSA), keyInfo, tuexa.jrrjf);
            return descriptor;
        }

        /// <summary>
        /// Same shape as the built-in "dh" name record, with key info parsed from the requested
        /// name.
        /// </summary>
        private static eagty CreateDiffieHellman(kftbm keyInfo)
        {
            eagty descriptor = new eagty(new gpgfv(
                "dh",
                hinzr.rwjyt,
                fdgoy.jcjhw,
                AsymmetricKeyAlgorithmId.DiffieHellman), keyInfo, tuexa.cdvdf);
            return descriptor;
        }

        /// <summary>
        /// Same shape as the built-in "dsa" name records, with key info parsed from the requested
        /// name.
        /// </summary>
        private static eagty CreateDsa(kftbm keyInfo)
        {
            eagty descriptor = new eagty(new gpgfv(
                "dsa",
                hinzr.jzqbw,
                fdgoy.yyvhu,
                Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA), keyInfo, tuexa.uobbj);
            return descriptor;
        }

        /// <summary>
        /// A null result makes each Register method return null without touching the registry or
        /// the groups.
        /// </summary>
        private static kftbm ParseKeyInfo(string complexName)
        {
            kftbm keyInfo = kftbm.ojejj(complexName);
            return keyInfo;
        }

        /// <summary>
        /// When qcpcl hands back a different instance from the one just created, a descriptor was
        /// already stored under that name; it is returned and the new one is dropped, so one name
        /// never yields two group entries. A newly stored RSA descriptor joins both the signature
        /// and encryption groups, as the built-in RSA entries do.
        /// </summary>
        private static eagty RegisterRsa(string complexName)
        {
            kftbm keyInfo = eagty.ParseKeyInfo(complexName);

            if (keyInfo == null)
            {
                return null;
            }
            eagty created = eagty.CreateRsa(keyInfo);
            eagty registered = eagty.descriptorsByName.qcpcl(complexName, created);
            if (!object.ReferenceEquals(registered, created))
            {
                return registered;
            }
            eagty.AddToSignatureGroup(created);
            eagty.AddToEncryptionGroup(created);
            return registered;
        }

        /// <summary>
        /// Same flow as RegisterRsa, but a newly stored DSA descriptor joins only the signature
        /// group.
        /// </summary>
        private static eagty RegisterDsa(string complexName)
        {
            kftbm keyInfo = eagty.ParseKeyInfo(complexName);
            if (keyInfo == null)
            {
                return null;
            }
            eagty created = eagty.CreateDsa(keyInfo);
            eagty registered = eagty.descriptorsByName.qcpcl(complexName, created);
            if (!object.ReferenceEquals(registered, created))
            {
                return registered;
            }
            eagty.AddToSignatureGroup(created);
            return registered;
        }

        /// <summary>
        /// Same flow as RegisterRsa, but a newly stored DH descriptor joins only the key-exchange
        /// group.
        /// </summary>
        private static eagty RegisterDiffieHellman(string complexName)
        {
            kftbm keyInfo = eagty.ParseKeyInfo(complexName);
            if (keyInfo == null)
            {
                return null;
            }
            eagty created = eagty.CreateDiffieHellman(keyInfo);
            eagty registered = eagty.descriptorsByName.qcpcl(complexName, created);
            if (!object.ReferenceEquals(registered, created))
            {
                return registered;
            }
            eagty.AddToKeyExchangeGroup(created);
            return registered;
        }

        /// <summary>
        /// These helpers go through the group getters, so they rely on hxolg having set groups.
        /// </summary>
        private static void AddToSignatureGroup(eagty descriptor)
        {
            eagty.SignatureGroup.jdgqp(descriptor);
        }

        private static void AddToEncryptionGroup(eagty descriptor)
        {
            eagty.EncryptionGroup.jdgqp(descriptor);
        }

        private static void AddToKeyExchangeGroup(eagty descriptor)
        {
            eagty.KeyExchangeGroup.jdgqp(descriptor);
        }

        /// <summary>
        /// TryGetValue leaves null on a miss, which fjzsn reads as not yet registered.
        /// </summary>
        private static eagty Find(string complexName)
        {
            eagty descriptor;
            eagty.descriptorsByName.TryGetValue(complexName, out descriptor);
            return descriptor;
        }

        /// <summary>
        /// Only the six built-in RSA descriptors form the encryption group here; RSA names
        /// registered later are added by RegisterRsa.
        /// </summary>
        private static void InitEncryptionGroup()
        {
            eagty.EncryptionGroup.jplah(
                eagty.fjzsn("rsa" + gimqp.sjgnw.nycnd),
                eagty.fjzsn("rsa" + gimqp.sbiow.nycnd),
                eagty.fjzsn("rsa" + gimqp.uaexq.nycnd),
                eagty.fjzsn("rsa" + gimqp.opahf.nycnd),
                eagty.fjzsn("rsa" + gimqp.tcfvf.nycnd),
                eagty.fjzsn("rsa" + gimqp.nfvis.nycnd));
        }

        /// <summary>
        /// The stored ECDH and ECDSA instances are the keys, so only descriptors obtained from the
        /// registry find a match; a miss returns null.
        /// </summary>
        private static eagty FindCounterpart(eagty originalDescriptor)
        {
            if (originalDescriptor == null)
            {
                throw new ArgumentNullException("originalDescriptor");
            }
            eagty counterpart;
            eagty.counterparts.TryGetValue(originalDescriptor, out counterpart);
            return counterpart;
        }

        /// <summary>
        /// Sixteen entries: the eight ECDSA curves, six RSA and two DSA descriptors. All are
        /// already in the name map, so each fjzsn call is a plain lookup.
        /// </summary>
        private static void InitSignatureGroup()
        {
            eagty.SignatureGroup.jplah(
                eagty.fjzsn("ecdsa-sha2-nistp256"),
                eagty.fjzsn("ecdsa-sha2-nistp384"),
                eagty.fjzsn("ecdsa-sha2-nistp521"),
                eagty.fjzsn("ecdsa-sha2-brainpoolp256r1"),
                eagty.fjzsn("ecdsa-sha2-brainpoolp384r1"),
                eagty.fjzsn("ecdsa-sha2-brainpoolp512r1"),
                eagty.fjzsn("ecdsa-sha2-secp256k1"),
                eagty.fjzsn("rsa" + gimqp.sjgnw.nycnd),
                eagty.fjzsn("rsa" + gimqp.sbiow.nycnd),
                eagty.fjzsn("rsa" + gimqp.uaexq.nycnd),
                eagty.fjzsn("rsa" + gimqp.opahf.nycnd),
                eagty.fjzsn("rsa" + gimqp.tcfvf.nycnd),
                eagty.fjzsn("rsa" + gimqp.nfvis.nycnd),
                eagty.fjzsn("dsa" + gimqp.sjgnw.nycnd),
                eagty.fjzsn("dsa" + gimqp.sbiow.nycnd),
                eagty.fjzsn("ecdsa-sha2-curve25519"));
        }

        /// <summary>
        /// Twelve entries: the eight ECDH curves and the four DH descriptors.
        /// </summary>
        private static void InitKeyExchangeGroup()
        {
            eagty.KeyExchangeGroup.jplah(
                eagty.fjzsn("ecdh-sha2-nistp256"),
                eagty.fjzsn("ecdh-sha2-nistp384"),
                eagty.fjzsn("ecdh-sha2-nistp521"),
                eagty.fjzsn("ecdh-sha2-brainpoolp256r1"),
                eagty.fjzsn("ecdh-sha2-brainpoolp384r1"),
                eagty.fjzsn("ecdh-sha2-brainpoolp512r1"),
                eagty.fjzsn("ecdh-sha2-secp256k1"),
                eagty.fjzsn("ecdh-sha2-curve25519"),
                eagty.fjzsn("dh" + gimqp.sjgnw.nycnd),
                eagty.fjzsn("dh" + gimqp.sbiow.nycnd),
                eagty.fjzsn("dh" + gimqp.uaexq.nycnd),
                eagty.fjzsn("dh" + gimqp.opahf.nycnd));
        }

        /// <summary>
        /// Builds a two-way map: first ECDH to ECDSA for each of the eight curves, then every pair
        /// reversed, so that e.g. ecdh-sha2-nistp256 and ecdsa-sha2-nistp256 each find the other.
        /// Every name here must already be in the name map; an unknown ecdh or ecdsa name makes
        /// fjzsn return null, and Dictionary.Add throws on a null key.
        /// </summary>
        private static void InitCounterparts()
        {
            CounterpartMapBuilder builder;
            builder = new CounterpartMapBuilder();
            Dictionary<eagty, eagty> pairs = new Dictionary<eagty, eagty>();
            pairs.Add(eagty.fjzsn("ecdh-sha2-nistp256"), eagty.fjzsn("ecdsa-sha2-nistp256"));
            pairs.Add(eagty.fjzsn("ecdh-sha2-nistp384"), eagty.fjzsn("ecdsa-sha2-nistp384"));
            pairs.Add(eagty.fjzsn("ecdh-sha2-nistp521"), eagty.fjzsn("ecdsa-sha2-nistp521"));
            pairs.Add(eagty.fjzsn("ecdh-sha2-brainpoolp256r1"), eagty.fjzsn("ecdsa-sha2-brainpoolp256r1"));
            pairs.Add(eagty.fjzsn("ecdh-sha2-brainpoolp384r1"), eagty.fjzsn("ecdsa-sha2-brainpoolp384r1"));
            pairs.Add(eagty.fjzsn("ecdh-sha2-brainpoolp512r1"), eagty.fjzsn("ecdsa-sha2-brainpoolp512r1"));
            pairs.Add(eagty.fjzsn("ecdh-sha2-secp256k1"), eagty.fjzsn("ecdsa-sha2-secp256k1"));
            pairs.Add(eagty.fjzsn("ecdh-sha2-curve25519"), eagty.fjzsn("ecdsa-sha2-curve25519"));
            builder.Map = new hhqzf<eagty, eagty>(pairs);
            // Reversed pairs are collected into a list and added afterwards, because adding to
            // builder.Map while enumerating it would change the collection being enumerated.
            List<KeyValuePair<eagty, eagty>> reversed;
            reversed = new List<KeyValuePair<eagty, eagty>>();
            foreach (KeyValuePair<eagty, eagty> pair in builder.Map)
            {
                reversed.Add(new KeyValuePair<eagty, eagty>(pair.Value, pair.Key));
            }
            reversed.ForEach(builder.Add);
            eagty.counterparts = builder.Map;
        }

        /// <summary>
        /// Holds the map being built so that its Add can be handed to List.ForEach as a method
        /// group.
        /// </summary>
        private sealed class CounterpartMapBuilder
        {
            public hhqzf<eagty, eagty> Map;

            public void Add(KeyValuePair<eagty, eagty> pair)
            {
                ((ICollection<KeyValuePair<eagty, eagty>>)this.Map).Add(pair);
            }
        }

        /// <summary>
        /// Creates the 28 built-in descriptors and publishes them in one step by wrapping the
        /// finished dictionary. EC entries use one gpgfv per name with key info from kftbm.vgkgw;
        /// RSA, DSA and DH use shqxr, bnevt and laowz with a gimqp value, and their keys are the
        /// algorithm prefix plus that value's nycnd. Dictionary.Add throws on a repeated key, so
        /// all these keys must differ.
        /// </summary>
        private static void InitDescriptors()
        {
            gpgfv ecdhNistP256;
            ecdhNistP256 = new gpgfv(
                "ecdh-sha2-nistp256",
                hinzr.rwjyt,
                fdgoy.syqbo,
                AsymmetricKeyAlgorithmId.ECDH);
            gpgfv ecdhNistP384;
            ecdhNistP384 = new gpgfv(
                "ecdh-sha2-nistp384",
                hinzr.rwjyt,
                fdgoy.dwrrk,
                AsymmetricKeyAlgorithmId.ECDH);
            gpgfv ecdhNistP521;
            ecdhNistP521 = new gpgfv(
                "ecdh-sha2-nistp521",
                hinzr.rwjyt,
                fdgoy.wvgfh,
                AsymmetricKeyAlgorithmId.ECDH);
            gpgfv ecdsaNistP256;
            ecdsaNistP256 = new gpgfv(
                "ecdsa-sha2-nistp256",
                hinzr.udgsk,
                fdgoy.xulnh,
                AsymmetricKeyAlgorithmId.ECDsa);
            gpgfv ecdsaNistP384;
            ecdsaNistP384 = new gpgfv(
                "ecdsa-sha2-nistp384",
                hinzr.udgsk,
                fdgoy.txwsy,
                AsymmetricKeyAlgorithmId.ECDsa);
            gpgfv ecdsaNistP521;
            ecdsaNistP521 = new gpgfv(
                "ecdsa-sha2-nistp521",
                hinzr.udgsk,
                fdgoy.rqons,
                AsymmetricKeyAlgorithmId.ECDsa);
            gpgfv ecdhBrainpoolP256;
            ecdhBrainpoolP256 = new gpgfv(
                "ecdh-sha2-brainpoolp256r1",
                hinzr.tivnp,
                fdgoy.apfbr,
                AsymmetricKeyAlgorithmId.ECDH);
            gpgfv ecdhBrainpoolP384;
            ecdhBrainpoolP384 = new gpgfv(
                "ecdh-sha2-brainpoolp384r1",
                hinzr.tivnp,
                fdgoy.djzwu,
                AsymmetricKeyAlgorithmId.ECDH);
            gpgfv ecdhBrainpoolP512;
            ecdhBrainpoolP512 = new gpgfv(
                "ecdh-sha2-brainpoolp512r1",
                hinzr.tivnp,
                fdgoy.odufo,
                AsymmetricKeyAlgorithmId.ECDH);
            gpgfv ecdhCurve25519;
            ecdhCurve25519 = new gpgfv(
                "ecdh-sha2-curve25519",
                hinzr.tivnp,
                fdgoy.uovpl,
                AsymmetricKeyAlgorithmId.ECDH);
            gpgfv ecdsaBrainpoolP256;
            ecdsaBrainpoolP256 = new gpgfv(
                "ecdsa-sha2-brainpoolp256r1",
                hinzr.cgyop,
                fdgoy.udauk,
                AsymmetricKeyAlgorithmId.ECDsa);
            gpgfv ecdsaBrainpoolP384;
            ecdsaBrainpoolP384 = new gpgfv(
                "ecdsa-sha2-brainpoolp384r1",
                hinzr.cgyop,
                fdgoy.cgeef,
                AsymmetricKeyAlgorithmId.ECDsa);
            gpgfv ecdsaBrainpoolP512;
            ecdsaBrainpoolP512 = new gpgfv(
                "ecdsa-sha2-brainpoolp512r1",
                hinzr.cgyop,
                fdgoy.jhmuc,
                AsymmetricKeyAlgorithmId.ECDsa);
            gpgfv ecdhSecp256k1;
            ecdhSecp256k1 = new gpgfv(
                "ecdh-sha2-secp256k1",
                hinzr.tivnp,
                fdgoy.erqem,
                AsymmetricKeyAlgorithmId.ECDH);
            gpgfv ecdsaSecp256k1;
            ecdsaSecp256k1 = new gpgfv(
                "ecdsa-sha2-secp256k1",
                hinzr.cgyop,
                fdgoy.aipll,
                AsymmetricKeyAlgorithmId.ECDsa);
            gpgfv ecdsaCurve25519;
            ecdsaCurve25519 = new gpgfv(
                "ecdsa-sha2-curve25519",
                hinzr.cgyop,
                fdgoy.zxcqg,
                AsymmetricKeyAlgorithmId.ECDsa);
            // All four DH descriptors share this one name record and differ only in key info and
            // registry key.
            gpgfv diffieHellman;
            diffieHellman = new gpgfv(
                "dh",
                hinzr.rwjyt,
                fdgoy.jcjhw,
                AsymmetricKeyAlgorithmId.DiffieHellman);


            Dictionary<string, eagty> descriptors = new Dictionary<string, eagty>();
            descriptors.Add("ecdh-sha2-nistp256", new eagty(
                ecdhNistP256,
                kftbm.vgkgw(ecdhNistP256, gimqp.zsmwq),
                tuexa.cihqe));

            descriptors.Add("ecdh-sha2-nistp384", new eagty(
                ecdhNistP384,
                kftbm.vgkgw(ecdhNistP384, gimqp.tsidy),
                tuexa.cihqe));

            descriptors.Add("ecdh-sha2-nistp521", new eagty(
                ecdhNistP521,
                kftbm.vgkgw(ecdhNistP521, gimqp.uwhug),
                tuexa.cihqe));

            descriptors.Add("ecdsa-sha2-nistp256", new eagty(
                ecdsaNistP256,
                kftbm.vgkgw(ecdsaNistP256, gimqp.zsmwq),
                tuexa.ogoew));

            descriptors.Add("ecdsa-sha2-nistp384", new eagty(
                ecdsaNistP384,
                kftbm.vgkgw(ecdsaNistP384, gimqp.tsidy),
                tuexa.ogoew));

            descriptors.Add("ecdsa-sha2-nistp521", new eagty(
                ecdsaNistP521,
                kftbm.vgkgw(ecdsaNistP521, gimqp.uwhug),
                tuexa.ogoew));

            // From here on some entries pass a fourth argument, replacing the default
            // AlwaysSupported platform check.
            descriptors.Add("ecdh-sha2-brainpoolp256r1", new eagty(
                ecdhBrainpoolP256,
                kftbm.vgkgw(ecdhBrainpoolP256, gimqp.zsmwq),
                tuexa.cihqe,
                eagty.ExtraCurveSupported));

            descriptors.Add("ecdh-sha2-brainpoolp384r1", new eagty(
                ecdhBrainpoolP384,
                kftbm.vgkgw(ecdhBrainpoolP384, gimqp.tsidy),
                tuexa.cihqe,
                eagty.ExtraCurveSupported));

            descriptors.Add("ecdh-sha2-brainpoolp512r1", new eagty(
                ecdhBrainpoolP512,
                kftbm.vgkgw(ecdhBrainpoolP512, gimqp.sjgnw),
                tuexa.cihqe,
                eagty.ExtraCurveSupported));

            descriptors.Add("ecdsa-sha2-brainpoolp256r1", new eagty(
                ecdsaBrainpoolP256,
                kftbm.vgkgw(ecdsaBrainpoolP256, gimqp.zsmwq),
                tuexa.ogoew,
                eagty.ExtraCurveSupported));

            descriptors.Add("ecdsa-sha2-brainpoolp384r1", new eagty(
                ecdsaBrainpoolP384,
                kftbm.vgkgw(ecdsaBrainpoolP384, gimqp.tsidy),
                tuexa.ogoew,
                eagty.ExtraCurveSupported));

            descriptors.Add("ecdsa-sha2-brainpoolp512r1", new eagty(
                ecdsaBrainpoolP512,
                kftbm.vgkgw(ecdsaBrainpoolP512, gimqp.sjgnw),
                tuexa.ogoew,
                eagty.ExtraCurveSupported));

            descriptors.Add("ecdh-sha2-secp256k1", new eagty(
                ecdhSecp256k1,
                kftbm.vgkgw(ecdhSecp256k1, gimqp.zsmwq),
                tuexa.cihqe,
                eagty.ExtraCurveSupported));

            descriptors.Add("ecdsa-sha2-secp256k1", new eagty(
                ecdsaSecp256k1,
                kftbm.vgkgw(ecdsaSecp256k1, gimqp.zsmwq),
                tuexa.ogoew,
                eagty.ExtraCurveSupported));

            // Each RSA entry gets its own name record, all with the bare name "rsa"; the
            // dictionary key, not that name, tells them apart.
            descriptors.Add("rsa" + gimqp.sjgnw.nycnd, new eagty(
                new gpgfv(
                    "rsa",
                    hinzr.jzqbw,
                    fdgoy.blhjg,
                    AsymmetricKeyAlgorithmId.RSA),
                kftbm.shqxr(gimqp.sjgnw),
                tuexa.jrrjf));

            descriptors.Add("rsa" + gimqp.sbiow.nycnd, new eagty(
                new gpgfv(
                    "rsa",
                    hinzr.jzqbw,
                    fdgoy.blhjg,
                    AsymmetricKeyAlgorithmId.RSA),
                kftbm.shqxr(gimqp.sbiow),
                tuexa.jrrjf));

            descriptors.Add("rsa" + gimqp.uaexq.nycnd, new eagty(
                new gpgfv(
                    "rsa",
                    hinzr.jzqbw,
                    fdgoy.blhjg,
                    AsymmetricKeyAlgorithmId.RSA),
                kftbm.shqxr(gimqp.uaexq),
                tuexa.jrrjf));

            descriptors.Add("rsa" + gimqp.opahf.nycnd, new eagty(
                new gpgfv(
                    "rsa",
                    hinzr.jzqbw,
                    fdgoy.blhjg,
                    AsymmetricKeyAlgorithmId.RSA),
                kftbm.shqxr(gimqp.opahf),
                tuexa.jrrjf));

            descriptors.Add("rsa" + gimqp.tcfvf.nycnd, new eagty(
                new gpgfv(
                    "rsa",
                    hinzr.jzqbw,
                    fdgoy.blhjg,
                    AsymmetricKeyAlgorithmId.RSA),
                kftbm.shqxr(gimqp.tcfvf),
                tuexa.jrrjf));

            descriptors.Add("rsa" + gimqp.nfvis.nycnd, new eagty(
                new gpgfv(
                    "rsa",
                    hinzr.jzqbw,
                    fdgoy.blhjg,
                    AsymmetricKeyAlgorithmId.RSA),
                kftbm.shqxr(gimqp.nfvis),
                tuexa.jrrjf));

            descriptors.Add("dsa" + gimqp.sjgnw.nycnd, new eagty(
                new gpgfv(
                    "dsa",
                    hinzr.jzqbw,
                    fdgoy.yyvhu,
                    AsymmetricKeyAlgorithmId.DSA),
                kftbm.bnevt(gimqp.sjgnw),
                tuexa.uobbj));

            descriptors.Add("dsa" + gimqp.sbiow.nycnd, new eagty(
                new gpgfv(
                    "dsa",
                    hinzr.jzqbw,
                    fdgoy.yyvhu,
                    AsymmetricKeyAlgorithmId.DSA),
                kftbm.bnevt(gimqp.sbiow),
                tuexa.uobbj));

            // Both curve25519 entries take key info from gimqp.nbgcx and use Curve25519Supported
            // as their platform check.
            descriptors.Add("ecdsa-sha2-curve25519", new eagty(
                ecdsaCurve25519,
                kftbm.vgkgw(ecdsaCurve25519, gimqp.nbgcx),
                tuexa.ogoew,
                eagty.Curve25519Supported));

            descriptors.Add("ecdh-sha2-curve25519", new eagty(
                ecdhCurve25519,
                kftbm.vgkgw(ecdhCurve25519, gimqp.nbgcx),
                tuexa.cihqe,
                eagty.Curve25519Supported));

            descriptors.Add("dh" + gimqp.sjgnw.nycnd, new eagty(
                diffieHellman,
                kftbm.laowz(diffieHellman, gimqp.sjgnw),
                tuexa.cdvdf));
            descriptors.Add("dh" + gimqp.sbiow.nycnd, new eagty(
                diffieHellman,
                kftbm.laowz(diffieHellman, gimqp.sbiow),
                tuexa.cdvdf));
            descriptors.Add("dh" + gimqp.uaexq.nycnd, new eagty(
                diffieHellman,
                kftbm.laowz(diffieHellman, gimqp.uaexq),
                tuexa.cdvdf));
            descriptors.Add("dh" + gimqp.opahf.nycnd, new eagty(
                diffieHellman,
                kftbm.laowz(diffieHellman, gimqp.opahf),
                tuexa.cdvdf));

            // Assigned only after every entry is built, so lookups never see a partial set.
            eagty.descriptorsByName = new hhqzf<string, eagty>(descriptors);

        }

        /// <summary>
        /// Returns false, so every descriptor built with it reports lyoes as false.
        /// </summary>
        private static bool ExtraCurveSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns false, so both curve25519 descriptors report lyoes as false.
        /// </summary>
        private static bool Curve25519Supported()
        {
            return false;
        }

        /// <summary>
        /// Default platform check for descriptors given none.
        /// </summary>
        private static bool AlwaysSupported()
        {
            return true;
        }
        /// <summary>
        /// Bound by the constructor, so the signature group is consulted when the check runs rather
        /// than when the descriptor is built.
        /// </summary>
        private bool IsSignatureAlgorithm()
        {
            return eagty.SignatureGroup.kphqv(this);
        }

        private bool IsKeyExchangeAlgorithm()
        {
            return eagty.KeyExchangeGroup.kphqv(this);
        }

        private bool IsEncryptionAlgorithm()
        {
            return eagty.EncryptionGroup.kphqv(this);
        }
        /// <summary>
        /// Keys of the groups map; each group getter uses one value.
        /// </summary>
        private enum AlgorithmGroup
        {
            None,
            Signature,
            Encryption,
            KeyExchange
        }

        #endregion Utility
    }
}
