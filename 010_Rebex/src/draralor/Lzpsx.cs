/*
 * Connects an internal file-system interface to the node-based provider API. Static tables convert
 * seek origins and access modes in both directions. brltz wraps a file system in a chain of
 * providers that a factory builds when it is called, and ptxlu presents an opened file as a Stream
 * whose delegates keep position and length locally. The static constructor fills every table
 * before any converter runs, so a value outside the three mapped members throws
 * KeyNotFoundException. The file also holds a call-context store, event args that rebuild their
 * original tuple from an editable path, a do-nothing singleton and a detached-node singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace draralor
{
	internal static class djfxu
	{
		/// <summary>
		/// Filled by InitializeSeekOrigins; tokensBySeekOrigin is its inverse, made by swapping
		/// each pair.
		/// </summary>
		private static Dictionary<tpgms, System.IO.SeekOrigin> seekOriginsByToken;
		private static Dictionary<System.IO.SeekOrigin, tpgms> tokensBySeekOrigin;
		private static Dictionary<gqgip, NodeContentAccess> accessByMode;
		private static Dictionary<System.IO.FileAccess, NodeContentAccess> accessByFileAccess;
		/// <summary>
		/// Inverse of accessByMode. accessByFileAccess has no inverse, so nothing converts back to
		/// FileAccess.
		/// </summary>
		private static Dictionary<NodeContentAccess, gqgip> modesByAccess;

		static djfxu()
		{
			Initialize();
		}

		/// <summary>
		/// Both casts reinterpret the underlying integer, so they depend on the two enums sharing
		/// flag values; nothing is validated.
		/// </summary>
		public static alkdw cazvw(this System.IO.FileAttributes nodeAttributes) =>
			(alkdw)nodeAttributes;

		public static System.IO.FileAttributes bdtom(this alkdw nodeAttributes) =>
			(System.IO.FileAttributes)nodeAttributes;

		/// <summary>
		/// These converters use the dictionary indexer, so a combined or undefined enum value
		/// throws KeyNotFoundException.
		/// </summary>
		public static tpgms xhzew(System.IO.SeekOrigin origin) =>
 		tokensBySeekOrigin[origin];

		public static System.IO.SeekOrigin drmlc(tpgms stoken) =>
 		seekOriginsByToken[stoken];

		public static NodeContentAccess cmnze(System.IO.FileAccess fileAccess) =>
 		accessByFileAccess[fileAccess];

		public static NodeContentAccess ppzoy(gqgip mode) =>
 		accessByMode[mode];

		public static gqgip bjpwt(NodeContentAccess nodeContentAccess) =>
 		modesByAccess[nodeContentAccess];

		/// <summary>
		/// Same as brltz with an empty settings string, with the result widened to
		/// FileSystemProvider.
		/// </summary>
		public static FileSystemProvider vsqwy(
			qgevu filesystem,
			FileSystemType fstype,
			string location) =>
		brltz(filesystem, fstype, location, string.Empty);

		public static ReadWriteFileSystemProvider brltz(qgevu filesystem,
			FileSystemType fstype,
			string location,
			string settings)
		{
			if (filesystem == null) throw new ArgumentNullException("originalFileSystem");
			FileSystemProviderSettings providerSettings = FileSystemProviderSettings.Default;
			syogi nodeSettings = new syogi();
			nodeSettings.asanq = FileSystemProviderSettings.Default.EnableStrictChecks;
			nodeSettings.vjmqc = true;

			// Builds the chain from the inside out: the base provider for location, a read-only
			// wrapper when fstype is ReadOnly, then the wrappers chosen by hutxg from the provider
			// settings, then jtptb on the result. Nothing here runs until puudv invokes the
			// factory, so errors from ynjpo surface then.
			Func<mhcfz> providerFactory = () =>
			{
				mhcfz provider = cdhth.ynjpo(location, filesystem, settings, nodeSettings);
				if (fstype == FileSystemType.ReadOnly)
					provider = igtwx.lhxws(provider);
				provider = hutxg.zuhcu(providerSettings, provider);
				((rozqo)(object)provider).jtptb();
				return provider;
			};

			puudv virtualProvider = new puudv(
				providerFactory,
				(FileSystemProvider)null,
				providerSettings);

			// virtualProvider is already built, so the Lazy only delays handing it out, not
			// creating it.
			return new ofhns(new Lazy<puudv>(() => virtualProvider));
		}

		public static System.IO.Stream ptxlu(
			this qgevu filesystem,
			string path,
			NodeContentAccess access)
		{
			if (filesystem == null)
				throw new ArgumentNullException("filesystem");
			if (string.IsNullOrEmpty(path))
				throw new ArgumentException("filePath");

			// Length is read once after the file opens; afterwards the write and set-length
			// delegates keep it locally instead of querying it again.
			feove file = filesystem.gjrtu(path, zknrx.Open, bjpwt(access));
			iazol info = filesystem.bjimg(path);
			long position = 0L;
			long length = info.vgxqj;

			// Three of the delegates return true whatever access mode was asked for.
			return new arauw(new arauw.sgftj
			{
				ieydg = () => true,
				drnsf = () => true,
				fhbph = () => true,
				zbpbp = () => ((qtqiy)file).dksav(true),
				dvvby = (long offset, System.IO.SeekOrigin origin) =>
				{
					// position takes whatever kwicx returns, so it follows the file's own result
					// for every origin.
					position = file.kwicx(xhzew(origin), offset);
					return position;
				},
				pugdn = () => { },
				vcvri = () => length,
				eziel = () => position,
				qpwey = (
					byte[] buffer,
					int offset,
					int count) =>
				{
					// Advances by the count actually read, not the count asked for; a read that
					// returns 0 leaves position unchanged.
					int read = file.ikhjj(buffer, offset, count);
					position += read;
					return read;
				},
				qyvod = (long value) =>
				{
					// The local length changes before the file is resized; the new iazol carries
					// only the size, and every other field is null.
					length = value;
					((qtqiy)file).qbnlg(new iazol(
						default(Rebex.IO.ItemType?),
						default(alkdw?),
						null,
						value,
						default(DateTime?),
						default(DateTime?),
						default(DateTime?)));
				},
				sxyvc = (byte[] buffer, int offset, int count) =>
				{
					// Advances by the full requested count. Example: with length 100 and position
					// 95, writing 10 bytes moves position to 105 and length grows to 105; a write
					// inside existing data leaves length alone.
					file.bbmcl(buffer, offset, count);
					position += count;
					if (position > length)
						length = position;
				},
				rwkbf = (long value) =>
				{
					// Seeks from the start, ignores what kwicx returns and sets position to the
					// requested value.
					file.kwicx(tpgms.Begin, value);
					position = value;
				},
			});
		}

        internal static qgevu rbnff(this tooxo adapter)
        {
            if (adapter == null) throw new ArgumentNullException(nameof(adapter));
            return new zcqvo(adapter);
        }

		/// <summary>
		/// Runs once, from the static constructor; the two table groups do not depend on each
		/// other.
		/// </summary>
		private static void Initialize()
		{
			InitializeSeekOrigins();
			InitializeAccessModes();
		}

		private static void InitializeSeekOrigins()
		{
			seekOriginsByToken = new Dictionary<tpgms, System.IO.SeekOrigin>
			{
				{ tpgms.Begin, System.IO.SeekOrigin.Begin },
				{ tpgms.Current, System.IO.SeekOrigin.Current },
				{ tpgms.End, System.IO.SeekOrigin.End },
			};
			// ToDictionary throws on a duplicate key, so the forward table must stay one-to-one
			// for its inverse to be built.
			tokensBySeekOrigin = seekOriginsByToken.ToDictionary(pair => pair.Value, pair => pair.Key);
		}

		private static void InitializeAccessModes()
		{
			accessByFileAccess = new Dictionary<System.IO.FileAccess, NodeContentAccess>
			{
				{ System.IO.FileAccess.Read, NodeContentAccess.Read },
				{ System.IO.FileAccess.Write, NodeContentAccess.Write },
				{ System.IO.FileAccess.ReadWrite, NodeContentAccess.ReadWrite },
			};
			accessByMode = new Dictionary<gqgip, NodeContentAccess>
			{
				{ gqgip.Read, NodeContentAccess.Read },
				{ gqgip.Write, NodeContentAccess.Write },
				{ gqgip.ReadWrite, NodeContentAccess.ReadWrite },
			};
			modesByAccess = accessByMode.ToDictionary(pair => pair.Value, pair => pair.Key);
		}
    }

    /// <summary>
    /// rwdjg stores values with LogicalSetData, so they travel with the logical call context. hsyvt
    /// casts the stored object to T, so a missing name read as a value type throws
    /// NullReferenceException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal class wdqeb : avxko, System.IDisposable
    {
        [System.Security.SecuritySafeCritical]
        public T hsyvt<T>(string name) =>
            ((T)(System.Runtime.Remoting.Messaging.CallContext.GetData(name)));

        [System.Security.SecuritySafeCritical]
        public void rwdjg(
            string name,
            object value) =>
        System.Runtime.Remoting.Messaging.CallContext.LogicalSetData(name, value);

        /// <summary>
        /// Nothing is released; entries set through rwdjg stay in the call context after Dispose.
        /// </summary>
        public void Dispose() {}
    }

    internal class ntlle : FileSystemOperationEventArgs
    {
        /// <summary>
        /// Kept so that rmbci can rebuild the tuple with the same first item.
        /// </summary>
        private readonly Tuple<mjaeq, dxtkw> originalArgs;
        private NodePath path;

        internal ntlle(Tuple<mjaeq, dxtkw> original)
        {
            if (original == null) throw new ArgumentNullException(nameof(original));
            originalArgs = original;
            // The node is converted once, here; only the path can change later.
            phqts = qgkqf.qourj<NodeBase>(original.Item1);
            path = original.Item2 == null ? null : original.Item2.vvxkg();
        }

        public NodeBase phqts { get; private set; }

        public NodePath xzrip
        {
            get => path;

            // Every assignment calls cuhbi, even when the value is unchanged.
            set
            {
                path = value;
                cuhbi();
            }
        }

        /// <summary>
        /// The second item is rebuilt from the current path through gyhye; a null path gives a null
        /// second item.
        /// </summary>
        internal override FileSystemOperationEventArgs.ioypo rmbci() =>
            FileSystemOperationEventArgs.ioypo.aagpd(Tuple.Create<mjaeq, dxtkw>(originalArgs.Item1, xzrip?.gyhye()));
    }

    /// <summary>
    /// zuhcu adds the zmczd wrapper when strict checks are off, then a logging wrapper over it when
    /// vnxah is false, so logging is outermost when both apply. settings is not checked, so null
    /// throws NullReferenceException at its first property read.
    /// </summary>
    internal static class hutxg
    {
        internal static mhcfz zuhcu(
            this FileSystemProviderSettings settings,
            mhcfz vfsProvider)
        {
            if (vfsProvider == null)
                throw new ArgumentNullException(nameof(vfsProvider));

            var ret = vfsProvider;
            if (!settings.EnableStrictChecks)
                ret = igtwx.zmczd(ret);
            if (!settings.vnxah)
                ret = igtwx.yfaxo(ret, settings.LogWriter);
            return ret;
        }
    }

    /// <summary>
    /// Singleton whose four methods do nothing.
    /// </summary>
    internal class pqert : pyjhy
    {
        public static pqert jdfxt => instance;
        public void zszdc() {}
        public void xjkwu() {}
        public void flmkl(vnyuc node) {}
        public void xmven() {}

        private static readonly pqert instance = new pqert();
    }

    /// <summary>
    /// Singleton for a detached node. Every member throws scqqj with byixp, except mccqt, which
    /// stores and returns an object.
    /// </summary>
    internal class rsiqa : arifr, mjaeq, IEnumerable<mjaeq>, System.Collections.IEnumerable
    {
        public const string byixp = "Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent";

        /// <summary>
        /// Backing field for mccqt; because only one instance exists, every caller shares it.
        /// </summary>
        private object state;

        private rsiqa() { }

        public static rsiqa ajyax => instance;

        /// <summary>
        /// GetEnumerator throws at once, so a foreach fails before reaching any item.
        /// </summary>
        public IEnumerator<mjaeq> GetEnumerator() => throw(new scqqj(byixp));
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => throw(new scqqj(byixp));

        public vnyuc ceqlv => throw(new scqqj(byixp));
        public string qdjpc => throw(new scqqj(byixp));
        public string fdaag => throw(new scqqj(byixp));
        public string kvdhp => throw(new scqqj(byixp));
        public dxtkw uspbh => throw(new scqqj(byixp));
        public NodeType ghuit => throw(new scqqj(byixp));
        public mjaeq ztjlc => throw(new scqqj(byixp));
        public bool wzqer => throw(new scqqj(byixp));
        public bool jipml => throw(new scqqj(byixp));
        public bool owbyw => throw(new scqqj(byixp));
        public bool lshrr => throw(new scqqj(byixp));
        public long jpodp => throw(new scqqj(byixp));
        public NodeAttributes jjawc => throw(new scqqj(byixp));
        public NodeTimeInfo mupyk => throw(new scqqj(byixp));
        public bool kfzpg => throw(new scqqj(byixp));

        public object mccqt
        {
            get => state;

            set => state = value;
        }

        public rppwj kgvmh => throw(new scqqj(byixp));

        /// <summary>
        /// These are expression-bodied throws, not iterators, so hmrtt and hkmph throw when called
        /// rather than when enumerated.
        /// </summary>
        public IEnumerable<mjaeq> hmrtt() => throw(new scqqj(byixp));
        public IEnumerable<mjaeq> hkmph(NodeType nodeType) => throw(new scqqj(byixp));
        public NodeContent aitky(NodeContentParameters parameters) => throw(new scqqj(byixp));
        public mjaeq ugcol() => throw(new scqqj(byixp));
        public mjaeq ftrlf() => throw(new scqqj(byixp));
        public mjaeq gmyke(string name) => throw(new scqqj(byixp));
        public mjaeq dnopv(mjaeq node) => throw(new scqqj(byixp));
        public mjaeq zcved(mjaeq node) => throw(new scqqj(byixp));
        public mjaeq ztjhg(NodeContent content) => throw(new scqqj(byixp));
        public mjaeq ejrry(NodeAttributes attributes) => throw(new scqqj(byixp));
        public mjaeq ddhab(NodeTimeInfo timeInfo) => throw(new scqqj(byixp));
        public bool nvgon() => throw(new scqqj(byixp));
        public mjaeq umbke(arifr sourceNode) => throw(new scqqj(byixp));
        public bool muepz(Func<mjaeq, bool> predicate) => throw(new scqqj(byixp));
        public IEnumerable<arifr> skykl() => throw(new scqqj(byixp));
        public IEnumerable<xnque> mjjea() => throw(new scqqj(byixp));
        public mjaeq wvgmb(mjaeq node) => throw(new scqqj(byixp));
        public vnyuc zfnnh() => throw(new scqqj(byixp));

        private static readonly rsiqa instance = new rsiqa();
    }
}
