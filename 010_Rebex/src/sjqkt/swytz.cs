/*
 * Abstract base for a virtual file-system provider tied to a protocol name, whose derived classes
 * supply the node operations (attributes, times, content, creation, enumeration, renaming) through
 * the abstract members. The constructor checks the name, builds the "name:" prefix, runs four
 * setup steps, copies any initial nodes, creates the shared state and callback holder, picks a
 * path filter from the settings and then passes itself to xnccd. Equality between providers
 * depends only on that prefix.
 */
namespace sjqkt
{
	using System;
	using System.Collections.Generic;

	internal abstract partial class swytz : wwtzl, ftkuq, gbwxv, ylroc, IDisposable, yopcn, sbewc, efvtg, IEquatable<swytz>
	{
		public const string dqwnm = "Node already exists.";
		public const string jmyts = "IVfsProvider does not support this node.";
		public const string pdmns = "Could not adopt detached node.";
		public const string kusci = "The node must be a directory.";
		public const string rcqwa = "Extended property - link node target";
		public const string ralbm = "Operation is not supported on the root node.";
		public const string ahejw = "Could not initialize root nodes.";
		public const string prjzb = "VfsProvider operation canceled by the user.";
		public const string qeggp = "Cannot copy/move a node to itself.";
		public const string tdlde = "Cannot copy/move a directory to its own subdirectory.";
		public const string rwiyf = "Cannot copy/move to a non-directory.";
		public const long fyath = 0L;
		private const int MinimumCount = 1;

		private readonly prsoq _callbacks;
		/// <summary>
		/// Null when the caller passes a null array; otherwise a list holding a copy of the array's
		/// elements, so later changes to that array do not reach it.
		/// </summary>
		private readonly List<atzyw> _initialNodes;
		/// <summary>
		/// Fixed once in the constructor: fcdku when _settings.mxgze is true, masuk otherwise.
		/// </summary>
		private readonly Func<kpyfk, bool> _pathFilter;
		private readonly string _protocolPrefix;
		private readonly djbuc _sharedState;
		private readonly aeczn _settings;
		private dulfy _context;
		private bool _preserveContentChains;
		private Dictionary<Rebex.IO.FileSystem.NodeType, Func<atzyw, atzyw, atzyw>> _nodeContentCopyTypeHandlers1;
		private Dictionary<Rebex.IO.FileSystem.NodeType, Func<atzyw, atzyw, atzyw>> _nodeContentMoveTypeHandlers1;
		private bool _utilizeReparseNodes;
		private Dictionary<Rebex.IO.FileSystem.NodeType, Func<string, jmdqe, akaso, atzyw>> _handlersOfSubnodeAtFsNodeAbsolutePathType;
		private Dictionary<Rebex.IO.FileSystem.NodeType, Func<atzyw, atzyw, atzyw>> _nodeContentCopyTypeHandlers2;
		private bool _preserveContentChunksWriting;
		/// <summary>
		/// Falls back to a new ktibi when the settings give null, so it is never null after
		/// construction.
		/// </summary>
		private ssrwe _readLastWriteTimeUtcBeforeReturn;
		/// <summary>
		/// Written only through the private setter of mvomj.
		/// </summary>
		private wwtzl _virtualizedProvider;
		private object _syncObject;
		private string _cachedText;

		protected abstract Rebex.IO.FileSystem.NodeAttributes gnane(atzyw p0);
		protected abstract Rebex.IO.FileSystem.NodeTimeInfo memlt(atzyw p0);
		protected abstract atzyw ahism(jmdqe p0, jmdqe p1);
		protected abstract atzyw sxfmn(jmdqe p0, cvtbz p1);
		protected abstract atzyw ttmjs(jmdqe p0, tgzxp p1);
		protected abstract atzyw dbnpi(string p0, jmdqe p1);
		protected abstract System.Collections.Generic.IEnumerable<atzyw> dfbkf(jmdqe p0, Rebex.IO.FileSystem.NodeType p1);
		protected abstract atzyw siqsa(atzyw p0);
		protected abstract bool zqchp(atzyw p0);
		protected abstract long kwwlz(atzyw p0);
		protected abstract Rebex.IO.FileSystem.NodeContent mnhcn(atzyw p0, Rebex.IO.FileSystem.NodeContentParameters p1);
		protected abstract jmdqe xaorn();
		protected abstract atzyw vqsne(atzyw p0, string p1);
		protected abstract atzyw emktq(atzyw p0, Rebex.IO.FileSystem.NodeContent p1);
		protected abstract atzyw qvgir(atzyw p0, Rebex.IO.FileSystem.NodeAttributes p1);
		protected abstract atzyw dzgng(atzyw p0, Rebex.IO.FileSystem.NodeTimeInfo p1);

		/// <summary>
		/// A null settings argument is allowed; only the protocol name is validated.
		/// </summary>
		protected swytz(string protocolName, aeczn settings, params atzyw[] initialNodes)
		{
			if (protocolName == null) { throw new ArgumentNullException("protocolName"); }
			// Only the exact empty string is rejected here; whitespace-only names pass.
			if (protocolName.Equals(string.Empty)) { throw new ArgumentException("protocolName"); }

			// _settings is never null after this line, which the later reads of mxgze and bhpwg
			// rely on.
			_settings = settings ?? new aeczn();
			pjpqy = protocolName;
			// For example, "mem" gives the prefix "mem:", which vnybf returns and Equals compares.
			_protocolPrefix = pjpqy + ":";
			_utilizeReparseNodes = false;
			_preserveContentChains = false;
			_preserveContentChunksWriting = false;
			// These four setup calls run after the three flags are set to false, so they see those
			// values.
			pefrh();
			rsspg();
			wancy();
			fmdug();

			if (initialNodes != null)
			{
				_initialNodes = new List<atzyw>();
				_initialNodes.AddRange(initialNodes);
			}

			_sharedState = new djbuc();
			_callbacks = new prsoq();
			_callbacks.cxelu(cbsse);
			_pathFilter = _settings.mxgze ? new Func<kpyfk, bool>(fcdku) : new Func<kpyfk, bool>(masuk);
			_readLastWriteTimeUtcBeforeReturn = _settings.bhpwg ?? new ktibi();
			// Called last, once every field is assigned, so xnccd receives a fully built instance.
			xnccd(this, false);
		}

		/// <summary>
		/// Passing null here leaves _initialNodes null rather than empty.
		/// </summary>
		protected swytz(string protocolName, params atzyw[] initialNodes) : this(protocolName, null, initialNodes)
		{
		}

		/// <summary>
		/// Passes an empty array, so _initialNodes becomes an empty list, not null.
		/// </summary>
		protected swytz(string protocolName) : this(protocolName, null, new atzyw[0])
		{
		}

		protected swytz(string protocolName, aeczn settings) : this(protocolName, settings, new atzyw[0])
		{
		}

		public virtual kpyfk vnybf
		{
			// Each read converts the stored prefix string to kpyfk through an explicit cast.
			get { return (kpyfk)_protocolPrefix; }
		}

		public aeczn yxvox
		{
			get { return _settings; }
		}

		public wwtzl mvomj
		{
			get { return _virtualizedProvider; }
			private set { _virtualizedProvider = value; }
		}

		public djbuc xawax
		{
			get { return _sharedState; }
		}

		public bool Equals(swytz other)
		{
			if (other is null) { return false; }
			if (ReferenceEquals(this, other)) { return true; }
			// string.Equals compares ordinally and case-sensitively, so providers named "mem" and
			// "MEM" are unequal, while two separate instances with the same name are equal.
			return string.Equals(_protocolPrefix, other._protocolPrefix);
		}

		public event EventHandler<vwgpy<object>> oeaso;

		public event EventHandler<ValueEventArgs<jmdqe>> agjkd;

		public event EventHandler<ValueEventArgs<jmdqe>> rwlid;

		public event EventHandler<vwgpy<IEnumerable<kpyfk>>> asbfk;

		public event EventHandler<ValueEventArgs<Tuple<IEnumerable<kpyfk>, IEnumerable<atzyw>>>> ajxvg;

		public event EventHandler<ValueEventArgs<Tuple<IEnumerable<kpyfk>, IEnumerable<atzyw>>>> taqpt;

		public event EventHandler<vwgpy<kpyfk>> gzcqp;

		public event EventHandler<ValueEventArgs<Tuple<kpyfk, atzyw>>> hpena;

		public event EventHandler<ValueEventArgs<Tuple<kpyfk, atzyw>>> eoyzj;
	}
}
