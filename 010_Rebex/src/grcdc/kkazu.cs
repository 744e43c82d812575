using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;

namespace grcdc
{
	public abstract class kkazu : ygvpl
	{
		// - names of the TBs that are involved in the method execution

		private const string GetAttributesOperation = "GetAttributes";
		private const string GetDateTimeInfoOperation = "GetDateTimeInfo";
		private const string GetChildrenOperation = "GetChildrenForNode";
		private const string ExistsOperation = "Exists";
		private const string GetLengthOperation = "GetLength";
		private const string GetContentOperation = "GetContent";

		// - parameters with fixed value

		protected const long nngaz = 0L;

		// - internal fields

		private readonly Func<wqafs> rootFactory;
		private readonly Lazy<pzunc> lazyModel;
		private readonly qpuig settings;
		private jwudm currentDirectory;

		private pmnum tracker;

		protected qpuig cicsb => settings;

		public qpuig blkvv => tjyli().srtmi;

		/// <summary>
		/// Gets the virtual file system root node.
		/// </summary>
		public wqafs nymyo => lazyModel.Value.nfrbl();

		/// <summary>
		/// Performs a processing action that must be implemented in every concrete class.
		/// </summary>
		protected abstract mcied ostro(gtlxb node);

		/// <summary>
		/// Performs a processing action that must be implemented in every concrete class. Gets the node for the specified object path.
		/// </summary>
		protected abstract gtlxb epahk(string name, wqafs parent);

		/// <summary>
		/// Performs a processing action that must be implemented in every concrete class. Gets the nodes that represent the child objects.
		/// </summary>
		protected abstract IEnumerable<gtlxb> rqrgv(wqafs directory, zxeln mode);

		/// <summary>
		/// Performs a processing action that must be implemented in every concrete class. 
		/// Determines whether the filesystem item specified by the inode with given additional attributes still exists.
		/// </summary>
		protected abstract bool rhheu(macns key, zxeln mode);

		/// <summary>
		/// Performs a processing action that must be implemented in every concrete class. Gets the length information in bytes of the specified node.
		/// </summary>
		protected abstract long arvpo(gtlxb node);

		/// <summary>
		/// Performs a processing action that must be implemented in every concrete class. Creates a reader that can be used to read the file object represented
		/// by the given node.
		/// </summary>
		protected abstract crhyx yzlla(gtlxb node, itrlf context);

		protected kkazu()
		  : this(qpuig.xnzuw)
		{
		}
		
		/// <summary>
		/// Chains to the injection constructor with a null model, so a default lazy model is always
		/// built from hxupd.
		/// </summary>
		protected kkazu(qpuig initialSettings)
		  : this((Lazy<pzunc>)null)
		{
			// Falls back to the default settings and, when those are null too, to the model's own
			// settings, which forces the lazy model to be created here; the chosen settings are
			// then passed through cyvtn before being stored.
			settings = (initialSettings ?? qpuig.xnzuw ?? lazyModel.Value.srtmi).cyvtn();

			if (settings.swvqu)
				whgbj.ldwey(lazyModel);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="kkazu"/> class and allows injecting dependencies through constructor.
		/// </summary>
		/// <param name="model">A lazily created model, or null to create the default one.</param>
		internal kkazu(Lazy<pzunc> model)
		{
			lqvle.jqshv();

			try
			{
				// Any bkpwr failure during this setup is rethrown as fzvds carrying only its
				// message, so construction stops before the root and model factories are assigned.
				cqkzf.cureb(eyqkp.xhffq());
			}
			catch (bkpwr error)
			{
				throw new fzvds(error.Message);
			}

			rootFactory = dnyky;
			// The root and model factories are wrapped by wofzg.iobnu before use; every later call
			// goes through the wrapped delegate.
			rootFactory = wofzg.iobnu(rootFactory);
			currentDirectory = null;
			Func<pzunc> modelFactory = hxupd;
			modelFactory = wofzg.iobnu(modelFactory);
			// An injected model wins; otherwise the model is built once on first access, and
			// ExecutionAndPublication ensures concurrent first readers all see the same instance.
			lazyModel = model ?? CreateLazy(modelFactory);
			settings = (qpuig.xnzuw ?? model?.Value.srtmi)?.cyvtn();
			tracker = new pmnum(new xznpj());
		}

		protected override void wrcjh(bool disposing)
		{
			// Only the tracker is released here; the lazy model is left for the base to handle.
			if (disposing)
				tracker.Dispose();
			base.wrcjh(disposing);
		}

		// - internal propagation properties

		internal Func<wqafs> nzefm { get { return rootFactory; } }

		internal lmlcq.wqtia kfqln { get; set; }

		internal bool pbsjo => xtfek.IsValueCreated;

		internal pzunc tjyli()
		{
			return xtfek.Value;
		}
		internal Action<xtecu> mavef { get { return SetCurrentDirectory; } }

		internal Lazy<pzunc> xtfek => lazyModel;

		internal pmnum ffaqd => tracker;

		internal override IEnumerable<qwewm> rfhln()
		{
			yield return tjyli();
		}

		public override sealed ygvpl qqfqq(macns key)
		{
			pzunc model = tjyli().dlort(key);
			// The sub-model is resolved now, at call time; the returned instance only wraps it in
			// an already-known Lazy.
			return new rkomo(new Lazy<pzunc>(() => model));
		}

		internal virtual string ababc()
		{
			// A non-empty name from the settings takes priority over the generated one.
			return !string.IsNullOrEmpty(settings.dlagg) ? settings.dlagg : nameProvider.fzvbw(this);
		}

		private static readonly lcmku nameProvider = new jdvns();

		private void SetCurrentDirectory(xtecu directory)
		{
			// A null directory is rejected so dmzas never falls back to the root because of a bad
			// assignment.
			if (directory == null)
				throw new ArgumentException(k.z(5815));

			currentDirectory = (jwudm)directory;
		}

		internal ntajn lgkvm(params Func<ntajn, ntajn>[] decorators)
		{
			// kfqln is reassigned on every build, so the operations table always matches the
			// latest dztss call.
			kfqln = dztss();

			enddm options = new enddm()
			{
				jlqyk = true,
				xlcio = hzzfl.onczm,
				zdcnh = cicsb.ziuto,
				oizzv = cicsb.swvqu,
				btzrz = cicsb.lxpeq
			};

			ntajn root = new lmlcq(ababc(), options, kfqln);
			// Decorators apply left to right: with [a, b] the result is b(a(root)).
			ntajn decorated = decorators.Aggregate(root, (current, decorate) => decorate(current));
			ntajn result = inusc.yeaik(cicsb, decorated);

			// Initialization is run on the decorated result when it implements hchbx, otherwise on
			// the undecorated root, so exactly one rryza call happens per build.
			hchbx initializable = result as hchbx ?? (hchbx)root;
			initializable.rryza();

			return result;
		}

		internal virtual lmlcq.wqtia dztss()
		{
			// The runner is stored on the base before the table is built because mlhgv below reads
			// it back.
			base.obknf = CreateRunner();

			return new lmlcq.wqtia
			{
				qtbjq = qymjo.fuvbl<jpzxs>(item => oinfn(jrrff.rnxzs<gtlxb>(item)), k.z(5478), item => GetAccessor(item).uvutq<jpzxs>(item, k.z(5810)), tracker),
				hgdpi = qymjo.fuvbl<mcied>(item => ostro(jrrff.rnxzs<gtlxb>(item)), k.z(5496), item => GetAccessor(item).uvutq<mcied>(item, k.z(5783)), tracker),
				wwxgm = (name, parent) => yorku.kqiyz(epahk(name, jrrff.rnxzs<wqafs>(parent))),
				zcjyj = qymjo.xnlcj<jwudm, zxeln, IEnumerable<xtecu>>((directory, mode) =>
				{
					IEnumerable<xtecu> children = rqrgv(jrrff.rnxzs<wqafs>(directory), mode).Select(node => node.bqxii());
					// The lxpeq setting keeps the child listing lazy; otherwise it is materialized
					// once so the implementer's enumerator finishes inside the tracked call.
					return cicsb.lxpeq ? children : children.ToArray();
				}, k.z(5448), tracker),
				iocrh = qymjo.xecmx<bool>(item => item.tlwpb || (!item.kccut && rhheu(item.tsopm.mfihd(), item.jeanm)), k.z(5461), tracker),
				bmwxj = qymjo.xecmx<long>(item => item.cytuh && !blkvv.vitns ? 0 : arvpo(jrrff.rnxzs<gtlxb>(item)), k.z(5806), tracker),
				savor = qymjo.qkhup<itrlf, crhyx>((item, context) =>
				{
					gtlxb node = jrrff.rnxzs<gtlxb>(item);
					// A cytuh item gets the empty reader from hziwd unless abeui allows real
					// content.
					crhyx reader = !item.cytuh || blkvv.abeui ? yzlla(node, context) : crhyx.hziwd();
					// A reader without an rsfkx link is given the node it was created for.
					if (reader.rsfkx == null)
						reader.rsfkx = node.bqxii();
					return reader;
				}, k.z(5796), tracker),
				dmzas = () => currentDirectory ?? rootFactory.Invoke().rahkw(),
				brxff = (name, parent, composer) => pvehe(name, jrrff.rnxzs<wqafs>(parent)).rahkw(),
				xxctj = (name, parent, composer) => sfeuw(name, jrrff.rnxzs<wqafs>(parent)).zquiw(),
				rlrzx = (name, parent, composer) => gcpax.ugfzg(((xtecu)parent).mltkx, (zxeln)8, name, parent, new jpzxs(FileAttributes.Normal), null, composer, null) as jzawt,
				mlhgv = base.obknf
			};
		}
		private static Lazy<pzunc> CreateLazy(Func<pzunc> factory)
		{
			return new Lazy<pzunc>(factory, LazyThreadSafetyMode.ExecutionAndPublication);
		}

		private static vwbjm GetAccessor(xtecu item)
		{
			return ((jtqgw)item).jguae;
		}

		private Action CreateRunner()
		{
			npqak once = new npqak();
			string runnerName = base.GetType().Name + k.z(5817) + Guid.NewGuid().ToString();
			Func<hduvy, hduvy> step = state => tbzmn();
			Func<hduvy, hduvy> worker = null;

			return () =>
			{
				// The worker is built only on the first call; later calls reuse it, so the random
				// name is fixed per runner.
				if (once.uryzj())
					worker = gjnyd.jzprb(step, runnerName);
				worker.Invoke(hduvy.zjpzy);
			};
		}

		internal virtual wqafs dnyky()
		{
			return pvehe(k.z(5222), null);
		}

		internal virtual crhyx nmtcp(Stream stream)
		{
			return crhyx.tusly(stream);
		}

		internal virtual pzunc hxupd()
		{
			return pzunc.salow(this, settings);
		}

		protected virtual wqafs pvehe(string name, wqafs parent)
		{
			return new wqafs(name, parent, null, null);
		}

		protected crhyx oyvpm(Stream stream)
		{
			return nmtcp(stream);
		}

		protected virtual vvjnr sfeuw(string name, wqafs parent)
		{
			return new vvjnr(name, parent, null, null);
		}

		protected virtual jpzxs oinfn(gtlxb node)
		{
			return node.ctbwf;
		}
	}

	public abstract class ahdhg : kkazu
	{
		// - names of the TBs that are involved in the method

		private const string DeleteOperation = "Delete";
		private const string CreateDirectoryOperation = "CreateDirectory";
		private const string CreateFileOperation = "Createfile";
		private const string RenameOperation = "Rename";
		private const string MoveOperation = "Move";
		private const string SaveContentOperation = "SaveContent";
		private const string SetAttributesOperation = "SetAttributes";
		private const string SetDateTimeInfoOperation = "SetDateTimeInfo";

		private static Func<jwudm, xtecu, xtecu> unsupportedOperation = (parent, item) => throw new NotSupportedException();

		protected ahdhg(qpuig settings)
		  : base(settings)
		{
		}

		protected ahdhg()
		  : base()
		{

		}

		internal ahdhg(Lazy<pzunc> model) : base(model)
		{

		}

		protected abstract wqafs nxcyd(wqafs parent, wqafs directory);

		/// <summary>
		/// Executes a file creation task that must be implemented in every concrete class.
		/// </summary>
		protected abstract vvjnr ctvsh(wqafs parent, vvjnr file);

		/// <summary>
		/// Performs a processing action that must be implemented in every concrete class.
		/// Deletes the underlying node.
		/// </summary>
		protected abstract gtlxb dmsrc(gtlxb node);

		/// <summary>
		/// Performs a processing action that must be implemented in every concrete class.
		/// Renames the underlying node.
		/// </summary>
		protected abstract gtlxb jwyyj(gtlxb node, string newName);

		/// <summary>
		/// Performs a processing action that must be implemented in every concrete class.
		/// Writes all contents of the underlying node.
		/// </summary>
		protected abstract gtlxb fvzuf(gtlxb node, crhyx content);

		protected abstract gtlxb yborg(gtlxb node, mcied info);

		/// <summary>
		/// Returns the node unchanged by default, so attribute changes are ignored unless
		/// overridden.
		/// </summary>
		protected virtual gtlxb lbsyn(gtlxb node, jpzxs attributes)
		{
			return node;
		}

		protected virtual gtlxb nxrxf(gtlxb node, wqafs target)
		{
			// The move is delegated to the target's ecrjh handler before the source node's ootqe
			// runs, so the source stays intact if the move throws.
			xtecu moved = ((ecrjh)target.cqool.frqbr).tzwuu(node.bqxii(), target.bqxii());
			node.ootqe();

			return jrrff.rnxzs<gtlxb>(moved);
		}

		internal override crhyx nmtcp(Stream stream)
		{
			return crhyx.ofkks(stream);
		}

		internal override pzunc hxupd()
		{
			return pzunc.vxcgv(this, cicsb);
		}

		internal override lmlcq.wqtia dztss()
		{
			var operations = base.dztss();

			// Each mutating operation returns the implementer's result converted by yorku, falling
			// back to the input item when that conversion yields null.
			operations.yyfky = qymjo.xnlcj<jwudm, xtecu, xtecu>((parent, item) => yorku.bhgac(nxcyd(jrrff.rnxzs<wqafs>(parent), jrrff.rnxzs<wqafs>(item))) ?? item, k.z(5882), ffaqd);
			operations.tbhje = qymjo.xnlcj<jwudm, xtecu, xtecu>((parent, item) => yorku.pnjyy(ctvsh(jrrff.rnxzs<wqafs>(parent), jrrff.rnxzs<vvjnr>(item))) ?? item, k.z(5834), ffaqd);
			// Every call through jaknr throws NotSupportedException.
			operations.jaknr = unsupportedOperation;
			operations.doiho = qymjo.xecmx<xtecu>(item => yorku.kqiyz(dmsrc(jrrff.rnxzs<gtlxb>(item))) ?? item, k.z(5855), ffaqd);
			operations.fdhqr = qymjo.qkhup<string, xtecu>((item, newName) => jwyyj(jrrff.rnxzs<gtlxb>(item), newName).bqxii(), k.z(5848), ffaqd);
			// For cytuh items the save is skipped and the item is returned unchanged unless abeui
			// is set.
			operations.osalm = qymjo.qkhup<crhyx, xtecu>((item, content) => (!item.cytuh || blkvv.abeui) ? (yorku.kqiyz(fvzuf(jrrff.rnxzs<gtlxb>(item), content)) ?? item) : item, k.z(5841), ffaqd);
			operations.ezlkg = qymjo.qkhup<jpzxs, xtecu>((item, attributes) => yorku.kqiyz(lbsyn(jrrff.rnxzs<gtlxb>(item), attributes)) ?? item, k.z(5669), ffaqd);
			operations.rvyld = qymjo.qkhup<mcied, xtecu>((item, info) => yorku.kqiyz(yborg(jrrff.rnxzs<gtlxb>(item), info)) ?? item, k.z(5687), ffaqd);
			// No fallback here: a null converted result is passed on as is.
			operations.uhsag = qymjo.qkhup<xtecu, xtecu>((item, target) => yorku.kqiyz(nxrxf(jrrff.rnxzs<gtlxb>(item), jrrff.rnxzs<wqafs>(target))), k.z(5639), ffaqd);

			return operations;
		}
	}
}
