/*
 * Holds the option set for a server-side session: SFTP buffer size and permission values,
 * timeouts, text encodings, file share modes, address and endpoint settings, and the TLS, session
 * and Diffie-Hellman group objects. Setters check ranges and throw on bad values instead of
 * clamping them. dkymt and obuzz read and write six of the values by string key, go through the
 * same checked properties, and pass unknown keys to the base class. xymrs makes a frozen copy, and
 * freezing blocks only the TLS, session and DH-group setters. Replacing the session parameters or
 * the DH groups calls the owner's xafgj.
 */
namespace grcdc {
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;

    public class lepts : kizzf {
        /// <summary>
        /// The string constants are the keys that dkymt and obuzz match by name.
        /// </summary>
        const string SftpChannelBufferSizeKey = "SftpChannelBufferSize";
        private bool allowAuthenticationWithAnyKey = false;

        const string AllowAuthenticationWithAnyKeyKey = "AllowAuthenticationWithAnyKey";
        private scnxi level;

        const string FileSystemErrorLogLevelKey = "FileSystemErrorLogLevel";
        private int firstMask;
        private int secondMask;
        private int thirdMask;

        const string SftpReadPermissionsKey = "SftpReadPermissions";
        const string SftpWritePermissionsKey = "SftpWritePermissions";
        const string SftpDirectoryPermissionsKey = "SftpDirectoryPermissions";

        /// <summary>
        /// Set once in the constructor; its xafgj is called whenever igywh or moqxn is assigned.
        /// </summary>
        readonly bbpjs owner;
        internal readonly TimeSpan uzlot = TimeSpan.FromSeconds(20);
        internal readonly TimeSpan ilplp = TimeSpan.FromSeconds(15);
        internal readonly TimeSpan bncka = TimeSpan.FromSeconds(10);
        internal readonly TimeSpan ypumn = TimeSpan.FromSeconds(15);
        internal readonly TimeSpan lekko = TimeSpan.FromSeconds(10);
        drwak sessionParameters;
        slmkv dhGroups;
        zgxkt tlsParameters;
        /// <summary>
        /// Set to true only on copies made by xymrs; a new instance starts unfrozen.
        /// </summary>
        bool isFrozen;
        bool optionA;
        FileShare readShare;
        FileShare writeShare;
        string textA;
        string textB;
        bool optionB;
        string textC;
        string textD;
        string textE;
        string textF;
        bool optionC;
        bool optionD;
        bool optionE;
        bool optionF;
        bool optionG;
        /// <summary>
        /// nysih keeps this between 3 and 5; the constructor starts it at 5.
        /// </summary>
        int boundedCount;
        int limit;

        private bool optionH;
        bool optionI;
        bool optionJ;
        bool optionK;
        ybmmu selection;
        bool optionL;
        bool optionM;
        Encoding firstEncoding = Encoding.UTF8;
        Encoding secondEncoding = Encoding.UTF8;
        Encoding thirdEncoding = Encoding.UTF8;
        buxio firstMode = buxio.fodld;
        buxio secondMode = buxio.fodld;

        bool optionN;
        bool optionO;
        System.Net.IPAddress ipv4Address;
        string textG;
        Func<csecb, IPEndPoint, Task<IPEndPoint>> endpointResolver;
        int sftpChannelBufferSize;

        /// <summary>
        /// Null here makes dclhd fall back to gwtvk.
        /// </summary>
        int? optionalTimeout;
        int timeout;
        string textH;

        internal lepts(bbpjs owner)
        {
            this.owner = owner;
            sessionParameters = new drwak();
            dhGroups = new slmkv();
            optionA = true;
            readShare = FileShare.Read | FileShare.Delete;
            writeShare = FileShare.Write;
            firstEncoding = Encoding.UTF8;
            secondEncoding = Encoding.UTF8;
            thirdEncoding = Encoding.UTF8;
            firstMode = buxio.fodld;
            secondMode = buxio.fodld;
            optionH = true;
            timeout = 30;
            optionM = true;
            optionL = true;
            optionN = true;
            optionO = true;
            tlsParameters = new zgxkt();
            // The TLS object is set to the server end, and two sroqq flags are OR-ed into penhb so
            // any flags it already holds are kept.
            tlsParameters.yfsch = Rebex.Net.TlsConnectionEnd.Server;
            tlsParameters.penhb |= sroqq.asdkt |
                             sroqq.sciex;
            optionC = true;
            boundedCount = 5;
            // 524288 is 512 * 1024, inside the 128 KiB to 64 MiB range pvbtk enforces; the field
            // is written directly, so the setter's check does not run here.
            sftpChannelBufferSize = 524288;

            // Each default is within the 0 to 511 range the queud, hiwlx and fkjqv setters
            // enforce.
            firstMask = 256;
            secondMask = 128;
            thirdMask = 320;
            // The same value obuzz falls back to when it gets a value that is not an scnxi.
            qpgac = sdmxk.qyfhw;

            var group = new mleht();
            var groups = jdkpb.jykdz;
            int minBits, maxBits;
            // ikesl supplies the bit bounds a group must fit to be registered.
            dhGroups.ikesl(out minBits, out maxBits);
            // The group array is read as (key, iv) pairs, so it must have an even length; for
            // example, a 256-byte key gives 2048 bits and is kept only if minBits <= 2048 <=
            // maxBits.
            for (int i = 0; i < groups.Length; i += 2) {
                var key = groups[i];
                var iv = groups[i + 1];
                var bits = key.Length * 8;
                if (bits >= minBits && bits <= maxBits) {
                    group.ihdzj = key;
                    group.pchkn = iv;
                    dhGroups.okrve(group, bits);
                }
            }
        }

        public bool ksphe
        {
            get { return optionA; }
            set { optionA = value; }
        }

        public FileShare yvfni
        {
            get { return readShare; }
            set { readShare = value; }
        }

        public FileShare dcxog
        {
            get { return writeShare; }
            set { writeShare = value; }
        }

        public string nzruf
        {
            get { return textA; }
            set { textA = value; }
        }

        public string syrqb
        {
            get { return textB; }
            set { textB = value; }
        }

        public bool gcppw
        {
            get { return optionB; }
            set { optionB = value; }
        }

        public string yznvf
        {
            get { return textC; }
            set { textC = value; }
        }

        public string ssrjh
        {
            get { return textD; }
            set { textD = value; }
        }

        public string hnglj
        {
            get { return textE; }
            set { textE = value; }
        }

        public string vqylm
        {
            get { return textF; }
            set { textF = value; }
        }

        public bool hyzde
        {
            get { return optionC; }
            set { optionC = value; }
        }

        public bool kfcoq
        {
            get { return optionD; }
            set { optionD = value; }
        }

        public bool braxa
        {
            get { return optionE; }
            set { optionE = value; }
        }

        public bool ypklf
        {
            get { return optionF; }
            set { optionF = value; }
        }

        public bool hjlcw
        {
            get { return optionG; }
            set { optionG = value; }
        }

        public int nysih
        {
            get { return boundedCount; }
            // Accepts only 3, 4 or 5.
            set { if (value < 3 || value > 5) throw ycxbn.pmgwg("value", value, tixdf.fkvne); boundedCount = value; }
        }

        public int jvgyw
        {
            get { return limit; }
            // -1 is the smallest accepted value; any larger value passes.
            set { if (value < -1) throw ycxbn.pmgwg("value", value, tixdf.fkvne); limit = value; }
        }

        internal int pvbtk
        {
            get { return sftpChannelBufferSize; }
            // Bounds are 131072 to 67108864 inclusive.
            set { if (value < 128 * 1024 || value > 64 * 1024 * 1024) throw ycxbn.pmgwg("value", value, tixdf.fkvne); sftpChannelBufferSize = value; }
        }

        internal bool fnpte
        {
            get { return allowAuthenticationWithAnyKey; }
            set { allowAuthenticationWithAnyKey = value; }
        }

        internal scnxi qpgac
        {
            get { return level; }
            set { level = value; }
        }

        internal int queud
        {
            get { return firstMask; }
            // 0 to 511 is every value that fits in nine bits; hiwlx and fkjqv use the same bounds.
            set { if (value < 0 || value > 511) throw ycxbn.pmgwg("value", value, tixdf.fkvne); firstMask = value; }
        }

        internal int hiwlx
        {
            get { return secondMask; }
            set { if (value < 0 || value > 511) throw ycxbn.pmgwg("value", value, tixdf.fkvne); secondMask = value; }
        }

        internal int fkjqv
        {
            get { return thirdMask; }
            set { if (value < 0 || value > 511) throw ycxbn.pmgwg("value", value, tixdf.fkvne); thirdMask = value; }
        }

        /// <summary>
        /// Rejects null, then accepts an encoding only if at least one of the two blluf checks
        /// passes; otherwise it throws NotSupportedException.
        /// </summary>
        static Encoding CheckEncoding(Encoding encoding)
        {
            if (encoding == null)
                throw new ArgumentNullException("value");

            if (!blluf.hyvgd(encoding) && !blluf.tknqh(encoding))
                throw new NotSupportedException(a4cqx.dthpe);

            return encoding;
        }

        /// <summary>
        /// Only fodld, hbcgi and fmpfd are accepted; any other buxio value throws.
        /// </summary>
        static buxio CheckMode(buxio mode)
        {
            if (mode == buxio.fodld ||
                mode == buxio.hbcgi ||
                mode == buxio.fmpfd)
                return mode;

            throw ycxbn.pmgwg("value", mode, tixdf.fkvne);
        }

        public Encoding bjzcs
        {
            get { return firstEncoding; }
            set { firstEncoding = CheckEncoding(value); }
        }

        public Encoding iausc
        {
            get { return secondEncoding; }
            set { secondEncoding = CheckEncoding(value); }
        }

        public Encoding clrzv
        {
            get { return thirdEncoding; }
            set { thirdEncoding = CheckEncoding(value); }
        }

        public buxio apxbv
        {
            get { return firstMode; }
            set { firstMode = CheckMode(value); }
        }

        public buxio pnpjk
        {
            get { return secondMode; }
            set { secondMode = CheckMode(value); }
        }

        internal bool kpkox
        {
            get { return optionH; }
            set { optionH = value; }
        }

        internal bool sznso
        {
            get { return optionI; }
            set { optionI = value; }
        }

        internal bool saqln
        {
            get { return optionJ; }
            set { optionJ = value; }
        }

        internal bool fzppk
        {
            get { return optionK; }
            set { optionK = value; }
        }

        internal long dclhd
        {
            // Uses hzrky when it is set and gwtvk otherwise, then multiplies by 1000; for example,
            // 30 gives 30000 and -1 gives -1000.
            get { return (hzrky.GetValueOrDefault(gwtvk) * 1000); }
        }

        public int? hzrky
        {
            get { return optionalTimeout; }
            // The public setter requires at least 30; internal callers can pass their own minimum
            // to wprua.
            set { wprua(value, 30); }
        }

        /// <summary>
        /// Null, -1 and 0 are always accepted; any other value below minimum throws, so with
        /// minimum 30 the value 29 fails and 30 passes.
        /// </summary>
        internal void wprua(int? value, int minimum = 0)
        {
            if (value != null && value != -1 && value != 0 && value < minimum)
                throw ycxbn.pmgwg("value", value, tixdf.fkvne);

            optionalTimeout = value;
        }

        internal long yowej
        {
            // Multiplies the stored value by 1000, so the default 30 gives 30000.
            get { return timeout * 1000; }
        }

        public int xpojo
        {
            get { return timeout; }
            // The public setter requires at least 10, apart from the -1 and 0 that uydpt always
            // accepts.
            set { uydpt(value, 10); }
        }

        /// <summary>
        /// Same rule as wprua but for a non-nullable value: -1 and 0 pass, and any other value
        /// below minimum throws.
        /// </summary>
        internal void uydpt(int value, int minimum = 0)
        {
            if (value != -1 && value != 0 && value < minimum)
                throw ycxbn.pmgwg("value", value, tixdf.fkvne);

            timeout = value;
        }

        public ybmmu iqbkf
        {
            get { return selection; }
            set { selection = value; }
        }

        internal bool suaam
        {
            get { return optionL; }
            set { optionL = value; }
        }

        internal bool tjcpk
        {
            get { return optionM; }
            set { optionM = value; }
        }

        public bool xzdlm
        {
            get { return optionN; }
            set { optionN = value; }
        }

        internal bool konzu
        {
            get { return optionO; }
            set { optionO = value; }
        }

        public IPAddress kzngl
        {
            get { return ipv4Address; }
            set
            {
                // Null clears the address; any non-null address must be IPv4.
                if (value != null && value.AddressFamily != AddressFamily.InterNetwork)
                    throw new ArgumentException(a4cqx.vnhgc);

                ipv4Address = value;
            }
        }

        public string xpwxe
        {
            get { return textG; }
            set { textG = value; }
        }

        public Func<csecb, IPEndPoint, Task<IPEndPoint>> bfabo
        {
            get { return endpointResolver; }
            set { endpointResolver = value; }
        }

        /// <summary>
        /// Returns a frozen copy for use elsewhere, while the source object stays editable.
        /// </summary>
        internal lepts xymrs(bool cloneSessionParameters = true, bool cloneTlsParameters = true)
        {
            // MemberwiseClone is shallow, so reference fields such as dhGroups, the encodings and
            // endpointResolver stay shared with the source unless they are replaced below.
            var copy = (lepts)MemberwiseClone();
            copy.isFrozen = true;
            if (cloneSessionParameters)
                copy.sessionParameters = sessionParameters.hsqnq();

            if (cloneTlsParameters)
                copy.tlsParameters = tlsParameters.jakbr();

            return copy;
        }

        public zgxkt ksjjn
        {
            get { return tlsParameters; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                // The null check runs first, so null throws ArgumentNullException even on a frozen
                // copy.
                if (isFrozen)
                    throw new InvalidOperationException(a4cqx.oyfzp);

                tlsParameters = value;
            }
        }

        public drwak igywh
        {
            get { return sessionParameters; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                if (isFrozen)
                    throw new InvalidOperationException(a4cqx.mbxzm);

                sessionParameters = value;
                // The owner is notified only after the new value is stored.
                owner.xafgj();
            }
        }

        public string rlxtj
        {
            get { return textH; }
            set { textH = value; }
        }

        public slmkv moqxn
        {
            get { return dhGroups; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                if (isFrozen)
                    throw new InvalidOperationException(a4cqx.dztnv);

                dhGroups = value;
                owner.xafgj();
            }
        }

        /// <summary>
        /// Returns the boxed property value for the six known keys and sends any other name to the
        /// base class.
        /// </summary>
        internal override object dkymt(string name)
        {
            switch (name) {
                case SftpChannelBufferSizeKey:
                    return pvbtk;
                case FileSystemErrorLogLevelKey:
                    return qpgac;
                case SftpReadPermissionsKey:
                    return queud;
                case SftpWritePermissionsKey:
                    return hiwlx;
                case AllowAuthenticationWithAnyKeyKey:
                    return fnpte;
                case SftpDirectoryPermissionsKey:
                    return fkjqv;
                default:
                    return base.dkymt(name);
            }
        }

        /// <summary>
        /// Each known key is written through its checked property, so out-of-range values throw
        /// just as a direct assignment would.
        /// </summary>
        internal override void obuzz(string name, object value)
        {
            switch (name) {
                case SftpChannelBufferSizeKey:
                    pvbtk = ToInt32(value);
                    break;
                case FileSystemErrorLogLevelKey:
                    // A value of any other type silently resets the level to the constructor
                    // default.
                    qpgac = value is scnxi ? (scnxi)value : sdmxk.qyfhw;
                    break;
                case SftpReadPermissionsKey:
                    queud = ToInt32(value);
                    break;
                case SftpWritePermissionsKey:
                    hiwlx = ToInt32(value);
                    break;
                case AllowAuthenticationWithAnyKeyKey:
                    // Anything but a boxed true, including null or the string "true", turns the
                    // flag off.
                    fnpte = value is Boolean && (Boolean)value;
                    break;
                case SftpDirectoryPermissionsKey:
                    fkjqv = ToInt32(value);
                    break;
                default:
                    base.obuzz(name, value);
                    break;
            }
        }

        /// <summary>
        /// Only a boxed int is accepted, so a long or a numeric string throws even when its value
        /// would fit.
        /// </summary>
        private static int ToInt32(object value)
        {
            if (!(value is int))
                throw new ArgumentException(a4cqx.xvjsd);

            return (int)value;
        }
    }
}
