/*
 * Implements a virtual file system node that sends almost every node and path operation to a
 * resolver (xscqq), which picks the handler for a given node, path or path group. It also builds a
 * separate backing node that answers requests about this instance itself, such as custom data, the
 * root link node and the waxvl members. Construction builds the backing node, links each resolver
 * child beneath it, optionally wraps it in a visibility filter, and then replaces the resolver
 * with one derived from it; hnplu and vdvqq later derive new resolvers the same way. Event
 * subscriptions are kept in a registry and also attached to every layer, meaning the resolver's
 * cuxuu children. Whenever the resolver is swapped, registered handlers are replayed onto layers
 * that appeared and removed from layers that vanished. Static members expose one shared instance
 * and a root node built from the machine's drives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace aymjo
{
	/// <summary>
	/// backingNode is built only by the constructor that takes a protocol name; the one-argument
	/// constructor leaves it unset and leaves the configuration null.
	/// </summary>
	internal sealed class alxoj : cuxuu, ejbpv, cjebi, tyaqu, IDisposable, cukxo, waxvl
	{
		/// <summary>
		///     This public const defines a reserved node name.
		/// </summary>
		public const string gxlui = "ThisPC";

		/// <summary>
		/// Returned by ToString for every instance, whatever its name.
		/// </summary>
		private const string FileSystemName = "VfsFileSystem";

		/// <summary>
		/// Created once in the static constructor through the private constructor, so it has a
		/// strtx resolver and a generated name; upfep returns it.
		/// </summary>
		private static readonly alxoj thisPc;

		/// <summary>
		/// Holds the drive root returned by asujq; RefreshRoot offers it a freshly built root on
		/// every read.
		/// </summary>
		private static readonly qjcda<ejbpv> rootHolder;

		/// <summary>
		/// Either the caller's protocolName or, for the one-argument constructor, a name produced
		/// by nameGenerator for this instance; it is also the key used with cauuw when registering
		/// and unregistering.
		/// </summary>
		private readonly string name;

		/// <summary>
		/// Set only at the end of Dispose, so a Dispose that throws partway leaves it false and a
		/// later call runs the whole sequence again.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Registry of every event subscription, keyed by its tzeiu constant. UpdateLayers replays
		/// it onto newly seen layers, because subscribing layers directly only reaches the layers
		/// present at that moment.
		/// </summary>
		private EventHandlerRegistrar handlers;

		/// <summary>
		/// Replaced step by step in CreateBackingNode: plain node, optional filter wrapper, then
		/// the final yfdag wrapper. hmkbv, efhle, pquqe and the waxvl members forward to the final
		/// value.
		/// </summary>
		private cuxuu backingNode;

		private ixuxf nameGenerator;

		/// <summary>
		/// Current resolver; every dispatching member reads it through xscqq, and SetResolver swaps
		/// it.
		/// </summary>
		private qjcda<hhnbh> resolverHolder;

		/// <summary>
		/// The resolver's cuxuu children as they were at the last SetResolver; it starts empty, so
		/// the first update treats all layers as added.
		/// </summary>
		private qjcda<IEnumerable<cuxuu>> layersHolder;

		private nozxe configuration;

		static alxoj()
		{
			// thisPc is created before rootHolder is assigned, since static assignments here run
			// in textual order.
			thisPc = new alxoj();
			rootHolder = new qjcda<ejbpv>();
		}

		/// <param name="resolver">The resolver used to obtain child nodes.</param>
		public alxoj(hhnbh resolver)
		{
			// The null check comes before Initialize, so a rejected call creates no holders.
			if (resolver == null)
			{
				throw new ArgumentNullException("resolver");
			}
			// Initialize must run before the next two lines because it creates nameGenerator and
			// resolverHolder.
			Initialize();
			name = nameGenerator.ubxvb(this);
			resolverHolder.vfeav(resolver);
		}

		/// <summary>
		///     Creates a new <see cref="alxoj" /> object.
		/// </summary>
		/// <param name="protocolName">The name that identifies the node.</param>
		/// <param name="resolver">The resolver used to retrieve children of the node.</param>
		/// <param name="config">Configuration of the node.</param>
		public alxoj(string protocolName, hhnbh resolver, nozxe config = null)
		{
			// The configuration is set before argument validation, so a null config still leaves a
			// default nozxe for CreateBackingNode and for the tsttv checks here and in Dispose.
			uhnhk = config ?? new nozxe();
			if (resolver == null)
			{
				throw new ArgumentNullException("resolver");
			}
			if (string.IsNullOrEmpty(protocolName))
			{
				throw new ArgumentException("protocolName");
			}
			// The order matters. Initialize creates the holders, and the resolver must be stored
			// before CreateBackingNode, which reads xscqq.xzggt() to link children. The backing
			// node must also exist before cadsz below combines it with the resolver.
			Initialize();
			name = protocolName;
			resolverHolder.vfeav(resolver);
			CreateBackingNode();
			// When tsttv is set, the instance is registered with cauuw under its name; Dispose
			// removes that registration under the same flag.
			if (uhnhk.tsttv)
			{
				cauuw.eglmc(name, this);
			}
			// The caller's resolver only produces the final one: cadsz receives the name and the
			// finished backing node, and SetResolver installs its result, subscribes the layers
			// and attaches the children.
			hhnbh node = resolver.cadsz(neuad, backingNode);
			SetResolver(node);
		}

		/// <summary>
		/// Used only for thisPc; it chains to the one-argument constructor with a new strtx
		/// resolver.
		/// </summary>
		private alxoj()
			: this(new strtx())
		{
		}

		/// <summary>
		///     Gets the configuration parameters for the file system.
		/// </summary>
		public nozxe uhnhk
		{
			get
			{
				return configuration;
			}
			private set
			{
				configuration = value;
			}
		}

		/// <summary>
		/// Always the same shared instance built in the static constructor.
		/// </summary>
		public static ejbpv upfep
		{
			get
			{
				return thisPc;
			}
		}

		/// <summary>
		/// Each read rebuilds the drive root through RefreshRoot, then returns whatever rootHolder
		/// holds afterwards.
		/// </summary>
		public static ejbpv asujq
		{
			get
			{
				RefreshRoot();
				return rootHolder.oglss;
			}
		}

		/// <summary>
		///     Gets the resolver used to retrieve the node's children.
		/// </summary>
		public hhnbh xscqq
		{
			get
			{
				return resolverHolder.oglss;
			}
		}

		/// <summary>
		/// Read by every event accessor to subscribe or unsubscribe the layers known at that
		/// moment.
		/// </summary>
		private IEnumerable<cuxuu> Layers
		{
			get
			{
				return layersHolder.oglss;
			}
		}

		/// <summary>
		///     Gets the value of a property.
		/// </summary>
		/// <exception cref="T:System.ArgumentException"><paramref name="obj" /> is not a node.</exception>
		public T tqpjr<T>(object obj, string name)
		{
			// obj must be a ghsrh so the resolver can pick a handler by node; that handler must
			// implement cjebi or the cast throws InvalidCastException.
			ghsrh node = obj as ghsrh;
			if (node == null)
			{
				throw new ArgumentException("obj");
			}
			return ((cjebi)xscqq.pwpuv(node)).tqpjr<T>(obj, name);
		}

		/// <summary>
		///     Holds the property value.
		/// </summary>
		/// <exception cref="T:System.ArgumentException"><paramref name="obj" /> is not a node.</exception>
		public void smoei<T>(object obj, string name, T val)
		{
			ghsrh node = obj as ghsrh;
			if (node == null)
			{
				throw new ArgumentException("obj");
			}
			((cjebi)xscqq.pwpuv(node)).smoei(obj, name, val);
		}

		/// <summary>
		///     Creates a new node on the <paramref name="path">specified path</paramref>
		///     and assigns it <paramref name="properties">the given properties</paramref>.
		/// </summary>
		/// <param name="path">Path for new file.</param>
		/// <param name="input">Predecessor of new node.</param>
		/// <param name="properties">Properties which will be part of new node.</param>
		/// <returns>Newly created node.</returns>
		public dmqrs iqyud(string path, onxet input, qgalv properties)
		{
			// The handler is chosen from input, not from path, and must implement tyaqu; ceyij and
			// jhxbe below dispatch the same way.
			return ((tyaqu)xscqq.pwpuv(input)).iqyud(path, input, properties);
		}

		/// <summary>
		///     Copies a node passed as a first parameter (<paramref name="input" />) to the specified path.
		/// </summary>
		/// <param name="path">Path for new file.</param>
		/// <param name="input">A node to be copied to a new node.</param>
		/// <param name="properties">Properties which will be part of new node.</param>
		/// <returns>Newly created node.</returns>
		public rsthc ceyij(string path, onxet input, qgalv properties)
		{
			return ((tyaqu)xscqq.pwpuv(input)).ceyij(path, input, properties);
		}

		public onxet jhxbe(string path, onxet input, qgalv properties)
		{
			return ((tyaqu)xscqq.pwpuv(input)).jhxbe(path, input, properties);
		}

		/// <summary>
		///     Releases all resources used by the <see cref="T:aymjo.alxoj" />.
		/// </summary>
		public void Dispose()
		{
			// Repeated calls return here without touching children or handlers again.
			if (disposed)
			{
				return;
			}
			// Every child of the current resolver is disposed, and each must implement IDisposable
			// because the cast inside the delegate is unchecked.
			IEnumerable<ejbpv> enumerable = xscqq.xzggt();
			Action<ejbpv> action = delegate(ejbpv child)
			{
				((IDisposable)child).Dispose();
			};
			qlfed.ycxbk(enumerable, action);
			// Handlers are released after the children. The cauuw registration is removed only
			// under the same tsttv flag that added it, and the null check covers instances from
			// the one-argument constructor, whose configuration is never set.
			handlers.Dispose();
			if (uhnhk != null && uhnhk.tsttv)
			{
				cauuw.mouyn(name);
			}
			disposed = true;
		}

		/// <summary>
		///     Gets name of the node.
		/// </summary>
		public string neuad
		{
			get
			{
				return name;
			}
		}

		public brgls hmkbv
		{
			get
			{
				// Forwards to the backing node, not the resolver, so it describes this instance
				// rather than any child.
				return ((ejbpv)backingNode).hmkbv;
			}
		}

		/// <summary>
		///     Gets or sets custom data attached to node.
		/// </summary>
		public object efhle
		{
			get
			{
				return ((ejbpv)backingNode).efhle;
			}
			set
			{
				((ejbpv)backingNode).efhle = value;
			}
		}

		/// <summary>
		/// Returns the backing node's root link node, under which CreateBackingNode placed one link
		/// per resolver child.
		/// </summary>
		public onxet pquqe()
		{
			return ((cukxo)backingNode).pquqe();
		}

		/// <summary>
		///     Resolves names to full node paths.
		/// </summary>
		/// <param name="paths">Path collection whose items should be resolved into full node paths.</param>
		public IEnumerable<ghsrh> rngvv(IEnumerable<wqmsy> paths)
		{
			// Paths are grouped by wchhm, and each group goes in one call to the handler huath
			// returns for that key; ToArray runs the work now instead of on enumeration. For keys
			// "a", "b", "a", the handler for "a" gets both of its paths in one call, and results
			// follow the order in which keys first appear. Empty input yields an empty array.
			return paths.GroupBy((wqmsy path) => path.wchhm).SelectMany((IGrouping<string, wqmsy> group) => ((cukxo)xscqq.huath(group.Key)).rngvv(group)).ToArray();
		}

		/// <summary>
		///     Resolves a path to a node.
		/// </summary>
		public ghsrh tccpn(wqmsy np)
		{
			// Single-path counterpart of rngvv: the handler is picked by rfvdn from the whole path
			// rather than by huath from its wchhm key.
			return ((cukxo)xscqq.rfvdn(np)).tccpn(np);
		}

		public bool kkjze(wqmsy path)
		{
			return ((cukxo)xscqq.rfvdn(path)).kkjze(path);
		}

		/// <summary>
		/// Node-taking members dispatch through pwpuv on a node and path-taking ones through rfvdn
		/// on a path; where both kinds are passed, which argument decides varies by member.
		/// </summary>
		public bool hfrbv(ghsrh node)
		{
			return ((cukxo)xscqq.pwpuv(node)).hfrbv(node);
		}

		public ghsrh ieclj(ghsrh old, ghsrh input)
		{
			// The old node decides which handler receives both nodes.
			return xscqq.pwpuv(old).ieclj(old, input);
		}

		public ghsrh sxwix(wqmsy path, ghsrh predecessor)
		{
			return xscqq.rfvdn(path).sxwix(path, predecessor);
		}

		public ghsrh pxpdx(ghsrh node, string name)
		{
			return xscqq.pwpuv(node).pxpdx(node, name);
		}

		public ghsrh pvfqg(wqmsy path, string name)
		{
			return xscqq.rfvdn(path).pvfqg(path, name);
		}

		public ghsrh jdtbk(ghsrh old, ghsrh input)
		{
			return xscqq.pwpuv(old).jdtbk(old, input);
		}

		public ghsrh uwutu(ghsrh old, wqmsy input)
		{
			return xscqq.pwpuv(old).uwutu(old, input);
		}

		public ghsrh yuzsn(wqmsy old, ghsrh input)
		{
			return xscqq.rfvdn(old).yuzsn(old, input);
		}

		public ghsrh zrnxd(ghsrh node, ghsrh predecessor)
		{
			// Dispatch uses predecessor, not node, so the handler for the predecessor carries out
			// the call.
			return xscqq.pwpuv(predecessor).zrnxd(node, predecessor);
		}

		public ghsrh idljy(wqmsy path, wqmsy predecessor)
		{
			// Likewise chosen from predecessor rather than path.
			return xscqq.rfvdn(predecessor).idljy(path, predecessor);
		}

		public ghsrh topma(wqmsy path, ghsrh node)
		{
			// Here the node decides even though a path is also passed.
			return xscqq.pwpuv(node).topma(path, node);
		}

		public ghsrh pyftp(ghsrh node, wqmsy path)
		{
			// Here the path decides, not the node.
			return xscqq.rfvdn(path).pyftp(node, path);
		}

		public ghsrh phbex(ghsrh node)
		{
			return xscqq.pwpuv(node).phbex(node);
		}

		public ghsrh xmmfl(wqmsy np)
		{
			return xscqq.rfvdn(np).xmmfl(np);
		}

		public NodeContent enusm(wqmsy path, NodeContentParameters parameters)
		{
			return xscqq.rfvdn(path).enusm(path, parameters);
		}

		public NodeContent wokcz(ghsrh node, NodeContentParameters parameters)
		{
			return xscqq.pwpuv(node).wokcz(node, parameters);
		}

		public ghsrh ziyps(wqmsy np, NodeContent content)
		{
			return xscqq.rfvdn(np).ziyps(np, content);
		}

		public ghsrh zfyyp(ghsrh node, NodeContent content)
		{
			return xscqq.pwpuv(node).zfyyp(node, content);
		}

		/// <summary>
		///     Sets the attributes of a node.
		/// </summary>
		public ghsrh idpdj(ghsrh node, NodeAttributes attrs)
		{
			return xscqq.pwpuv(node).idpdj(node, attrs);
		}

		public ghsrh wbnzg(wqmsy np, NodeAttributes attrs)
		{
			return xscqq.rfvdn(np).wbnzg(np, attrs);
		}

		public long lueqy(ghsrh node)
		{
			return xscqq.pwpuv(node).lueqy(node);
		}

		public long tkvlt(wqmsy path)
		{
			return xscqq.rfvdn(path).tkvlt(path);
		}

		public NodeAttributes qyqlm(ghsrh node)
		{
			return xscqq.pwpuv(node).qyqlm(node);
		}

		/// <summary>
		///     Returns attributes of the node at given path.
		/// </summary>
		public NodeAttributes zjini(wqmsy path)
		{
			return xscqq.rfvdn(path).zjini(path);
		}

		public NodeTimeInfo lichs(ghsrh node)
		{
			return xscqq.pwpuv(node).lichs(node);
		}

		public NodeTimeInfo ckvoa(wqmsy path)
		{
			return xscqq.rfvdn(path).ckvoa(path);
		}

		public ghsrh vthza(ghsrh node, NodeTimeInfo ttm)
		{
			return xscqq.pwpuv(node).vthza(node, ttm);
		}

		public ghsrh cwenf(wqmsy path, NodeTimeInfo times)
		{
			return xscqq.rfvdn(path).cwenf(path, times);
		}

		public IEnumerable<TNode> tqxpu<TNode>(ghsrh node, NodeType type = NodeType.Unknown) where TNode : class, ghsrh
		{
			return xscqq.pwpuv(node).tqxpu<TNode>(node, type);
		}

		public IEnumerable<TNode> zrccp<TNode>(wqmsy path, NodeType type = NodeType.Unknown) where TNode : class, ghsrh
		{
			return xscqq.rfvdn(path).zrccp<TNode>(path, type);
		}

		/// <summary>
		///     Gets a path of a specified node.
		/// </summary>
		public wqmsy qcgog(ghsrh node)
		{
			return xscqq.pwpuv(node).qcgog(node);
		}

		/// <summary>
		///     Returns a string that represents this instance.
		/// </summary>
		public override string ToString()
		{
			// Constant, so instances cannot be told apart by ToString; neuad gives the instance
			// name.
			return FileSystemName;
		}

		/// <summary>
		/// Every event below follows this pattern. add stores the handler in the registry under its
		/// tzeiu key and subscribes it on each current layer, and remove undoes both. The tzeiu key
		/// must match in both accessors, or the registry and the layers would disagree after a
		/// resolver swap.
		/// </summary>
		public event EventHandler<hndlh<object>> uwwgd
		{
			add
			{
				handlers.Register(tzeiu.wkarm, value, null);
				// Layers is read at subscription time; layers that appear later get the handler
				// from the registry through AttachHandlers, not from here.
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.adidk += value;
				});
			}
			remove
			{
				// Unregistering first means a later resolver swap no longer replays this handler
				// onto new layers.
				handlers.Unregister(tzeiu.wkarm, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.adidk -= value;
				});
			}
		}

		public event EventHandler<fwdma<onxet>> bjycc
		{
			add
			{
				handlers.Register(tzeiu.ctvwx, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.flgxz += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.ctvwx, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.flgxz -= value;
				});
			}
		}

		public event EventHandler<fwdma<onxet>> mdlxw
		{
			add
			{
				handlers.Register(tzeiu.uvlmu, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.avzsv += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.uvlmu, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.avzsv -= value;
				});
			}
		}

		public event EventHandler<hndlh<IEnumerable<wqmsy>>> nwyuq
		{
			add
			{
				handlers.Register(tzeiu.adeuo, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.yvtsw += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.adeuo, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.yvtsw -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<IEnumerable<wqmsy>, IEnumerable<ghsrh>>>> sbevy
		{
			add
			{
				handlers.Register(tzeiu.fcecd, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.bzcwc += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.fcecd, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.bzcwc -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<IEnumerable<wqmsy>, IEnumerable<ghsrh>>>> ijntm
		{
			add
			{
				handlers.Register(tzeiu.okdie, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.slmvd += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.okdie, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.slmvd -= value;
				});
			}
		}

		/// <summary>
		/// Pairs tzeiu.eldbu with the layers' xlxzh event in both accessors.
		/// </summary>
		public event EventHandler<hndlh<wqmsy>> omnsz
		{
			add
			{
				handlers.Register(tzeiu.eldbu, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.xlxzh += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.eldbu, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.xlxzh -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<wqmsy, ghsrh>>> eoueh
		{
			add
			{
				handlers.Register(tzeiu.tmxnk, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.rmnla += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.tmxnk, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.rmnla -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<wqmsy, ghsrh>>> dfdlu
		{
			add
			{
				handlers.Register(tzeiu.jguzv, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.mvmrq += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.jguzv, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.mvmrq -= value;
				});
			}
		}

		public event EventHandler<hndlh<ghsrh>> oiuxl
		{
			add
			{
				handlers.Register(tzeiu.guash, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.nbqjv += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.guash, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.nbqjv -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, bool>>> fbxhe
		{
			add
			{
				handlers.Register(tzeiu.dzupe, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.uevzn += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.dzupe, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.uevzn -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, bool>>> srnfg
		{
			add
			{
				handlers.Register(tzeiu.rdrui, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.jguix += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.rdrui, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.jguix -= value;
				});
			}
		}

		public event EventHandler<hndlh<ghsrh>> hicut
		{
			add
			{
				handlers.Register(tzeiu.ioyac, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.jjapw += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.ioyac, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.jjapw -= value;
				});
			}
		}

		public event EventHandler<fwdma<ghsrh>> urmas
		{
			add
			{
				handlers.Register(tzeiu.wlrhx, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.csspi += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.wlrhx, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.csspi -= value;
				});
			}
		}

		public event EventHandler<fwdma<ghsrh>> mohqf
		{
			add
			{
				handlers.Register(tzeiu.tcvun, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.fhyep += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.tcvun, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.fhyep -= value;
				});
			}
		}

		public event EventHandler<hndlh<Tuple<string, ghsrh>>> fchbv
		{
			add
			{
				handlers.Register(tzeiu.nwdjx, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.ijhxb += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.nwdjx, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.ijhxb -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<string, ghsrh>>> edkpx
		{
			add
			{
				handlers.Register(tzeiu.cpoyi, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.nbhha += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.cpoyi, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.nbhha -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, ghsrh>>> wjcck
		{
			add
			{
				handlers.Register(tzeiu.fqdms, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.ilvwk += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.fqdms, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.ilvwk -= value;
				});
			}
		}

		public event EventHandler<hndlh<ghsrh>> jardh
		{
			add
			{
				handlers.Register(tzeiu.jmjsa, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.ocxpn += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.jmjsa, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.ocxpn -= value;
				});
			}
		}

		/// <summary>
		/// Pairs tzeiu.woypd with the layers' glhhp event; the handler receives a node and path
		/// tuple.
		/// </summary>
		public event EventHandler<fwdma<Tuple<ghsrh, wqmsy>>> oxwsu
		{
			add
			{
				handlers.Register(tzeiu.woypd, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.glhhp += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.woypd, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.glhhp -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, wqmsy>>> pvwbb
		{
			add
			{
				handlers.Register(tzeiu.azngn, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.qerkf += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.azngn, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.qerkf -= value;
				});
			}
		}

		public event EventHandler<hndlh<Tuple<ghsrh, ghsrh>>> ofyut
		{
			add
			{
				handlers.Register(tzeiu.xvczp, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.cwwqe += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.xvczp, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.cwwqe -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<wqmsy, ghsrh, ghsrh>>> zoidk
		{
			add
			{
				handlers.Register(tzeiu.ctpxo, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.gdzyh += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.ctpxo, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.gdzyh -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, ghsrh>>> uocne
		{
			add
			{
				handlers.Register(tzeiu.yrjvv, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.eepob += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.yrjvv, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.eepob -= value;
				});
			}
		}

		public event EventHandler<hndlh<Tuple<ghsrh, ghsrh>>> szwrc
		{
			add
			{
				handlers.Register(tzeiu.vybdt, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.ziplv += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.vybdt, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.ziplv -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, ghsrh>>> qbrxw
		{
			add
			{
				handlers.Register(tzeiu.umfzd, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.lolkh += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.umfzd, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.lolkh -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, ghsrh>>> roilg
		{
			add
			{
				handlers.Register(tzeiu.bmyyu, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.sldet += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.bmyyu, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.sldet -= value;
				});
			}
		}

		public event EventHandler<hndlh<ghsrh>> kwhgg
		{
			add
			{
				handlers.Register(tzeiu.gsoff, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.hoiyg += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.gsoff, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.hoiyg -= value;
				});
			}
		}

		public event EventHandler<fwdma<ghsrh>> nisuh
		{
			add
			{
				handlers.Register(tzeiu.rjrcv, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.dumra += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.rjrcv, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.dumra -= value;
				});
			}
		}

		public event EventHandler<fwdma<ghsrh>> aqotc
		{
			add
			{
				handlers.Register(tzeiu.zrxrk, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.gdcec += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.zrxrk, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.gdcec -= value;
				});
			}
		}

		/// <summary>
		/// Pairs tzeiu.eshij with the layers' vgvug event.
		/// </summary>
		public event EventHandler<hndlh<Tuple<ghsrh, NodeContent>>> mdepz
		{
			add
			{
				handlers.Register(tzeiu.eshij, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.vgvug += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.eshij, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.vgvug -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, NodeContent>>> huuam
		{
			add
			{
				handlers.Register(tzeiu.ilczn, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.rkimg += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.ilczn, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.rkimg -= value;
				});
			}
		}

		public event EventHandler<fwdma<ghsrh>> tztvq
		{
			add
			{
				handlers.Register(tzeiu.cnnfb, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.eaqeg += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.cnnfb, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.eaqeg -= value;
				});
			}
		}

		public event EventHandler<hndlh<Tuple<ghsrh, NodeAttributes>>> ipfuj
		{
			add
			{
				handlers.Register(tzeiu.hsusg, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.uqvzn += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.hsusg, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.uqvzn -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, NodeAttributes>>> myxcr
		{
			add
			{
				handlers.Register(tzeiu.ubjfr, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.tbqvp += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.ubjfr, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.tbqvp -= value;
				});
			}
		}

		public event EventHandler<fwdma<ghsrh>> tsyex
		{
			add
			{
				handlers.Register(tzeiu.ixlbm, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.uuqar += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.ixlbm, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.uuqar -= value;
				});
			}
		}

		public event EventHandler<hndlh<Tuple<ghsrh, string>>> lusaa
		{
			add
			{
				handlers.Register(tzeiu.uoenv, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.wtrjh += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.uoenv, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.wtrjh -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, string, object>>> duats
		{
			add
			{
				handlers.Register(tzeiu.bixrs, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.nisht += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.bixrs, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.nisht -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, string, object>>> glqfq
		{
			add
			{
				handlers.Register(tzeiu.vqflb, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.jsxcf += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.vqflb, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.jsxcf -= value;
				});
			}
		}

		public event EventHandler<hndlh<Tuple<ghsrh, string, object>>> mwtls
		{
			add
			{
				handlers.Register(tzeiu.blutn, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.iuybd += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.blutn, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.iuybd -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, string, object>>> htmdu
		{
			add
			{
				handlers.Register(tzeiu.xnhey, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.cyaga += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.xnhey, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.cyaga -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, string>>> zonnc
		{
			add
			{
				handlers.Register(tzeiu.yalmn, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.krhen += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.yalmn, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.krhen -= value;
				});
			}
		}

		/// <summary>
		/// Pairs tzeiu.uxcbt with the layers' syuqr event.
		/// </summary>
		public event EventHandler<hndlh<Tuple<ghsrh, NodeTimeInfo>>> ygtwc
		{
			add
			{
				handlers.Register(tzeiu.uxcbt, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.syuqr += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.uxcbt, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.syuqr -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, NodeTimeInfo>>> ldhgx
		{
			add
			{
				handlers.Register(tzeiu.lvaov, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.ttatu += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.lvaov, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.ttatu -= value;
				});
			}
		}

		public event EventHandler<fwdma<ghsrh>> hlgzq
		{
			add
			{
				handlers.Register(tzeiu.rheqc, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.nrqsq += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.rheqc, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.nrqsq -= value;
				});
			}
		}

		public event EventHandler<hndlh<ghsrh>> ilsnl
		{
			add
			{
				handlers.Register(tzeiu.oroun, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.jkizi += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.oroun, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.jkizi -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, long>>> bqxqq
		{
			add
			{
				handlers.Register(tzeiu.gtfzm, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.szbit += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.gtfzm, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.szbit -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, long>>> lrotn
		{
			add
			{
				handlers.Register(tzeiu.krtht, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.yhlyd += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.krtht, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.yhlyd -= value;
				});
			}
		}

		public event EventHandler<hndlh<ghsrh>> uugfn
		{
			add
			{
				handlers.Register(tzeiu.pqyda, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.oqmxm += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.pqyda, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.oqmxm -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, NodeAttributes>>> nwmme
		{
			add
			{
				handlers.Register(tzeiu.etnyz, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.qjnbw += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.etnyz, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.qjnbw -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, NodeAttributes>>> tdhvh
		{
			add
			{
				handlers.Register(tzeiu.ujupf, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.xyxnd += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.ujupf, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.xyxnd -= value;
				});
			}
		}

		public event EventHandler<hndlh<ghsrh>> moatc
		{
			add
			{
				handlers.Register(tzeiu.usqxr, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.avwfm += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.usqxr, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.avwfm -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, NodeTimeInfo>>> rfiil
		{
			add
			{
				handlers.Register(tzeiu.pnxwa, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.jipdk += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.pnxwa, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.jipdk -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, NodeTimeInfo>>> mzlrn
		{
			add
			{
				handlers.Register(tzeiu.anptv, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.dafhr += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.anptv, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.dafhr -= value;
				});
			}
		}

		public event EventHandler<hndlh<ghsrh>> lyxrk
		{
			add
			{
				handlers.Register(tzeiu.zihsh, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.scktq += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.zihsh, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.scktq -= value;
				});
			}
		}

		/// <summary>
		/// Pairs tzeiu.bmuwu with the layers' fctgd event; the tuple carries the node, the NodeType
		/// filter and a node sequence.
		/// </summary>
		public event EventHandler<fwdma<Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>> mkvmr
		{
			add
			{
				handlers.Register(tzeiu.bmuwu, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.fctgd += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.bmuwu, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.fctgd -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>> wgrqg
		{
			add
			{
				handlers.Register(tzeiu.qcpke, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.htmbn += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.qcpke, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.htmbn -= value;
				});
			}
		}

		public event EventHandler<hndlh<Tuple<ghsrh, NodeContentParameters>>> msnhr
		{
			add
			{
				handlers.Register(tzeiu.gupxx, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.xjhel += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.gupxx, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.xjhel -= value;
				});
			}
		}

		public event EventHandler<fwdma<Tuple<ghsrh, NodeContentParameters, NodeContent>>> lnulr
		{
			add
			{
				handlers.Register(tzeiu.wpqvb, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.oomjc += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.wpqvb, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.oomjc -= value;
				});
			}
		}

		/// <summary>
		/// Pairs tzeiu.fghjs with the layers' cqgoc event.
		/// </summary>
		public event EventHandler<fwdma<Tuple<ghsrh, NodeContentParameters, NodeContent>>> xsyqm
		{
			add
			{
				handlers.Register(tzeiu.fghjs, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.cqgoc += value;
				});
			}
			remove
			{
				handlers.Unregister(tzeiu.fghjs, value, null);
				qlfed.ycxbk(Layers, delegate(cuxuu layer)
				{
					layer.cqgoc -= value;
				});
			}
		}

		public IEnumerable<TNode> nbvmn<TNode>(IEnumerable<wqmsy> paths) where TNode : class, ghsrh
		{
			// Same grouping as rngvv, typed to TNode; one call per wchhm key, and empty input
			// gives an empty array.
			return paths.GroupBy((wqmsy path) => path.wchhm).SelectMany((IGrouping<string, wqmsy> group) => ((cukxo)xscqq.huath(group.Key)).nbvmn<TNode>(group)).ToArray();
		}

		public TNode hcaek<TNode>(wqmsy np) where TNode : class, ghsrh
		{
			return ((cukxo)xscqq.rfvdn(np)).hcaek<TNode>(np);
		}

		/// <summary>
		/// Empty on this class; the backing node's own ykqbm is called once in CreateBackingNode.
		/// </summary>
		public void ykqbm()
		{
		}

		/// <summary>
		/// Changes only the backing node; unlike hnplu and vdvqq it leaves the resolver and the
		/// layer subscriptions untouched.
		/// </summary>
		public void buoaw(hhnbh node)
		{
			((waxvl)(object)backingNode).buoaw(node);
		}

		/// <summary>
		/// The backing node is updated first. A new resolver, derived from the current one by
		/// zbyaz, then goes through SetResolver so layers and children follow the change.
		/// </summary>
		public void hnplu(hhnbh nr)
		{
			((waxvl)(object)backingNode).hnplu(nr);
			hhnbh node = xscqq.zbyaz(nr);
			SetResolver(node);
		}

		/// <summary>
		/// Returns the same object as xscqq.
		/// </summary>
		public hhnbh olfsk()
		{
			return xscqq;
		}

		/// <summary>
		/// Same two-step update as hnplu, with the new resolver derived by gcdtg from the same
		/// function cr given to the backing node.
		/// </summary>
		public void vdvqq(Func<hhnbh, hhnbh> cr)
		{
			waxvl layer = (waxvl)(object)backingNode;
			layer.vdvqq(cr);
			hhnbh node = xscqq.gcdtg(cr);
			SetResolver(node);
		}

		public oieff kxvum()
		{
			return ((waxvl)(object)backingNode).kxvum();
		}

		/// <summary>
		/// The resolver holder starts null, so xscqq returns null until a resolver is stored. The
		/// layer holder starts empty and the registry starts with no handlers.
		/// </summary>
		private void Initialize()
		{
			resolverHolder = new qjcda<hhnbh>(null);
			nameGenerator = new ixuxf();
			layersHolder = new qjcda<IEnumerable<cuxuu>>(Enumerable.Empty<cuxuu>());
			handlers = new EventHandlerRegistrar();
			disposed = false;
		}

		/// <summary>
		/// UpdateLayers must run before the holder is replaced, because it compares against the
		/// layers of the old resolver; the new resolver is stored last.
		/// </summary>
		private void SetResolver(hhnbh newResolver)
		{
			UpdateLayers(newResolver);
			AttachResolver(newResolver);
			resolverHolder.vfeav(newResolver);
		}

		private void AttachResolver(hhnbh resolver)
		{
			Action<waxvl> action = delegate(waxvl child)
			{
				child.hnplu(resolver);
			};
			// Only children that implement waxvl are told about the new resolver through hnplu;
			// OfType skips the others.
			qlfed.ycxbk(resolver.xzggt().OfType<waxvl>(), action);
		}

		private void UpdateLayers(hhnbh r)
		{
			IEnumerable<cuxuu> current = Layers;
			cuxuu[] array = r.xzggt().OfType<cuxuu>().ToArray();
			// With old layers A and B and new layers B and C, added is C and removed is A, and the
			// holder then keeps B and C; acedh decides equality, and Except also drops duplicates.
			IEnumerable<cuxuu> added = array.Except(current, new acedh<cuxuu>());
			AttachHandlers(added);
			IEnumerable<cuxuu> removed = current.Except(array, new acedh<cuxuu>());
			DetachHandlers(removed);
			layersHolder.vfeav(array);
		}

		private void AttachHandlers(IEnumerable<cuxuu> added)
		{
			// Materialised once so the lazy Except result is not evaluated twice; the early return
			// skips the registry snapshot when there is nothing to attach.
			cuxuu[] array = added as cuxuu[] ?? added.ToArray();
			if (!array.Any())
			{
				return;
			}
			// The snapshot holds every registered key and delegate, so a new layer receives all
			// subscriptions made so far.
			IEnumerable<KeyValuePair<object, Delegate>> layerHandlersFrom = handlers.GetAll();
			Action<cuxuu> action = delegate(cuxuu layer)
			{
				dyvuy.kxdse(layer, layerHandlersFrom);
			};
			qlfed.ycxbk(array, action);
		}

		private void DetachHandlers(IEnumerable<cuxuu> removed)
		{
			cuxuu[] array = removed as cuxuu[] ?? removed.ToArray();
			if (!array.Any())
			{
				return;
			}
			// Same snapshot, used to unsubscribe each vanished layer from every registered
			// handler.
			IEnumerable<KeyValuePair<object, Delegate>> layerHandlersFrom = handlers.GetAll();
			Action<cuxuu> action = delegate(cuxuu layer)
			{
				dyvuy.qkncv(layer, layerHandlersFrom);
			};
			qlfed.ycxbk(array, action);
		}

		private void CreateBackingNode()
		{
			wynkw options = new wynkw();
			// tdjqn is copied from the configuration's scahc, so the configuration must be set
			// before this method runs.
			options.tdjqn = uhnhk.scahc;
			backingNode = new dpybl(neuad, options);
			((waxvl)(object)backingNode).ykqbm();
			// ykqbm runs on the plain node before any wrapping; ApplyFilter may then replace
			// backingNode with a filtered wrapper.
			ApplyFilter();
			// Links are created on the possibly filtered node from the resolver's current
			// children, which is why the constructor stores the resolver first.
			LinkChildren(((cukxo)backingNode).pquqe(), xscqq.xzggt());
			// Final wrapping; every forwarder reads this outer value.
			backingNode = new yfdag(dyvuy.fhqbm(backingNode));
		}

		private void ApplyFilter()
		{
			// With hbosb false, backingNode stays unfiltered.
			if (!uhnhk.hbosb)
			{
				return;
			}
			bxyga.nmaaw filter = new bxyga.nmaaw();
			filter.ydreh = IsVisible;
			filter.bbthy = IsNotHidden;
			// hgtds and vjlmt always return false. The other three hooks call back into this
			// instance and resolve nodes through the resolver whenever the filter invokes them.
			filter.hgtds = () => false;
			filter.vjlmt = () => false;
			filter.mnyjb = CanWriteContent;
			backingNode = dyvuy.frxds(backingNode, filter);
		}

		private bool IsHidden(wqmsy path)
		{
			// Resolves the path through tccpn, and so through the resolver, then asks cuplv.ssqkl
			// about the node.
			return cuplv.ssqkl(tccpn(path));
		}

		private void LinkChildren(onxet linkNode, IEnumerable<ejbpv> children)
		{
			// New links are created through the owner of linkNode (its mpmlb), which must
			// implement tyaqu.
			ejbpv owner = ((ghsrh)linkNode).mpmlb;
			// Aggregate works as a loop: the accumulator is returned unchanged, so every child is
			// linked directly under linkNode rather than chained. For children X and Y, two links
			// named after their neuad end up side by side.
			children.Aggregate(linkNode, delegate(onxet parent, ejbpv child)
			{
				qgalv properties = new qgalv();
				// The link records the child's root link node as a property, and tyjpo is then
				// called on the created node.
				properties.tpuyf("Extended property - link node target", (object)((cukxo)child).pquqe());
				((ghsrh)((tyaqu)owner).iqyud(child.neuad, parent, properties)).tyjpo();
				return parent;
			});
		}

		private static void RefreshRoot()
		{
			// Each drive yields a twfwx from the first character of its name and the full name, so
			// a drive named "C:\" gives "C" and "C:\". GetDrives runs on every call, so drive
			// changes show on the next read of asujq.
			twfwx[] drives = DriveInfo.GetDrives().Select((DriveInfo drive) => twfwx.bozkv(drive.Name.First().ToString(), drive.Name)).ToArray();
			// The drives' root link nodes become children of a node named with gxlui, which is
			// then passed through dyvuy.fhqbm.
			cuxuu root = dyvuy.fhqbm(new dpybl(gxlui, drives.Select((twfwx drive) => drive.pquqe()).Cast<ghsrh>().ToArray()));
			// The predicate accepts the proposed root only while the held value is null.
			rootHolder.ayurz((ejbpv)root, (ejbpv current, ejbpv proposed) => current == null);
		}

		private bool IsVisible(wqmsy exposedPath, ghsrh node)
		{
			// All four must hold: the node's qidfh is false, cuplv.ssqkl is false, the path passes
			// zpxao against this instance's root cwevv, and kxvum().netvx returns false for it.
			return !node.qidfh && !cuplv.ssqkl(node) && exposedPath.zpxao(((ghsrh)pquqe()).cwevv) && !kxvum().netvx(exposedPath);
		}

		private bool IsNotHidden(wqmsy path)
		{
			return !IsHidden(path);
		}

		private bool CanWriteContent(wqmsy path, NodeContent content)
		{
			// Content may be written only when the node at the path has qidfh false; the node is
			// resolved again through tccpn on each call.
			return !tccpn(path).qidfh;
		}
	}
}
