/*
 * Lets a derived class supply node-level behaviour (resolving, listing, existence, length,
 * content, timestamps) and wires it into a delegate-driven file system. xhuzf wraps the abstract
 * hooks and the overridable folder, file and root factories into a qnyrr.mefxw bundle. dsbxu
 * builds a qnyrr over that bundle, applies decorators and initializes the result. Separately, the
 * jbied behind the settings, the root folder and derived views is created once, on first use,
 * through a thread-safe Lazy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace scfmr
{
    public abstract class nrzxx : dlahu
    {
        #region Private members
        private const string GetAttributesName = "GetAttributes";
        private const string GetDateTimeInfoName = "GetDateTimeInfo";
        private const string GetChildrenForNodeName = "GetChildrenForNode";
        private const string ExistsName = "Exists";
        private const string GetLengthName = "GetLength";
        private const string GetContentName = "GetContent";
        #endregion

        #region Protected fields
        /// <summary>
        /// GetLength response default value
        /// </summary>
        protected const long fvudu = 0L;
        #endregion

        #region Private readonly members
        /// <summary>
        /// Shared by all instances; lniwd consults it only when the settings carry no non-empty
        /// name.
        /// </summary>
        private static readonly ydjcy NameResolver = new xdlaa();

        /// <summary>
        /// Starts as kfobo passed through cxtyt.ycumw. GetRootNode calls it on every request while
        /// parentNode is null.
        /// </summary>
        private readonly Func<wukkj> rootFolderFactory;
        /// <summary>
        /// Either a Lazy handed to the internal constructor, used as-is, or one built by CreateLazy
        /// over vjekw.
        /// </summary>
        private readonly Lazy<jbied> fileSystemLazy;
        /// <summary>
        /// Assigned only by the settings constructor, as a loerb result; the internal constructor
        /// leaves it unassigned.
        /// </summary>
        private readonly tlewe settings;
        #endregion

        #region Private fields
        /// <summary>
        /// Null until zfmcp is invoked; once set, GetRootNode returns it instead of building a
        /// root.
        /// </summary>
        private gkpay parentNode;
        /// <summary>
        /// Filled by dsbxu from xhuzf before the qnyrr is built, and replaceable through dgwjn.
        /// </summary>
        private qnyrr.mefxw fileSystemDelegates;
        #endregion

        #region Protected methods
        /// <summary>
        /// Reached through GetNodeDateTimeInfo after the node has been resolved to a wbqdu.
        /// </summary>
        protected abstract mancp xasxm(wbqdu node);

        /// <summary>
        /// Resolves one child by its local name; RepelteDorde wraps the result with cxfzq.wzdbq.
        /// </summary>
        protected abstract wbqdu uqbgo(string localName, wukkj parent);

        /// <summary>
        /// The returned sequence is fully enumerated and mapped to an array inside GetNodeChildren.
        /// </summary>
        protected abstract IEnumerable<wbqdu> mlmqm(wukkj parent, tsbbr filter);

        /// <summary>
        /// Called only for nodes on which neither rvzfn nor vzabr is set.
        /// </summary>
        protected abstract bool fjvcb(pydzh node, tsbbr nodeType);

        /// <summary>
        /// Skipped, returning 0, for tiexf nodes when the file system settings have mdqsx off.
        /// </summary>
        protected abstract long lqtxb(wbqdu node);

        /// <summary>
        /// Skipped for tiexf nodes when lyfsz is off. A null hnwyr on the result is filled in
        /// afterwards.
        /// </summary>
        protected abstract inush lqrqg(wbqdu node, jgrrh mode);
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor that uses default settings.
        /// </summary>
        protected nrzxx() : this(tlewe.ggvdx)
        {
        }

        /// <summary>
        /// Constructor that uses user defined settings.
        /// </summary>
        /// <param name="fileSystemSettings">Settings for operation of the file system.</param>
        protected nrzxx(tlewe fileSystemSettings) : this((Lazy<jbied>)null)
        {
            // Runs after the chained this(null), so fileSystemLazy already exists. Example: a null
            // argument with a non-null tlewe.ggvdx gives ggvdx.loerb(), and the lazy is not
            // touched. The lazy is read only when both are null.
            settings = (fileSystemSettings ?? tlewe.ggvdx ?? fileSystemLazy.Value.uysym).loerb();

            if (settings.fazxp)
            {
                // The lazy itself is handed over, not its value, so this does not force creation.
                lupis.oidyk(fileSystemLazy);
            }
        }

        internal nrzxx(Lazy<jbied> existingRFileSystem)
        {
            ngpus.ctnzy();
            try
            {
                jfvbd.ozcwc(cufpg.awzjp());
            }
            catch (rpgam ex)
            {
                // Only the message is carried over; the caught rpgam is not attached to the new
                // exception.
                throw new evcqm(ex.Message);
            }
            rootFolderFactory = kfobo;
            // Storing the wrapped delegate means ijhmz and GetRootNode see the ycumw result, not
            // raw kfobo.
            rootFolderFactory = cxtyt.ycumw<wukkj>(rootFolderFactory);
            parentNode = null;
            Func<jbied> createFileSystem = vjekw;
            createFileSystem = cxtyt.ycumw<jbied>(createFileSystem);
            // A supplied Lazy is shared rather than copied, so both owners see the same jbied.
            fileSystemLazy = existingRFileSystem ?? CreateLazy(createFileSystem);
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Returns settings of the file system.
        /// </summary>
        public tlewe fhwgr
        {
            get
            {
                // Forces creation of the jbied and reads its uysym, which need not be the same
                // object as the settings field exposed by ctxbe.
                return fuizl().uysym;
            }
        }

        /// <summary>
        /// Returns the root folder of the file system.
        /// </summary>
        public wukkj glvig
        {
            get
            {
                // Also forces creation; each read asks jbied.wuqjj again.
                return fileSystemLazy.Value.wuqjj();
            }
        }
        #endregion

        #region Protected properties
        /// <summary>
        /// Returns settings of the file system.
        /// </summary>
        protected tlewe ctxbe
        {
            get
            {
                return settings;
            }
        }
        #endregion

        #region Internal properties
        internal qnyrr.mefxw dgwjn
        {
            get
            {
                return fileSystemDelegates;
            }
            set
            {
                fileSystemDelegates = value;
            }
        }

        internal Func<wukkj> ijhmz
        {
            get
            {
                return rootFolderFactory;
            }
        }

        internal bool ifptq
        {
            get
            {
                // Reports whether the jbied exists without creating it.
                return jbbvg.IsValueCreated;
            }
        }

        internal Action<ncjmx> zfmcp
        {
            get
            {
                // Each read yields a new delegate bound to SetParentNode on this instance.
                return SetParentNode;
            }
        }

        internal Lazy<jbied> jbbvg
        {
            get
            {
                return fileSystemLazy;
            }
        }
        #endregion

        #region Internals
        internal jbied fuizl()
        {
            // The first call on any thread runs the lazy's factory. Concurrent first calls wait
            // for that single run.
            return jbbvg.Value;
        }
        #endregion

        #region Overrides
        internal override IEnumerable<wnyqm> nwdyv()
        {
            // As an iterator this defers fuizl until the sequence is enumerated, then yields
            // exactly one item.
            yield return fuizl();
        }

        public sealed override dlahu rfytp(pydzh node)
        {
            jbied derivedFileSystem = fuizl().hwwam(node);
            // hwwam runs immediately, so the derived jbied is built now. The Lazy only wraps a
            // finished value for dtcsl.
            return new dtcsl(new Lazy<jbied>(() => derivedFileSystem));
        }
        #endregion

        #region Virtual and Internal
        internal virtual string lniwd()
        {
            if (!string.IsNullOrEmpty(settings.cfvld))
            {
                return settings.cfvld;
            }
            // A non-empty cfvld wins. Null or empty falls through to the shared resolver.
            return NameResolver.sdjok<nrzxx>(this);
        }

        protected virtual tgtwq vraxk(wbqdu node)
        {
            return node.lkuol;
        }

        protected virtual wukkj wgxva(string name, wukkj parent)
        {
            return new wukkj(name, parent, (mancp)null, (tgtwq)null);
        }

        protected inush dvvgd(Stream stream)
        {
            // A protected route to the internal virtual zbsrj, so the stream-wrapping step can
            // still be overridden inside the assembly.
            return zbsrj(stream);
        }

        protected virtual bewjt rukhe(string name, wukkj parent)
        {
            return new bewjt(name, parent, (mancp)null, (tgtwq)null);
        }

        internal virtual wukkj kfobo()
        {
            // The root has no parent and goes through wgxva, so an override of wgxva also shapes
            // the root.
            return wgxva(global::k.z(31133), null);
        }

        internal virtual inush zbsrj(Stream stream)
        {
            return inush.hauoh(stream);
        }

        internal virtual jbied vjekw()
        {
            return jbied.vvsyh(this, settings);
        }
        #endregion

        #region FileSystem override
        internal uxegf dsbxu(params Func<uxegf, uxegf>[] decorators)
        {
            // The delegate bundle is stored before building, so dgwjn holds exactly the set the
            // new qnyrr receives.
            dgwjn = xhuzf();
            mvffx options = new mvffx();
            options.kofjo = true;
            options.pusxv = ijgbs.zxcmw;
            options.nhlks = ctxbe.manai;
            options.ufhin = ctxbe.fazxp;
            uxegf baseSystem = new qnyrr(lniwd(), options, dgwjn);
            // Decorators nest in array order. For [a, b] the result is b(a(base)). An empty array
            // leaves baseSystem unchanged.
            uxegf result = decorators.Aggregate(baseSystem,
                                                (current, decorator) => decorator(current));
            result = iznys.lpvmo(ctxbe, result);
            dggcr initializable = result as dggcr;
            if (initializable == null)
            {
                // If the outermost wrapper is not a dggcr, initialization falls back to the base
                // system. The cast throws if that is not one either.
                initializable = (dggcr)baseSystem;
            }
            // Called exactly once, whichever object was picked.
            initializable.uhtcn();
            return result;
        }

        /// <summary>
        /// Instantiates the delegates the file system works with.
        /// </summary>
        internal virtual qnyrr.mefxw xhuzf()
        {
            // Only the length delegate is wrapped here with gpfbd.ybzdg. The others get their
            // wrapping inside their own methods, or none. yztfm builds nodes through unnrr.heoqw
            // with a fixed node type and Normal attributes.
            return new qnyrr.mefxw
            {
                avrad = GetNodeAttributes,
                uahtg = GetNodeDateTimeInfo,
                vzbed = RepelteDorde,
                pbhau = GetNodeChildren,
                tajfa = NodeExists,
                mdwua = gpfbd.ybzdg<long>(new Func<ncjmx, long>(GetNodeLength), global::k.z(31389)),
                ntvde = GetNodeContent,
                mftsj = GetRootNode,
                irrlp = CreateFolder,
                wkrjv = CreateFile,
                yztfm = (name, parent, options) => unnrr.heoqw(((ncjmx)parent).okovc, (tsbbr)8, name, parent, new tgtwq(FileAttributes.Normal), null, options, null) as qtysi,
                yjlxt = CreateCallback(),
            };
        }
        #endregion

        #region Private static methods
        private static Lazy<jbied> CreateLazy(Func<jbied> factory)
        {
            // ExecutionAndPublication lets only one thread run the factory.
            return new Lazy<jbied>(factory, LazyThreadSafetyMode.ExecutionAndPublication);
        }

        private static qewld GetPlugin(ncjmx node)
        {
            // Throws InvalidCastException for nodes that are not dvodk.
            return ((dvodk)node).kkmsb;
        }
        #endregion

        #region Private instance methods
        private Action CreateCallback()
        {
            return hjdgc.loeiy(this);
        }

        private void SetParentNode(ncjmx node)
        {
            if (node == null)
            {
                // Rejects null so GetRootNode never falls back without notice after a parent was
                // meant to be set.
                throw new ArgumentException(global::k.z(31467));
            }
            parentNode = (gkpay)node;
        }

        private tgtwq GetNodeAttributes(ncjmx node)
        {
            // fdars receives two delegates: the subclass route through vraxk, and one that asks
            // the node's plugin. Which one runs is decided inside fdars.
            return gpfbd.fdars<tgtwq>(_ => vraxk(bgqpp.jqzqy<wbqdu>(node)),
                    global::k.z(31470),
                    () => GetPlugin(node).ifmzz<tgtwq>(node, global::k.z(31283)))
                .Invoke(node);
        }

        private mancp GetNodeDateTimeInfo(ncjmx node)
        {
            return gpfbd.fdars<mancp>(_ => xasxm(bgqpp.jqzqy<wbqdu>(node)),
                    global::k.z(31480),
                    () => GetPlugin(node).ifmzz<mancp>(node, global::k.z(31240)))
                .Invoke(node);
        }

        private ncjmx RepelteDorde(string name, gkpay parent)
        {
            return cxfzq.wzdbq(uqbgo(name, bgqpp.jqzqy<wukkj>(parent)));
        }

        private IEnumerable<ncjmx> GetNodeChildren(gkpay parent, tsbbr filter)
        {
            // ToArray forces mlmqm to run inside the ybzdg wrapper rather than later, when the
            // caller enumerates.
            return gpfbd.ybzdg<ncjmx[]>(_ => mlmqm(bgqpp.jqzqy<wukkj>(parent), filter)
                        .Select(child => child.mrsbi())
                        .ToArray(),
                    global::k.z(31432))
                .Invoke(parent);
        }

        private bool NodeExists(ncjmx node)
        {
            return gpfbd.ybzdg<bool>(_ =>
                    {
                        // rvzfn is checked first, so a node with both flags set counts as
                        // existing.
                        if (node.rvzfn)
                        {
                            return true;
                        }
                        if (node.vzabr)
                        {
                            return false;
                        }
                        return fjvcb(node.lkwoj.bbion(), node.hunkz);
                    },
                    global::k.z(31453))
                .Invoke(node);
        }

        private long GetNodeLength(ncjmx node)
        {
            // Uses fhwgr, so the lazy jbied is created if it is not yet.
            if (node.tiexf && !fhwgr.mdqsx)
            {
                return 0L;
            }
            return lqtxb(bgqpp.jqzqy<wbqdu>(node));
        }

        private inush GetNodeContent(ncjmx node, jgrrh mode)
        {
            return gpfbd.ybzdg<inush>(_ =>
                    {
                        wbqdu source = bgqpp.jqzqy<wbqdu>(node);
                        inush content;
                        if (node.tiexf && !fhwgr.lyfsz)
                        {
                            content = inush.vevqj();
                        }
                        else
                        {
                            content = lqrqg(source, mode);
                        }
                        // Fills hnwyr only if it is still null, so a value set by lqrqg or vevqj
                        // is kept.
                        if (content.hnwyr is null)
                        {
                            content.hnwyr = source.mrsbi();
                        }
                        return content;
                    },
                    global::k.z(31270))
                .Invoke(node);
        }

        private gkpay GetRootNode()
        {
            // When parentNode is null, every call builds a new root via rootFolderFactory and
            // converts it with xxufc.
            return parentNode ?? rootFolderFactory().xxufc();
        }

        private gkpay CreateFolder(string name, gkpay parent, wihfw options)
        {
            // The options argument is not passed on; only the name and resolved parent reach
            // wgxva.
            return wgxva(name, bgqpp.jqzqy<wukkj>(parent)).xxufc();
        }

        private fzbpo CreateFile(string name, gkpay parent, wihfw options)
        {
            // As with folders, options is dropped. The file comes from rukhe and is converted with
            // ygtni.
            return rukhe(name, bgqpp.jqzqy<wukkj>(parent)).ygtni();
        }
        #endregion
    }
}
