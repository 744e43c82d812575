/*
 * Models three parts of a TLS handshake: the ServerHello message (vnhnr), a ServerNegotiatedParams
 * pseudo-message (ngmqp) that holds what was negotiated, and the application-layer protocol
 * negotiation extension value (uibqe). vnhnr keeps the fields it is built with. Its constructor
 * derives, from the server random and the extensions, whether the message is a HelloRetryRequest
 * and whether the random ends in a downgrade marker. In vnhnr and ngmqp, each public property and
 * method other than the constructors first calls oszgs(). ngmqp also owns a mutable collection of
 * key exchanges, looked up by group and emptied on dispose. uibqe converts to and from a raw xldjd
 * extension and holds either a list of protocol names or one selected name, with length checks on
 * both parse and write.
 */
namespace niwbg
{
    /// <summary>
    /// All flags are computed once in the constructor from the random and the extensions, so the
    /// accessors below only return stored values.
    /// </summary>
    internal class vnhnr : ronca, zykjw
    {
        public const string ifcdu = "ServerHello";

        public const string mouqh = "HelloRetryRequest";

        /// <summary>
        /// True when the random ends with ihauw.mlfyc or ihauw.ovrxx; see the constructor.
        /// </summary>
        private readonly bool hasDowngradeMarker;

        [dbmns]
        private gaksa<byte> sessionIdEcho;

        private readonly xobxu version;

        [dbmns]
        private gaksa<byte> serverRandom;

        private readonly ushort suite;

        private readonly byte compressionMethod;

        [dbmns]
        private gaksa<xldjd> extensionList;

        private readonly bool isHelloRetryRequest;

        private readonly bool hasMarkedExtension;

        private zykjw extensionSet;

        public vnhnr(vimmz header, xobxu legacyVersion, gaksa<byte> random, gaksa<byte> legacySessionIdEcho, byte legacyCompressionMethod, ushort cipherSuite, gaksa<xldjd> extensions)
            : base(header)
        {

            // A null header is accepted, because the second constructor passes null. A supplied
            // header must carry rimho.fxwml, the same type that kwkbw() reports.
            if (header != null && (header.kcpnm != rimho.fxwml))
                throw new System.ArgumentException("header");

            if (random.ofrhu)
                throw new System.ArgumentException("random");

            version = legacyVersion;
            serverRandom = random;
            sessionIdEcho = legacySessionIdEcho;
            compressionMethod = legacyCompressionMethod;
            suite = cipherSuite;
            extensionList = extensions;
            // Type-based lookups (jqnxh, ajbte, icjbm) go through this set, while thgfo returns
            // the list exactly as passed in.
            extensionSet = wwwgw.yfids(extensions);
            // serverRandom must already be assigned here, because this line and the next read it
            // through kepso. The message counts as a HelloRetryRequest when the whole random
            // equals ihauw.torcg.
            isHelloRetryRequest = pqvtm.psfuh(kepso.kadya(), ihauw.torcg);
            // Reduces to tuysv() || suquz(). When tuysv() is true, the inner value is false and
            // the comparison yields true. Otherwise the inner value is !suquz(), which equals
            // false exactly when suquz() is true.
            hasDowngradeMarker = (tuysv() ? false : !suquz()) == false;
            hasMarkedExtension = extensionSet.ajbte(ivocd.naeqf);
        }

        /// <summary>
        /// The parameter order differs from the main constructor: cipherSuite comes before
        /// legacyCompressionMethod here and is swapped when forwarded.
        /// </summary>
        public vnhnr(xobxu legacyVersion, gaksa<byte> random, gaksa<byte> legacySessionId, ushort cipherSuite, byte legacyCompressionMethod, gaksa<xldjd> extensions)
            : this((vimmz)null, legacyVersion, random, legacySessionId, legacyCompressionMethod, cipherSuite, extensions)
        {
        }

        public xobxu yszjh
        {
            get
            {
                oszgs();
                return version;
            }
        }

        public gaksa<byte> kepso
        {
            get
            {
                oszgs();
                return serverRandom;
            }
        }

        public gaksa<byte> vpjcq
        {
            get
            {
                oszgs();
                return sessionIdEcho;
            }
        }

        public ushort mmhrr
        {
            get
            {
                oszgs();
                return suite;
            }
        }

        public byte impgs
        {
            get
            {
                oszgs();
                return compressionMethod;
            }
        }

        public gaksa<xldjd> thgfo
        {
            get
            {
                oszgs();
                return extensionList;
            }
        }

        public System.Collections.Generic.IEnumerable<xldjd> jqnxh(ivocd type)
        {
            oszgs();
            return extensionSet.jqnxh(type);
        }

        /// <summary>
        /// Also supplies the extensions part of the size computed in aagwl().
        /// </summary>
        public int icjbm()
        {
            oszgs();
            return extensionSet.icjbm();
        }

        public bool ajbte(ivocd type)
        {
            oszgs();
            return extensionSet.ajbte(type);
        }

        public virtual bool wxnyf
        {
            get
            {
                oszgs();
                return isHelloRetryRequest;
            }
        }

        public bool kescp
        {
            get
            {
                oszgs();
                return hasMarkedExtension;
            }
        }

        public virtual bool tyvrb()
        {
            oszgs();
            return hasDowngradeMarker;
        }

        public bool tuysv()
        {
            oszgs();
            return RandomEndsWith(ihauw.mlfyc);
        }

        public bool suquz()
        {
            oszgs();
            return RandomEndsWith(ihauw.ovrxx);
        }

        /// <summary>
        /// Yields zgxpz&lt;xobxu&gt;.kgujt for a HelloRetryRequest, for a random with a downgrade
        /// marker, or when an extension of type ivocd.bbzbb is present. Only otherwise is the
        /// legacy version mapped through ldmfa.pjier.
        /// </summary>
        public override zgxpz<xobxu> pviak()
        {
            oszgs();
            return (wxnyf || tyvrb() || ajbte(ivocd.bbzbb)) ? zgxpz<xobxu>.kgujt : ldmfa.pjier(yszjh);
        }

        public override string zkevx()
        {
            oszgs();
            return wxnyf ? mouqh : ifcdu;
        }

        public override System.String ToString()
        {
            oszgs();
            return maaio.pngpo(this, new bvxwl()).ToString();
        }

        protected override aydjw<wtsis> cqexu(zgnyu visitor)
        {
            return visitor.urffa(this);
        }

        /// <summary>
        /// Sums the fixed fields with their length bytes: 2 for the version, the random, 1 for the
        /// session id length, the session id, 2 for the suite, 1 for the compression method, and 2
        /// before icjbm(). With a 32-byte random, a 32-byte session id and icjbm() returning 0,
        /// this gives 2+32+1+32+2+1+2+0 = 72.
        /// </summary>
        protected override int aagwl()
        {
            return 2 + kepso.crbou + 1 + vpjcq.crbou + 2 + 1 + 2 + icjbm();
        }

        protected override rimho kwkbw()
        {
            return rimho.fxwml;
        }

        /// <summary>
        /// Compares the last suffix.crbou bytes of the random with suffix. For example, with a
        /// 32-byte random and an 8-byte suffix, offset is 24 and bytes 24..31 are compared.
        /// </summary>
        private bool RandomEndsWith(gaksa<byte> suffix)
        {
            int length = suffix.crbou;
            gaksa<byte> value = kepso;
            int offset = value.crbou - length;
            value = kepso;
            return pqvtm.newov(value.kadya(), offset, suffix.kadya(), 0, length);
        }
    }
}

namespace niwbg
{
    /// <summary>
    /// Has no encoded fields of its own. It carries the negotiated version, suite, key share, PSK
    /// ticket, signature algorithms, SNI, certificates and ALPN result, plus a mutable set of key
    /// exchanges.
    /// </summary>
    internal class ngmqp : ronca
    {
        public const string asbsh = "ServerNegotiatedParams";

        /// <summary>
        /// The only state that changes after construction: aanly adds to it, powre clears it, and
        /// disposing calls powre.
        /// </summary>
        private readonly rgafi keyExchanges;

        private readonly Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;

        private readonly rnsmg startMessage;

        [dbmns]
        private zgxpz<tmqod> serverNameExtension;

        private readonly gaksa<Rebex.Security.Certificates.CertificateChain> certificates;

        private readonly string applicationProtocol;

        private readonly xobxu version;

        private readonly iycvy cipherSuite;

        [dbmns]
        private zgxpz<xihzh> keyShare;

        [dbmns]
        private zgxpz<ocxzs> pskTicket;

        private readonly gaksa<ydzvg> signatureAlgorithms;

        private readonly gaksa<ydzvg> signatureAlgorithmsCert;

        public ngmqp(xobxu selectedVersion, iycvy selectedCipherSuite, Rebex.Security.Cryptography.HashingAlgorithmId cipherSuiteHashAlgorithmId, zgxpz<xihzh> clientKeyShare, zgxpz<ocxzs> selectedPskSessionTicket, gaksa<ydzvg> commonSignatureAlgorithms, gaksa<ydzvg> commonSignatureAlgorithmsCert, rnsmg startPseudoMessage, zgxpz<tmqod> sniExtension, gaksa<Rebex.Security.Certificates.CertificateChain> selectedCertificates, string selectedApplicationProtocol)
        {
            version = selectedVersion;
            cipherSuite = selectedCipherSuite;
            keyShare = clientKeyShare;
            pskTicket = selectedPskSessionTicket;
            signatureAlgorithms = commonSignatureAlgorithms;
            signatureAlgorithmsCert = commonSignatureAlgorithmsCert;
            keyExchanges = new rgafi();
            hashAlgorithm = cipherSuiteHashAlgorithmId;
            startMessage = startPseudoMessage;
            serverNameExtension = sniExtension;
            certificates = selectedCertificates;
            // A null protocol is stored as string.Empty, so zdhao never returns null.
            applicationProtocol = (selectedApplicationProtocol == null ? string.Empty : selectedApplicationProtocol);
        }

        public xobxu pknai
        {
            get
            {
                oszgs();
                return version;
            }
        }

        public iycvy rgmwn
        {
            get
            {
                oszgs();
                return cipherSuite;
            }
        }

        public zgxpz<xihzh> hdoru
        {
            get
            {
                oszgs();
                return keyShare;
            }
        }

        public vydah haleh
        {
            get
            {
                oszgs();
                // Takes nmukx from the client key share when csojb runs its first function, and
                // falls back to vydah.lbpjp otherwise.
                return hdoru.csojb(share => share.nmukx, () => vydah.lbpjp);
            }
        }

        public zgxpz<ocxzs> emupo
        {
            get
            {
                oszgs();
                return pskTicket;
            }
        }

        public bool balne
        {
            get
            {
                oszgs();
                // Reads ewpsw on the selected PSK ticket option; zhssy() depends on this flag.
                return emupo.ewpsw;
            }
        }

        public gaksa<ydzvg> nlrzx
        {
            get
            {
                oszgs();
                return signatureAlgorithms;
            }
        }

        public gaksa<ydzvg> wejak
        {
            get
            {
                oszgs();
                return signatureAlgorithmsCert;
            }
        }

        public override string zkevx()
        {
            oszgs();
            return asbsh;
        }

        /// <summary>
        /// Always true for this pseudo-message.
        /// </summary>
        public override bool ezlwb
        {
            get
            {
                oszgs();
                return true;
            }
        }

        public System.Collections.Generic.IEnumerable<bxnyo> fnhga
        {
            get
            {
                oszgs();
                return keyExchanges.jowhl;
            }
        }

        public Rebex.Security.Cryptography.HashingAlgorithmId cgpau
        {
            get
            {
                oszgs();
                return hashAlgorithm;
            }
        }

        public rnsmg nuout
        {
            get
            {
                oszgs();
                return startMessage;
            }
        }

        public zgxpz<tmqod> ahtex
        {
            get
            {
                oszgs();
                return serverNameExtension;
            }
        }

        public gaksa<Rebex.Security.Certificates.CertificateChain> uyogv
        {
            get
            {
                oszgs();
                return certificates;
            }
        }

        public string zdhao
        {
            get
            {
                oszgs();
                return applicationProtocol;
            }
        }

        /// <summary>
        /// True only when balne is false and the start pseudo-message reports xfrff().
        /// </summary>
        public virtual bool zhssy()
        {
            oszgs();
            return !balne && nuout.xfrff();
        }

        public virtual bool vwcxn()
        {
            oszgs();
            return nuout.jxjwn();
        }

        public void aanly(bxnyo keyExchange)
        {
            oszgs();
            keyExchanges.vsnmy(keyExchange);
        }

        public bxnyo nkupz(vydah group)
        {
            oszgs();
            return keyExchanges.ufdzv(group);
        }

        public bool apbar(vydah group)
        {
            oszgs();
            return keyExchanges.jkocu(group);
        }

        public void powre()
        {
            oszgs();
            keyExchanges.uxtpu();
        }

        /// <summary>
        /// Reports a size of zero, unlike vnhnr, which sums its fields.
        /// </summary>
        protected override int aagwl()
        {
            return 0;
        }

        protected override rimho kwkbw()
        {
            return rimho.kxnzi;
        }

        protected override aydjw<wtsis> cqexu(zgnyu visitor)
        {
            return visitor.dopin(this);
        }

        /// <summary>
        /// Only the disposing path empties the key exchanges; a call with false does nothing.
        /// </summary>
        protected override void wjdox(bool disposing)
        {
            if (disposing)
            {
                powre();
            }
        }
    }
}

namespace niwbg
{
    /// <summary>
    /// Holds one of two shapes: a list of names (limyz) or a single selected name (kaxia). Which
    /// one is decided by the constructor used, or by the parent message type when parsing.
    /// </summary>
    internal struct uibqe : System.IEquatable<uibqe>
    {
        [dbmns]
        private rimho messageType;

        [dbmns]
        private gaksa<string> protocolNames;

        [dbmns]
        private bool hasProtocolList;

        [dbmns]
        private bool hasSelectedProtocol;

        /// <summary>
        /// Stays false only for default(uibqe). Both constructors set it, and uwbhu() checks it
        /// before writing.
        /// </summary>
        [dbmns]
        private bool isInitialized;

        [dbmns]
        private string selectedProtocol;

        /// <summary>
        /// CheckListLength applies these bounds to the outer two-byte length, which includes the
        /// two-byte inner list length; that is why the minimum is 2.
        /// </summary>
        private const int MinListLength = 2;

        private const int MaxListLength = 65535;

        /// <summary>
        /// A name's length is written as a single byte, so encoded names must be 1 to 255 bytes
        /// long.
        /// </summary>
        private const int MinNameLength = 1;

        private const int MaxNameLength = 255;

        private const string InvalidNameLengthMessage = "AppLayerProtocolNegotiation extension - invalid length of the utf8 encoded protocol name.";

        private const string SingleProtocolMessage = "AppLayerProtocolNegotiation extension - only one selected application protocol is allowed.";

        public uibqe(gaksa<string> appProtocolNames, rimho parentMessageType)
        {
            // Clears every field first, so the shape not being set stays at its default (null
            // names or null selected protocol).
            this = default(uibqe);
            if (!appProtocolNames.ofrhu)
            {
                messageType = parentMessageType;
                protocolNames = appProtocolNames;
                hasProtocolList = true;
                hasSelectedProtocol = false;
                isInitialized = true;
                return;
            }
            throw new System.ArgumentException("appProtocolNames");
        }

        public uibqe(string selectedAppProtocol, rimho parentMessageType)
        {
            this = default(uibqe);
            if (!string.IsNullOrEmpty("selectedAppProtocol"))
            {
                messageType = parentMessageType;
                selectedProtocol = selectedAppProtocol;
                hasProtocolList = false;
                hasSelectedProtocol = true;
                isInitialized = true;
                return;
            }
            throw new System.ArgumentException("selectedAppProtocol");
        }

        public rimho wfhqv
        {
            get
            {
                return messageType;
            }
        }

        public gaksa<string> zlzui
        {
            get
            {
                return protocolNames;
            }
        }

        public bool limyz
        {
            get
            {
                return hasProtocolList;
            }
        }

        public bool kaxia
        {
            get
            {
                return hasSelectedProtocol;
            }
        }

        public bool hiwlw
        {
            get
            {
                return isInitialized;
            }
        }

        public string umbhi
        {
            get
            {
                return selectedProtocol;
            }
        }

        /// <summary>
        /// Exposes the cached FromExtension delegate for callers that convert extensions in bulk.
        /// </summary>
        public static System.Func<xldjd, uibqe> hpysl
        {
            get
            {
                return converter;
            }
        }

        /// <summary>
        /// Delegates to uwbhu(), so converting a default value follows the uninitialized path
        /// there.
        /// </summary>
        public static implicit operator xldjd(uibqe appLayerProtocolNegotiationExtensionExtension)
        {
            return appLayerProtocolNegotiationExtensionExtension.uwbhu();
        }

        public static explicit operator uibqe(xldjd @extension)
        {
            return FromExtension(@extension);
        }

        /// <summary>
        /// Throws InvalidCastException for any extension type other than ivocd.rxzcu.
        /// </summary>
        private static uibqe FromExtension(xldjd extension)
        {
            if (extension.xyaka != ivocd.rxzcu)
            {
                throw new System.InvalidCastException();
            }
            gaksa<byte> data = extension.rbfhv;
            rimho parentType = extension.dbxtv;
            // A parent of rimho.mvptz is parsed as a name list. Any other parent must carry
            // exactly one name.
            return (parentType != rimho.mvptz) ? ParseSelected(data, parentType) : ParseList(data, parentType);
        }

        public xldjd uwbhu()
        {
            if (!hiwlw)
            {
                bhymh.gfujx<uibqe>();
            }
            ushort length;
            // The out length is assigned while the third argument is evaluated, before the fifth
            // argument reads it. The writer chosen depends on kaxia.
            return new yaskf<uibqe>(ivocd.rxzcu, this, (!kaxia) ? WriteList(out length) : WriteSelected(out length), messageType, length);
        }

        /// <summary>
        /// messageType takes no part in equality. Two values with the same names but different
        /// parent messages compare equal.
        /// </summary>
        public bool Equals(uibqe other)
        {
            if (limyz != other.limyz || kaxia != other.kaxia)
            {
                return false;
            }
            return (isInitialized != other.isInitialized) ? false : ProtocolText().Equals(other.ProtocolText());
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            return (obj is uibqe) && Equals((uibqe)obj);
        }

        public override int GetHashCode()
        {
            // Combines the same inputs as Equals with the multiplier 397, so values that compare
            // equal hash alike.
            return ((ProtocolText().GetHashCode() * 397 ^ limyz.GetHashCode()) * 397 ^ kaxia.GetHashCode()) * 397 ^ isInitialized.GetHashCode();
        }

        public override System.String ToString()
        {
            if (kaxia)
            {
                return avkgg.pmyii("SelectedProtocol: {0}", umbhi);
            }
            return avkgg.pmyii("Protocols: {0}", ProtocolText());
        }

        private static uibqe ParseSelected(gaksa<byte> data, rimho parentType)
        {
            rlkmn reader = tacgx.jncyt.uoxio(data);
            string text;
            try
            {
                // The outer length is only range-checked, not compared with the inner list length
                // read next.
                CheckListLength(reader.nleav());
                ushort length = reader.nleav();
                gaksa<string> names = ReadNames(reader, length);
                // Zero names or more than one name are both rejected with SingleProtocolMessage.
                if (names.crbou != 1)
                {
                    throw new oqicm(SingleProtocolMessage);
                }
                text = names.shduw();
                // The data is rejected unless dehvx.zqalg(reader) holds once the names have been
                // read.
                if (!dehvx.zqalg(reader))
                {
                    throw new vmsyp("Invalid raw (byte[]) data for extension.");
                }
            }
            finally
            {
                // The reader is disposed even when a length check or name check throws.
                if ((object)reader != null)
                {
                    ((System.IDisposable)reader).Dispose();
                }
            }
            return new uibqe(text, parentType);
        }

        private static System.String DecodeUtf8(byte[] data)
        {
            return Rebex.EncodingTools.UTF8.GetString(data);
        }

        private static uibqe ParseList(gaksa<byte> data, rimho parentType)
        {
            rlkmn reader = tacgx.jncyt.uoxio(data);
            string[] array;
            try
            {
                CheckListLength(reader.nleav());
                ushort length = reader.nleav();
                array = ReadNames(reader, length).hywks();
                if (!dehvx.zqalg(reader))
                {
                    throw new vmsyp("Invalid raw (byte[]) data for extension.");
                }
            }
            finally
            {
                if ((object)reader != null)
                {
                    ((System.IDisposable)reader).Dispose();
                }
            }
            return new uibqe(array, parentType);
        }

        private static gaksa<string> ReadNames(rlkmn reader, int length)
        {
            return dehvx.dgxcx(reader, nameReader, length);
        }

        private static System.String ReadName(rlkmn reader)
        {
            // Reads one length byte and then that many bytes as UTF-8. A zero length is rejected,
            // and a byte cannot exceed 255.
            byte size = reader.rtchd();
            CheckNameLength(size);
            return DecodeUtf8(reader.mvjvt(size));
        }

        /// <summary>
        /// List names are joined with AppendLine, so each name is followed by a newline. Equals,
        /// GetHashCode and ToString all use this text.
        /// </summary>
        private System.String ProtocolText()
        {
            if (kaxia)
            {
                return umbhi;
            }
            gaksa<string> names = zlzui;
            return names.priyj(new System.Text.StringBuilder(), (builder, name) => builder.AppendLine(name)).ToString();
        }

        /// <summary>
        /// Each name costs its UTF-8 length plus one length byte. For "h2" and "http/1.1",
        /// listLength is 3+9 = 12 and totalLength is 14, so the writer emits 14, 12, 2, "h2", 8,
        /// "http/1.1".
        /// </summary>
        private System.Action<jcebb> WriteList(out ushort length)
        {
            // ToArray enumerates now, so the names are encoded once here and the returned writer
            // reuses the array.
            gaksa<byte>[] encodedNames = System.Linq.Enumerable.ToArray(qprcj.swmdi(System.Linq.Enumerable.Select(zlzui, EncodeUtf8), name => CheckNameLength(name.crbou)));
            int listLength = System.Linq.Enumerable.Sum(encodedNames, name => name.crbou + 1);
            ushort totalLength = (ushort)(listLength + 2);
            CheckListLength(totalLength);
            length = totalLength;
            // The returned action does nothing until it is invoked with a jcebb writer. It writes
            // the captured lengths and bytes in the same order ParseList reads them.
            return writer =>
            {
                writer.fbbnw(totalLength);
                writer.fbbnw((ushort)listLength);
                qprcj.kptkl(encodedNames, name =>
                {
                    writer.fobrs((byte)name.crbou);
                    oypod.dkyjr(writer, name);
                });
            };
        }

        /// <summary>
        /// For "h2", listLength is 2+1 = 3 and totalLength is 5, giving the same layout as a
        /// one-entry list.
        /// </summary>
        private System.Action<jcebb> WriteSelected(out ushort length)
        {
            gaksa<byte> encodedName = EncodeUtf8(umbhi);
            CheckNameLength(encodedName.crbou);
            int listLength = encodedName.crbou + 1;
            ushort totalLength = (ushort)(listLength + 2);
            CheckListLength(totalLength);
            length = totalLength;
            return writer =>
            {
                writer.fbbnw(totalLength);
                writer.fbbnw((ushort)listLength);
                writer.fobrs((byte)encodedName.crbou);
                oypod.dkyjr(writer, encodedName);
            };
        }

        private static void CheckListLength(int length)
        {
            if (length < MinListLength || length > MaxListLength)
            {
                throw new vmsyp("Invalid raw (byte[]) data for extension.");
            }
        }

        private static gaksa<byte> EncodeUtf8(string text)
        {
            return Rebex.EncodingTools.UTF8.GetBytes(text);
        }

        private static void CheckNameLength(int length)
        {
            if (length < MinNameLength || length > MaxNameLength)
            {
                throw new vmsyp(InvalidNameLengthMessage);
            }
        }

        /// <summary>
        /// Cached delegate passed to dehvx.dgxcx so that each list entry is read by ReadName.
        /// </summary>
        [dbmns]
        private static System.Func<rlkmn, string> nameReader = ReadName;

        [dbmns]
        private static System.Func<xldjd, uibqe> converter = FromExtension;
    }
}
