/*
 * Wraps an inner provider of node (xtecu) and path (figwy) operations so that each operation is
 * written to a log before and after it runs. Each public override packs its real arguments into a
 * small nested call object, builds a kyhld descriptor from an operation name and parameter names,
 * and passes the descriptor, the call object's Invoke delegate and an array of loggable argument
 * values to Run. RunLogged formats the call text once and writes a start line. It then runs the
 * delegate, which forwards to the same-named method on the inherited xzuyl member, and finally
 * writes either the result or the exception. Sequence results go through zbwcj.likhi before being
 * logged, and what it returns is what the caller receives.
 */
namespace grcdc
{
	/// <summary>
	/// The forwarding calls all go through the inherited xzuyl member. Each one casts it to
	/// whichever of ecrjh, rsesy, xiirb or vwbjm declares the operation, so xzuyl must implement
	/// each interface whose operations are used.
	/// </summary>
	internal class adgbq : grcdc.oifed
	{
		/// <summary>
		/// Receives every start, result and error line. It is also handed to zbwcj.likhi for
		/// sequence results and passed on to each new wrapper made by xlgyz.
		/// </summary>
		private readonly grcdc.fwzzs log;
		/// <summary>
		/// Area string passed with every log line. It is built once in the constructor from hyiqd,
		/// so assigning the public hyiqd field later does not change the area used by log lines.
		/// </summary>
		private readonly string logArea;
		/// <summary>
		/// Copied from the inner provider's bilqk at construction. Within this class it is read
		/// only while building logArea.
		/// </summary>
		public string hyiqd;
		/// <summary>
		/// Text form of the inner provider, taken once at construction. It opens every formatted
		/// call text, so each log line names that provider as it looked when the wrapper was made.
		/// </summary>
		private readonly string innerName;
		private const string NullText = "<NULL>";
		private const string Separator = " - ";
		private const string AreaFormat = "---Vfs;{0};---";
		private const string DecoratorName = "VfsProviderLogDecorator";

		/// <summary>
		/// The log writer is checked first, so a null writer fails with ArgumentNullException
		/// before inner is cast or read.
		/// </summary>
		public adgbq(grcdc.ntajn inner, grcdc.fwzzs logWriter) : base(inner)
		{
			if (logWriter == null)
			{
				throw new System.ArgumentNullException(k.z(2165));
			}
			// The cast requires inner to implement ecrjh; any other non-null object makes
			// construction fail with InvalidCastException.
			hyiqd = ((grcdc.ecrjh)inner).bilqk;
			innerName = ((object)inner).ToString();
			logArea = xtexa.pygjj(k.z(2518), hyiqd);
			log = logWriter;
		}

		/// <summary>
		/// Pattern shared by every operation below. The call object keeps the real arguments for
		/// the forwarded call, while the object array holds their logged forms. Here both nodes are
		/// logged as paths: ToPath and jrrff.bawdz give the same result.
		/// </summary>
		public override grcdc.xtecu xyofy(grcdc.xtecu node, grcdc.xtecu target)
		{
			grcdc.adgbq.CreateByNodeCall call = new grcdc.adgbq.CreateByNodeCall();
			call.owner = this;
			call.node = node;
			call.target = target;
			// FormatCall pairs the descriptor's parameter entries with the argument array by
			// index, so the order of names must match the order of logged values.
			grcdc.kyhld descriptor = Describe(k.z(2343), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3699),
				(grcdc.tjpjp)k.z(3967)
			});
			// The argument expressions, including the bawdz conversions, are evaluated before Run
			// is entered. An exception thrown while converting a node therefore escapes with no
			// start line and no error line.
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				ToPath(call.node),
				jrrff.bawdz(call.target)
			});
		}

		/// <summary>
		/// Path variant: the path is logged as given, and only the target node is converted through
		/// bawdz.
		/// </summary>
		public override grcdc.xtecu mretg(grcdc.figwy path, grcdc.xtecu target)
		{
			grcdc.adgbq.CreateByPathCall call = new grcdc.adgbq.CreateByPathCall();
			call.owner = this;
			call.path = path;
			call.target = target;
			grcdc.kyhld descriptor = Describe(k.z(2343), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3761),
				(grcdc.tjpjp)k.z(3967)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				call.path,
				jrrff.bawdz(call.target)
			});
		}

		/// <summary>
		/// Both source and target are nodes, so both are logged through bawdz; the call object
		/// still forwards the original node objects.
		/// </summary>
		public override grcdc.xtecu tzwuu(grcdc.xtecu source, grcdc.xtecu target)
		{
			grcdc.adgbq.CopyNodeToNodeCall call = new grcdc.adgbq.CopyNodeToNodeCall();
			call.owner = this;
			call.source = source;
			call.target = target;
			grcdc.kyhld descriptor = Describe(k.z(2336), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(2363),
				(grcdc.tjpjp)k.z(2105)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.source),
				jrrff.bawdz(call.target)
			});
		}

		/// <summary>
		/// Mixed variant: the source node is converted for the log and the target path is logged
		/// unchanged.
		/// </summary>
		public override grcdc.xtecu xgryr(grcdc.xtecu source, grcdc.figwy target)
		{
			grcdc.adgbq.CopyNodeToPathCall call = new grcdc.adgbq.CopyNodeToPathCall();
			call.owner = this;
			call.source = source;
			call.target = target;
			grcdc.kyhld descriptor = Describe(k.z(2336), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(2363),
				(grcdc.tjpjp)k.z(4011)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.source),
				call.target
			});
		}

		public override grcdc.xtecu dxnzj(grcdc.figwy source, grcdc.xtecu target)
		{
			grcdc.adgbq.CopyPathToNodeCall call = new grcdc.adgbq.CopyPathToNodeCall();
			call.owner = this;
			call.source = source;
			call.target = target;
			grcdc.kyhld descriptor = Describe(k.z(2336), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(2363),
				(grcdc.tjpjp)k.z(2105)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				call.source,
				jrrff.bawdz(call.target)
			});
		}

		/// <summary>
		/// Lookups like this one forward through rsesy rather than ecrjh, as GetNodeCall shows.
		/// </summary>
		public override grcdc.xtecu xtlog(grcdc.figwy path)
		{
			grcdc.adgbq.GetNodeCall call = new grcdc.adgbq.GetNodeCall();
			call.owner = this;
			call.path = path;
			grcdc.kyhld descriptor = Describe(k.z(2352), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3825)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				call.path
			});
		}

		/// <summary>
		/// Run is instantiated with TNode directly. Because TNode is an xtecu, LogResult never
		/// treats the result as a sequence, and the (T) cast in RunLogged returns the same object.
		/// </summary>
		public override TNode nkwnd<TNode>(grcdc.figwy path)
		{
			grcdc.adgbq.GetTypedNodeCall<TNode> call = new grcdc.adgbq.GetTypedNodeCall<TNode>();
			call.owner = this;
			call.path = path;
			grcdc.kyhld descriptor = Describe(k.z(2352), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3825)
			});
			return Run<TNode>(descriptor, new System.Func<TNode>(call.Invoke), new object[]
			{
				call.path
			});
		}

		/// <summary>
		/// Node-based delete. The node is logged as its bawdz path, and whatever xzuyl returns is
		/// logged and returned.
		/// </summary>
		public override grcdc.xtecu exwmd(grcdc.xtecu node)
		{
			grcdc.adgbq.DeleteNodeCall call = new grcdc.adgbq.DeleteNodeCall();
			call.owner = this;
			call.node = node;
			grcdc.kyhld descriptor = Describe(k.z(5855), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3680)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node)
			});
		}

		public override grcdc.xtecu wzovf(grcdc.figwy path)
		{
			grcdc.adgbq.DeletePathCall call = new grcdc.adgbq.DeletePathCall();
			call.owner = this;
			call.path = path;
			grcdc.kyhld descriptor = Describe(k.z(5855), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(7628)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				call.path
			});
		}

		/// <summary>
		/// The bool result is boxed on its way through LogResult and unboxed by the cast in
		/// RunLogged. It is logged with its ToString text.
		/// </summary>
		public override bool ztxuw(grcdc.xtecu node)
		{
			grcdc.adgbq.ExistsNodeCall call = new grcdc.adgbq.ExistsNodeCall();
			call.owner = this;
			call.node = node;
			grcdc.kyhld descriptor = Describe(k.z(5461), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(6602)
			});
			return Run<bool>(descriptor, new System.Func<bool>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node)
			});
		}

		public override bool fqrhg(grcdc.figwy path)
		{
			grcdc.adgbq.ExistsPathCall call = new grcdc.adgbq.ExistsPathCall();
			call.owner = this;
			call.path = path;
			grcdc.kyhld descriptor = Describe(k.z(5461), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3825)
			});
			return Run<bool>(descriptor, new System.Func<bool>(call.Invoke), new object[]
			{
				call.path
			});
		}

		/// <summary>
		/// Run is instantiated with IEnumerable&lt;object&gt; so one closed generic path handles
		/// sequences of any TNode. The call object widens the sequence with Cast&lt;object&gt;, and
		/// the outer Cast&lt;TNode&gt; narrows it back. The caller gets the sequence zbwcj.likhi
		/// returned in LogResult, and each element is cast only as the caller enumerates it.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<TNode> ypgba<TNode>(grcdc.xtecu node, grcdc.zxeln filter = (grcdc.zxeln)(-1))
		{
			grcdc.adgbq.ChildrenOfNodeCall<TNode> call = new grcdc.adgbq.ChildrenOfNodeCall<TNode>();
			call.owner = this;
			call.node = node;
			call.filter = filter;
			grcdc.kyhld descriptor = Describe(k.z(5448), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3699),
				(grcdc.tjpjp)k.z(3554)
			});
			return System.Linq.Enumerable.Cast<TNode>(Run<System.Collections.Generic.IEnumerable<object>>(descriptor, new System.Func<System.Collections.Generic.IEnumerable<object>>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node),
				call.filter
			}));
		}

		/// <summary>
		/// Same sequence handling as ypgba; only the first argument differs, being a path logged as
		/// given.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<TNode> dmwlp<TNode>(grcdc.figwy path, grcdc.zxeln filter = (grcdc.zxeln)(-1))
		{
			grcdc.adgbq.ChildrenOfPathCall<TNode> call = new grcdc.adgbq.ChildrenOfPathCall<TNode>();
			call.owner = this;
			call.path = path;
			call.filter = filter;
			grcdc.kyhld descriptor = Describe(k.z(5448), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(2312),
				(grcdc.tjpjp)k.z(3554)
			});
			return System.Linq.Enumerable.Cast<TNode>(Run<System.Collections.Generic.IEnumerable<object>>(descriptor, new System.Func<System.Collections.Generic.IEnumerable<object>>(call.Invoke), new object[]
			{
				call.path,
				call.filter
			}));
		}

		/// <summary>
		/// Node-based attribute read. The node is converted for the log, and the jpzxs result is
		/// written with FormatValue.
		/// </summary>
		public override grcdc.jpzxs eiquc(grcdc.xtecu node)
		{
			grcdc.adgbq.AttributesOfNodeCall call = new grcdc.adgbq.AttributesOfNodeCall();
			call.owner = this;
			call.node = node;
			grcdc.kyhld descriptor = Describe(k.z(2329), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(6602)
			});
			return Run<grcdc.jpzxs>(descriptor, new System.Func<grcdc.jpzxs>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node)
			});
		}

		public override grcdc.jpzxs faqsu(grcdc.figwy path)
		{
			grcdc.adgbq.AttributesOfPathCall call = new grcdc.adgbq.AttributesOfPathCall();
			call.owner = this;
			call.path = path;
			grcdc.kyhld descriptor = Describe(k.z(2329), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3825)
			});
			return Run<grcdc.jpzxs>(descriptor, new System.Func<grcdc.jpzxs>(call.Invoke), new object[]
			{
				call.path
			});
		}

		public override grcdc.mcied vyxpf(grcdc.xtecu node)
		{
			grcdc.adgbq.TimesOfNodeCall call = new grcdc.adgbq.TimesOfNodeCall();
			call.owner = this;
			call.node = node;
			grcdc.kyhld descriptor = Describe(k.z(2407), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(6602)
			});
			return Run<grcdc.mcied>(descriptor, new System.Func<grcdc.mcied>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node)
			});
		}

		public override grcdc.mcied sfwrz(grcdc.figwy path)
		{
			grcdc.adgbq.TimesOfPathCall call = new grcdc.adgbq.TimesOfPathCall();
			call.owner = this;
			call.path = path;
			grcdc.kyhld descriptor = Describe(k.z(2407), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3825)
			});
			return Run<grcdc.mcied>(descriptor, new System.Func<grcdc.mcied>(call.Invoke), new object[]
			{
				call.path
			});
		}

		/// <summary>
		/// The long result is boxed for LogResult and unboxed on return. Example: a length of 1024
		/// is logged as the text 1024.
		/// </summary>
		public override long hzstr(grcdc.xtecu node)
		{
			grcdc.adgbq.LengthOfNodeCall call = new grcdc.adgbq.LengthOfNodeCall();
			call.owner = this;
			call.node = node;
			grcdc.kyhld descriptor = Describe(k.z(2423), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(6602)
			});
			return Run<long>(descriptor, new System.Func<long>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node)
			});
		}

		public override long csmgu(grcdc.figwy path)
		{
			grcdc.adgbq.LengthOfPathCall call = new grcdc.adgbq.LengthOfPathCall();
			call.owner = this;
			call.path = path;
			grcdc.kyhld descriptor = Describe(k.z(2423), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3825)
			});
			return Run<long>(descriptor, new System.Func<long>(call.Invoke), new object[]
			{
				call.path
			});
		}

		/// <summary>
		/// The paths sequence itself goes into the argument array, so how it appears in the start
		/// line depends on ktxjz.gxevb. The returned nodes take the same IEnumerable&lt;object&gt;
		/// route as the child listings.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<grcdc.xtecu> eskhy(System.Collections.Generic.IEnumerable<grcdc.figwy> paths)
		{
			grcdc.adgbq.NodesCall call = new grcdc.adgbq.NodesCall();
			call.owner = this;
			call.paths = paths;
			grcdc.kyhld descriptor = Describe(k.z(2377), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(5949)
			});
			return System.Linq.Enumerable.Cast<grcdc.xtecu>(Run<System.Collections.Generic.IEnumerable<object>>(descriptor, new System.Func<System.Collections.Generic.IEnumerable<object>>(call.Invoke), new object[]
			{
				call.paths
			}));
		}

		public override System.Collections.Generic.IEnumerable<TNode> vkcfw<TNode>(System.Collections.Generic.IEnumerable<grcdc.figwy> paths)
		{
			grcdc.adgbq.TypedNodesCall<TNode> call = new grcdc.adgbq.TypedNodesCall<TNode>();
			call.owner = this;
			call.paths = paths;
			grcdc.kyhld descriptor = Describe(k.z(2377), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(5949)
			});
			return System.Linq.Enumerable.Cast<TNode>(Run<System.Collections.Generic.IEnumerable<object>>(descriptor, new System.Func<System.Collections.Generic.IEnumerable<object>>(call.Invoke), new object[]
			{
				call.paths
			}));
		}

		/// <summary>
		/// Only an item that is an xtecu is logged as its bawdz path; any other item reaches bawdz
		/// as null. The forwarded call still receives the raw item and name.
		/// </summary>
		public override T uvutq<T>(object item, string name)
		{
			grcdc.adgbq.GetPropertyCall<T> call = new grcdc.adgbq.GetPropertyCall<T>();
			call.owner = this;
			call.item = item;
			call.name = name;
			grcdc.kyhld descriptor = Describe(k.z(2368), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3083),
				(grcdc.tjpjp)k.z(2295)
			});
			return Run<T>(descriptor, new System.Func<T>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.item as grcdc.xtecu),
				call.name
			});
		}

		/// <summary>
		/// Node variant of the content read; the options value is placed in the argument array
		/// after the converted node.
		/// </summary>
		public override grcdc.crhyx rgdwe(grcdc.xtecu node, grcdc.itrlf options)
		{
			grcdc.adgbq.ContentOfNodeCall call = new grcdc.adgbq.ContentOfNodeCall();
			call.owner = this;
			call.node = node;
			call.options = options;
			grcdc.kyhld descriptor = Describe(k.z(5796), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3656)
			});
			return Run<grcdc.crhyx>(descriptor, new System.Func<grcdc.crhyx>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node),
				call.options
			});
		}

		public override grcdc.crhyx rgmbr(grcdc.figwy path, grcdc.itrlf options)
		{
			grcdc.adgbq.ContentOfPathCall call = new grcdc.adgbq.ContentOfPathCall();
			call.owner = this;
			call.path = path;
			call.options = options;
			grcdc.kyhld descriptor = Describe(k.z(5796), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3825),
				(grcdc.tjpjp)k.z(3656)
			});
			return Run<grcdc.crhyx>(descriptor, new System.Func<grcdc.crhyx>(call.Invoke), new object[]
			{
				call.path,
				call.options
			});
		}

		/// <summary>
		/// This operation takes no arguments, so no call object is needed. GetFromInner serves as
		/// the delegate, and both the descriptor parameters and the argument array are empty, which
		/// leaves only the header line in the call text.
		/// </summary>
		public override grcdc.jwudm tbkfn()
		{
			grcdc.kyhld descriptor = Describe(k.z(2735), System.Array.Empty<grcdc.tjpjp>());
			return Run<grcdc.jwudm>(descriptor, new System.Func<grcdc.jwudm>(GetFromInner), System.Array.Empty<object>());
		}

		/// <summary>
		/// Forwarded through xiirb. The parent is logged as a bawdz path, while name and mode are
		/// logged as given.
		/// </summary>
		public override grcdc.jwudm jdqhb(string name, grcdc.jwudm parent, grcdc.egrue mode)
		{
			grcdc.adgbq.NamedItemCall call = new grcdc.adgbq.NamedItemCall();
			call.owner = this;
			call.name = name;
			call.parent = parent;
			call.mode = mode;
			grcdc.kyhld descriptor = Describe(k.z(2750), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(2697),
				(grcdc.tjpjp)k.z(3699),
				(grcdc.tjpjp)k.z(2692)
			});
			return Run<grcdc.jwudm>(descriptor, new System.Func<grcdc.jwudm>(call.Invoke), new object[]
			{
				call.name,
				jrrff.bawdz(call.parent),
				call.mode
			});
		}

		/// <summary>
		/// Same shape as jdqhb, but the forwarded call returns a rojik, which LogResult writes with
		/// FormatValue unless it is an IEnumerable.
		/// </summary>
		public override grcdc.rojik zapnc(string name, grcdc.jwudm parent, grcdc.egrue mode)
		{
			grcdc.adgbq.NamedStreamCall call = new grcdc.adgbq.NamedStreamCall();
			call.owner = this;
			call.name = name;
			call.parent = parent;
			call.mode = mode;
			grcdc.kyhld descriptor = Describe(k.z(2705), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(2697),
				(grcdc.tjpjp)k.z(3699),
				(grcdc.tjpjp)k.z(2692)
			});
			return Run<grcdc.rojik>(descriptor, new System.Func<grcdc.rojik>(call.Invoke), new object[]
			{
				call.name,
				jrrff.bawdz(call.parent),
				call.mode
			});
		}

		public override grcdc.jzawt uited(string name, grcdc.jwudm parent, grcdc.egrue mode)
		{
			grcdc.adgbq.NamedHandleCall call = new grcdc.adgbq.NamedHandleCall();
			call.owner = this;
			call.name = name;
			call.parent = parent;
			call.mode = mode;
			grcdc.kyhld descriptor = Describe(k.z(2697), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3699),
				(grcdc.tjpjp)k.z(2692)
			});
			return Run<grcdc.jzawt>(descriptor, new System.Func<grcdc.jzawt>(call.Invoke), new object[]
			{
				call.name,
				jrrff.bawdz(call.parent),
				call.mode
			});
		}

		/// <summary>
		/// Move operations share one descriptor name. The four overloads differ only in which ends
		/// are nodes (converted through bawdz) and which are paths (logged unchanged).
		/// </summary>
		public override grcdc.xtecu tiwcg(grcdc.xtecu source, grcdc.xtecu target)
		{
			grcdc.adgbq.MoveNodeToNodeCall call = new grcdc.adgbq.MoveNodeToNodeCall();
			call.owner = this;
			call.source = source;
			call.target = target;
			grcdc.kyhld descriptor = Describe(k.z(5639), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3784),
				(grcdc.tjpjp)k.z(4000)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.source),
				jrrff.bawdz(call.target)
			});
		}

		public override grcdc.xtecu igmnr(grcdc.xtecu source, grcdc.figwy target)
		{
			grcdc.adgbq.MoveNodeToPathCall call = new grcdc.adgbq.MoveNodeToPathCall();
			call.owner = this;
			call.source = source;
			call.target = target;
			grcdc.kyhld descriptor = Describe(k.z(5639), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3784),
				(grcdc.tjpjp)k.z(4000)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.source),
				call.target
			});
		}

		public override grcdc.xtecu fgzis(grcdc.figwy source, grcdc.xtecu target)
		{
			grcdc.adgbq.MovePathToNodeCall call = new grcdc.adgbq.MovePathToNodeCall();
			call.owner = this;
			call.source = source;
			call.target = target;
			grcdc.kyhld descriptor = Describe(k.z(5639), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3784),
				(grcdc.tjpjp)k.z(4000)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				call.source,
				jrrff.bawdz(call.target)
			});
		}

		public override grcdc.xtecu cwqzg(grcdc.figwy source, grcdc.figwy target)
		{
			grcdc.adgbq.MovePathToPathCall call = new grcdc.adgbq.MovePathToPathCall();
			call.owner = this;
			call.source = source;
			call.target = target;
			grcdc.kyhld descriptor = Describe(k.z(5639), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3784),
				(grcdc.tjpjp)k.z(2785)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				call.source,
				call.target
			});
		}

		/// <summary>
		/// The returned figwy is kept out of sequence handling in LogResult and is logged with its
		/// ToString text.
		/// </summary>
		public override grcdc.figwy ewynh(grcdc.xtecu node)
		{
			grcdc.adgbq.PathOfNodeCall call = new grcdc.adgbq.PathOfNodeCall();
			call.owner = this;
			call.node = node;
			grcdc.kyhld descriptor = Describe(k.z(2802), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(6602)
			});
			return Run<grcdc.figwy>(descriptor, new System.Func<grcdc.figwy>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node)
			});
		}

		/// <summary>
		/// The node is logged as its bawdz path, and newName is logged as given.
		/// </summary>
		public override grcdc.xtecu dcddu(grcdc.xtecu node, string newName)
		{
			grcdc.adgbq.RenameNodeCall call = new grcdc.adgbq.RenameNodeCall();
			call.owner = this;
			call.node = node;
			call.newName = newName;
			grcdc.kyhld descriptor = Describe(k.z(5848), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(6602),
				(grcdc.tjpjp)k.z(3870)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node),
				call.newName
			});
		}

		public override grcdc.xtecu wiaol(grcdc.figwy path, string newName)
		{
			grcdc.adgbq.RenamePathCall call = new grcdc.adgbq.RenamePathCall();
			call.owner = this;
			call.path = path;
			call.newName = newName;
			grcdc.kyhld descriptor = Describe(k.z(5848), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(2759),
				(grcdc.tjpjp)k.z(3870)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				call.path,
				call.newName
			});
		}

		/// <summary>
		/// Logs the wepyy member of attributes rather than the attributes object itself, unlike
		/// rnkim, which logs attributes whole. The forwarded call receives the full attributes
		/// value.
		/// </summary>
		public override grcdc.xtecu bcrdh(grcdc.xtecu node, grcdc.jpzxs attributes)
		{
			grcdc.adgbq.SetAttributesNodeCall call = new grcdc.adgbq.SetAttributesNodeCall();
			call.owner = this;
			call.node = node;
			call.attributes = attributes;
			grcdc.kyhld descriptor = Describe(k.z(6602), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(2778)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node),
				call.attributes.wepyy
			});
		}

		public override grcdc.xtecu rnkim(grcdc.figwy path, grcdc.jpzxs attributes)
		{
			grcdc.adgbq.SetAttributesPathCall call = new grcdc.adgbq.SetAttributesPathCall();
			call.owner = this;
			call.path = path;
			call.attributes = attributes;
			grcdc.kyhld descriptor = Describe(k.z(2603), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3825),
				(grcdc.tjpjp)k.z(2617)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				call.path,
				call.attributes
			});
		}

		/// <summary>
		/// The times value is logged as given, after the node's bawdz path.
		/// </summary>
		public override grcdc.xtecu vgxjq(grcdc.xtecu node, grcdc.mcied times)
		{
			grcdc.adgbq.SetTimesNodeCall call = new grcdc.adgbq.SetTimesNodeCall();
			call.owner = this;
			call.node = node;
			call.times = times;
			grcdc.kyhld descriptor = Describe(k.z(2574), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(6602),
				(grcdc.tjpjp)k.z(3862)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node),
				call.times
			});
		}

		public override grcdc.xtecu tcmkf(grcdc.figwy path, grcdc.mcied times)
		{
			grcdc.adgbq.SetTimesPathCall call = new grcdc.adgbq.SetTimesPathCall();
			call.owner = this;
			call.path = path;
			call.times = times;
			grcdc.kyhld descriptor = Describe(k.z(2574), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3825),
				(grcdc.tjpjp)k.z(3862)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				call.path,
				call.times
			});
		}

		/// <summary>
		/// There is no result to return, so SetPropertyCall.Invoke returns null to satisfy
		/// Run&lt;object&gt;, and the result line shows FormatValue's text for null. The value is
		/// boxed into the argument array for formatting.
		/// </summary>
		public override void gzszh<T>(object item, string name, T value)
		{
			grcdc.adgbq.SetPropertyCall<T> call = new grcdc.adgbq.SetPropertyCall<T>();
			call.owner = this;
			call.item = item;
			call.name = name;
			call.value = value;
			grcdc.kyhld descriptor = Describe(k.z(2590), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3083),
				(grcdc.tjpjp)k.z(2295),
				(grcdc.tjpjp)k.z(6597)
			});
			Run<object>(descriptor, new System.Func<object>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.item as grcdc.xtecu),
				call.name,
				call.value
			});
		}

		/// <summary>
		/// The content object goes into the argument array unchanged, and its printed form depends
		/// on ktxjz.gxevb.
		/// </summary>
		public override grcdc.xtecu ghmme(grcdc.xtecu node, grcdc.crhyx content)
		{
			grcdc.adgbq.SaveContentNodeCall call = new grcdc.adgbq.SaveContentNodeCall();
			call.owner = this;
			call.node = node;
			call.content = content;
			grcdc.kyhld descriptor = Describe(k.z(2669), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3946)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				jrrff.bawdz(call.node),
				call.content
			});
		}

		public override grcdc.xtecu hkdlv(grcdc.figwy path, grcdc.crhyx content)
		{
			grcdc.adgbq.SaveContentPathCall call = new grcdc.adgbq.SaveContentPathCall();
			call.owner = this;
			call.path = path;
			call.content = content;
			grcdc.kyhld descriptor = Describe(k.z(2669), new grcdc.tjpjp[]
			{
				(grcdc.tjpjp)k.z(3825),
				(grcdc.tjpjp)k.z(3946)
			});
			return Run<grcdc.xtecu>(descriptor, new System.Func<grcdc.xtecu>(call.Invoke), new object[]
			{
				call.path,
				call.content
			});
		}

		/// <summary>
		/// Calls wntjb on this wrapper first, then returns a new wrapper around the given inner
		/// that writes to the same log writer. The new wrapper derives its own hyiqd, innerName and
		/// logArea from that inner.
		/// </summary>
		public override grcdc.ntajn xlgyz(grcdc.ntajn inner)
		{
			wntjb();
			return new adgbq(inner, log);
		}

		/// <summary>
		/// Returns fixed text. Log lines name the inner provider through innerName, not through
		/// this method.
		/// </summary>
		public override string ToString()
		{
			return k.z(2658);
		}

		/// <summary>
		/// Only the disposing path is logged and forwarded. When disposing is false, the method
		/// returns before a descriptor is built, and base.aspbb is not reached. When it is true,
		/// base.aspbb runs inside RunLogged via DisposeCall, so an exception from it is logged as
		/// an error and rethrown.
		/// </summary>
		protected override void aspbb(bool disposing)
		{
			grcdc.adgbq.DisposeCall call = new grcdc.adgbq.DisposeCall();
			call.owner = this;
			call.disposing = disposing;
			if (!call.disposing)
			{
				return;
			}
			grcdc.kyhld descriptor = Describe(k.z(2634), System.Array.Empty<grcdc.tjpjp>());
			Run<object>(descriptor, new System.Func<object>(call.Invoke), new object[]
			{
				call.disposing
			});
		}

		/// <summary>
		/// Used only by xyofy's argument list; it gives the same result as calling bawdz directly.
		/// </summary>
		private grcdc.figwy ToPath(grcdc.xtecu node)
		{
			return jrrff.bawdz(node);
		}

		/// <summary>
		/// Single entry point used by every public operation; it adds nothing beyond delegating to
		/// RunLogged.
		/// </summary>
		private T Run<T>(grcdc.kyhld descriptor, System.Func<T> action, params object[] arguments)
		{
			return RunLogged<T>(descriptor, action, arguments);
		}

		/// <summary>
		/// The call text is formatted once and reused for the start, result and error lines, so the
		/// three can be matched in the log. Example: a failing delete writes the start line, then
		/// LogError with the same text and the exception. On success the caller gets the object
		/// LogResult returns, cast back to T, which for sequences may differ from what action
		/// produced.
		/// </summary>
		private T RunLogged<T>(grcdc.kyhld descriptor, System.Func<T> action, object[] arguments)
		{
			string text = FormatCall(descriptor, arguments);
			LogStart(text);
			T result;
			try
			{
				result = action.Invoke();
			}
			catch (System.Exception error)
			{
				LogError(text, error);
				// The bare throw rethrows the original exception with its stack trace intact after
				// it has been logged.
				throw;
			}
			return (T)LogResult(text, (object)result);
		}

		/// <summary>
		/// Decides whether a result is a sequence and writes the result line at level 30, the same
		/// level as start lines.
		/// </summary>
		private object LogResult(string callText, object result)
		{
			object obj = result;
			System.Collections.IEnumerable enumerable;
			// Strings, nodes and paths are treated as single values even if they implement
			// IEnumerable, so a string result is printed whole rather than as characters.
			if (obj is grcdc.xtecu || obj is string || obj is grcdc.figwy)
			{
				enumerable = null;
			}
			else
			{
				enumerable = obj as System.Collections.IEnumerable;
			}
			if (enumerable != null)
			{
				// Any other IEnumerable, including arrays, is handed to zbwcj.likhi with the log
				// writer. The object it returns replaces the result, both here and for the caller.
				obj = grcdc.zbwcj.likhi<object>(System.Linq.Enumerable.Cast<object>(enumerable), log, k.z(2626));
			}
			// Sequences are written with fixed text instead of FormatValue, so their elements do
			// not appear in the result line. A null result is not a sequence and goes to
			// FormatValue.
			string arg = (enumerable != null) ? k.z(2995) : FormatValue(obj);
			string text = k.z(3041) + arg;
			Write(string.Concat(new string[]
			{
				k.z(3057),
				callText,
				text,
				System.Environment.NewLine
			}), (grcdc.scnxi)30);
			return obj;
		}

		/// <summary>
		/// Nodes are shown by the sdrqv of their bawdz path, null by fixed text, and anything else
		/// by its ToString. Example: a DisposedMarker result prints that marker's fixed ToString
		/// text.
		/// </summary>
		private string FormatValue(object value)
		{
			grcdc.xtecu node = value as grcdc.xtecu;
			if (node != null)
			{
				return jrrff.bawdz(node).sdrqv;
			}
			if (value != null)
			{
				return value.ToString();
			}
			return k.z(3018);
		}

		/// <summary>
		/// Writes at level 40, the only level above the start and result lines, with the call text
		/// followed by the exception's ToString. string.Concat treats a null error entry as empty.
		/// </summary>
		private void LogError(string callText, System.Exception error)
		{
			Write(string.Concat(new string[]
			{
				k.z(3011),
				callText,
				System.Environment.NewLine,
				(error != null) ? error.ToString() : null,
				System.Environment.NewLine
			}), (grcdc.scnxi)40);
		}

		/// <summary>
		/// Adds no trailing newline of its own, because the call text from FormatCall already ends
		/// with one from its last AppendLine.
		/// </summary>
		private void LogStart(string callText)
		{
			Write(k.z(3024) + callText, (grcdc.scnxi)30);
		}

		/// <summary>
		/// Every line goes through log.xrvtw with the same type, the hash code of xzuyl and
		/// logArea. Start and result lines use the default level 30.
		/// </summary>
		private void Write(string message, grcdc.scnxi level = (grcdc.scnxi)30)
		{
			log.xrvtw(level, typeof(grcdc.ygvpl), ((object)xzuyl).GetHashCode(), logArea, message);
		}

		/// <summary>
		/// The first line holds innerName, a separator and the descriptor's xjshl. After that comes
		/// one line for each entry of descriptor.emnlj(), giving its Name, the same separator and
		/// the argument at the same index written by ktxjz.gxevb. Arguments beyond the entries are
		/// not written, and fewer arguments than entries throw IndexOutOfRangeException. Example:
		/// fqrhg has one entry and one argument, giving two lines.
		/// </summary>
		private string FormatCall(grcdc.kyhld descriptor, object[] arguments)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append(innerName);
			stringBuilder.Append(k.z(2855));
			stringBuilder.Append(descriptor.xjshl);
			stringBuilder.AppendLine();
			grcdc.tjpjp[] array = descriptor.emnlj();
			for (int i = 0; i < array.Length; i++)
			{
				stringBuilder.Append(array[i].Name);
				stringBuilder.Append(k.z(2855));
				grcdc.ktxjz.gxevb(stringBuilder, arguments[i]);
				stringBuilder.AppendLine();
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Wraps a name and its parameter entries in a new kyhld for each call; the params keyword
		/// lets an empty array or inline entries be passed.
		/// </summary>
		private grcdc.kyhld Describe(string name, params grcdc.tjpjp[] parameters)
		{
			return new grcdc.kyhld(name, parameters);
		}

		/// <summary>
		/// Forwards tbkfn through rsesy. As a method it can serve as the delegate without a call
		/// object.
		/// </summary>
		private grcdc.jwudm GetFromInner()
		{
			return ((grcdc.rsesy)xzuyl).tbkfn();
		}

		/// <summary>
		/// Calling owner.aspbb from DisposeCall would dispatch back to the override above and
		/// recurse. This helper calls the base version non-virtually instead.
		/// </summary>
		private void BaseDispose(bool disposing)
		{
			base.aspbb(disposing);
		}

		/// <summary>
		/// One shared object returned by DisposeCall, so the result line prints its fixed ToString
		/// text instead of the null text.
		/// </summary>
		private class DisposedMarker
		{
			public static readonly grcdc.adgbq.DisposedMarker Instance = new grcdc.adgbq.DisposedMarker();

			private const string DisposedText = "<<disposed>";

			public override string ToString()
			{
				return k.z(2851);
			}
		}

		/// <summary>
		/// Like every Call class here, it holds owner plus the unconverted arguments, and Invoke
		/// casts owner.xzuyl to the interface that declares the operation. Invoke runs inside
		/// RunLogged's try block, so an invalid cast or a failure in xzuyl is logged before it
		/// propagates.
		/// </summary>
		private sealed class CreateByPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			public grcdc.xtecu target;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).mretg(path, target);
			}
		}

		private sealed class CopyNodeToNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu source;

			public grcdc.xtecu target;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).tzwuu(source, target);
			}
		}

		private sealed class CopyNodeToPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu source;

			public grcdc.figwy target;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).xgryr(source, target);
			}
		}

		private sealed class CopyPathToNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy source;

			public grcdc.xtecu target;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).dxnzj(source, target);
			}
		}

		/// <summary>
		/// Forwards through rsesy, which the lookup, existence and node-list operations use instead
		/// of ecrjh.
		/// </summary>
		private sealed class GetNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.rsesy)owner.xzuyl).xtlog(path);
			}
		}

		/// <summary>
		/// T0 repeats the override's constraint, a reference type implementing xtecu, so it can be
		/// passed on to nkwnd.
		/// </summary>
		private sealed class GetTypedNodeCall<T0> where T0 : class, grcdc.xtecu
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			internal T0 Invoke()
			{
				return ((grcdc.rsesy)owner.xzuyl).nkwnd<T0>(path);
			}
		}

		private sealed class DeleteNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).exwmd(node);
			}
		}

		private sealed class DeletePathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).wzovf(path);
			}
		}

		private sealed class ExistsNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			internal bool Invoke()
			{
				return ((grcdc.rsesy)owner.xzuyl).ztxuw(node);
			}
		}

		private sealed class ExistsPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			internal bool Invoke()
			{
				return ((grcdc.rsesy)owner.xzuyl).fqrhg(path);
			}
		}

		/// <summary>
		/// Widens the typed child sequence to IEnumerable&lt;object&gt;, so the shared Run
		/// instantiation and LogResult's sequence handling apply.
		/// </summary>
		private sealed class ChildrenOfNodeCall<T0> where T0 : class, grcdc.xtecu
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			public grcdc.zxeln filter;

			internal System.Collections.Generic.IEnumerable<object> Invoke()
			{
				return System.Linq.Enumerable.Cast<object>(((grcdc.ecrjh)owner.xzuyl).ypgba<T0>(node, filter));
			}
		}

		private sealed class ChildrenOfPathCall<T0> where T0 : class, grcdc.xtecu
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			public grcdc.zxeln filter;

			internal System.Collections.Generic.IEnumerable<object> Invoke()
			{
				return System.Linq.Enumerable.Cast<object>(((grcdc.ecrjh)owner.xzuyl).dmwlp<T0>(path, filter));
			}
		}

		private sealed class AttributesOfNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			internal grcdc.jpzxs Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).eiquc(node);
			}
		}

		private sealed class AttributesOfPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			internal grcdc.jpzxs Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).faqsu(path);
			}
		}

		private sealed class TimesOfNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			internal grcdc.mcied Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).vyxpf(node);
			}
		}

		private sealed class TimesOfPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			internal grcdc.mcied Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).sfwrz(path);
			}
		}

		private sealed class LengthOfNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			internal long Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).hzstr(node);
			}
		}

		private sealed class LengthOfPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			internal long Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).csmgu(path);
			}
		}

		private sealed class NodesCall
		{
			public grcdc.adgbq owner;

			public System.Collections.Generic.IEnumerable<grcdc.figwy> paths;

			internal System.Collections.Generic.IEnumerable<object> Invoke()
			{
				return System.Linq.Enumerable.Cast<object>(((grcdc.rsesy)owner.xzuyl).eskhy(paths));
			}
		}

		private sealed class TypedNodesCall<T0> where T0 : class, grcdc.xtecu
		{
			public grcdc.adgbq owner;

			public System.Collections.Generic.IEnumerable<grcdc.figwy> paths;

			internal System.Collections.Generic.IEnumerable<object> Invoke()
			{
				return System.Linq.Enumerable.Cast<object>(((grcdc.rsesy)owner.xzuyl).vkcfw<T0>(paths));
			}
		}

		/// <summary>
		/// Forwards through vwbjm with the raw item; the conversion to a bawdz path is applied only
		/// to the logged copy.
		/// </summary>
		private sealed class GetPropertyCall<T0>
		{
			public grcdc.adgbq owner;

			public object item;

			public string name;

			internal T0 Invoke()
			{
				return ((grcdc.vwbjm)owner.xzuyl).uvutq<T0>(item, name);
			}
		}

		private sealed class ContentOfNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			public grcdc.itrlf options;

			internal grcdc.crhyx Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).rgdwe(node, options);
			}
		}

		private sealed class ContentOfPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			public grcdc.itrlf options;

			internal grcdc.crhyx Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).rgmbr(path, options);
			}
		}

		/// <summary>
		/// The jdqhb, zapnc and uited calls forward through xiirb, keeping name, parent and mode in
		/// the order they arrived.
		/// </summary>
		private sealed class NamedItemCall
		{
			public grcdc.adgbq owner;

			public string name;

			public grcdc.jwudm parent;

			public grcdc.egrue mode;

			internal grcdc.jwudm Invoke()
			{
				return ((grcdc.xiirb)owner.xzuyl).jdqhb(name, parent, mode);
			}
		}

		private sealed class NamedStreamCall
		{
			public grcdc.adgbq owner;

			public string name;

			public grcdc.jwudm parent;

			public grcdc.egrue mode;

			internal grcdc.rojik Invoke()
			{
				return ((grcdc.xiirb)owner.xzuyl).zapnc(name, parent, mode);
			}
		}

		private sealed class NamedHandleCall
		{
			public grcdc.adgbq owner;

			public string name;

			public grcdc.jwudm parent;

			public grcdc.egrue mode;

			internal grcdc.jzawt Invoke()
			{
				return ((grcdc.xiirb)owner.xzuyl).uited(name, parent, mode);
			}
		}

		private sealed class MoveNodeToNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu source;

			public grcdc.xtecu target;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).tiwcg(source, target);
			}
		}

		private sealed class MoveNodeToPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu source;

			public grcdc.figwy target;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).igmnr(source, target);
			}
		}

		private sealed class MovePathToNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy source;

			public grcdc.xtecu target;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).fgzis(source, target);
			}
		}

		private sealed class MovePathToPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy source;

			public grcdc.figwy target;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).cwqzg(source, target);
			}
		}

		private sealed class PathOfNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			internal grcdc.figwy Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).ewynh(node);
			}
		}

		private sealed class RenameNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			public string newName;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).dcddu(node, newName);
			}
		}

		private sealed class RenamePathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			public string newName;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).wiaol(path, newName);
			}
		}

		private sealed class SetAttributesNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			public grcdc.jpzxs attributes;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).bcrdh(node, attributes);
			}
		}

		private sealed class SetAttributesPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			public grcdc.jpzxs attributes;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).rnkim(path, attributes);
			}
		}

		private sealed class SetTimesNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			public grcdc.mcied times;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).vgxjq(node, times);
			}
		}

		private sealed class SetTimesPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			public grcdc.mcied times;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).tcmkf(path, times);
			}
		}

		/// <summary>
		/// Returns null after forwarding, because Run needs a value and gzszh has none.
		/// </summary>
		private sealed class SetPropertyCall<T0>
		{
			public grcdc.adgbq owner;

			public object item;

			public string name;

			public T0 value;

			internal object Invoke()
			{
				((grcdc.vwbjm)owner.xzuyl).gzszh<T0>(item, name, value);
				return null;
			}
		}

		private sealed class SaveContentNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			public grcdc.crhyx content;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).ghmme(node, content);
			}
		}

		private sealed class SaveContentPathCall
		{
			public grcdc.adgbq owner;

			public grcdc.figwy path;

			public grcdc.crhyx content;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).hkdlv(path, content);
			}
		}

		/// <summary>
		/// Returns the shared DisposedMarker after base disposal completes. If BaseDispose throws,
		/// no marker is returned and LogError records the failure.
		/// </summary>
		private sealed class DisposeCall
		{
			public grcdc.adgbq owner;

			public bool disposing;

			internal object Invoke()
			{
				owner.BaseDispose(disposing);
				return grcdc.adgbq.DisposedMarker.Instance;
			}
		}

		/// <summary>
		/// Forwards xyofy with the original node and target objects; the logged bawdz forms are
		/// used only in the argument array.
		/// </summary>
		private sealed class CreateByNodeCall
		{
			public grcdc.adgbq owner;

			public grcdc.xtecu node;

			public grcdc.xtecu target;

			internal grcdc.xtecu Invoke()
			{
				return ((grcdc.ecrjh)owner.xzuyl).xyofy(node, target);
			}
		}
	}
}
