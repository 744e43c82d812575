/*
 * Wraps QWN providers in decorator objects, rebuilds a stack of EZM decorators around a new
 * target, builds directory, file and link nodes, and walks a path to get or create each directory
 * above it. Event subscriptions are replayed from snapshots of key and delegate pairs. The static
 * constructor fills one table of add actions and one of remove actions, keyed by the same GZM
 * members, and TM and VM look each key up there. AM follows the JQ links from a VON provider and
 * passes the front of that chain, up to the last VON, to LC.M with DisposeProvider.
 */
#pragma warning disable
namespace Rebex.IO.FileSystem.Internal {
    using Rebex;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    internal static class IZM
    {
        /// <summary>
        /// Maps each GZM key to an action that casts the delegate to one event's handler type and
        /// adds it with +=. It is assigned once, in the static constructor, and only TM reads it.
        /// </summary>
        private static Dictionary<object, Action<QWN, Delegate>> addHandlers;
        /// <summary>
        /// Mirror of addHandlers with the same keys and casts, but each action uses -=. Only VM
        /// reads it.
        /// </summary>
        private static Dictionary<object, Action<QWN, Delegate>> removeHandlers;

        /// <summary>
        /// Both tables are filled before any member of IZM is first used, so TM and VM never see a
        /// null table. If either fill throws, for example on a duplicate key, type initialization
        /// fails and no IZM member can be used.
        /// </summary>
        static IZM()
        {
            InitializeAddHandlers();
            InitializeRemoveHandlers();
        }
        /// <summary>
        /// Guards against null and wraps N in a CMM built without a permission object. The internal
        /// overload below passes an explicit CMM.DMM instead.
        /// </summary>
        public static QWN WM(this QWN N)
        {
            if (N == null)
            {
                throw new ArgumentNullException("provider");
            }
            return new CMM(N);
        }
        /// <summary>
        /// Only a VON receives any handling; any other non-null IN returns at once.
        /// </summary>
        public static void AM(this IN N)
        {
            if (N == null)
            {
                throw new ArgumentNullException("vfsProvider");
            }
            VON vfsProvider = N as VON;
            if (vfsProvider == null)
            {
                return;
            }
            // The chain is copied to an array so it can be searched by index. Entry 0 is always
            // vfsProvider itself, and each later entry is reached through JQ.
            AWN[] chain = EnumerateProviderChain(vfsProvider).ToArray();
            // Because entry 0 is a VON, lastIndex is at least 0. For a chain [VON a, X b, VON c, X
            // d], lastIndex is 2.
            int lastIndex = Array.FindLastIndex<AWN>(chain, IsVfsProvider);
            // Take(lastIndex + 1) keeps the entries up to and including the last VON. In the
            // example above that is a, b and c, while d is left out of what LC.M receives.
            Rebex.Utils.LC.M<AWN>(chain.Take<AWN>(lastIndex + 1), DisposeProvider);
        }
        /// <summary>
        /// A lazy iterator that starts at the given provider and follows JQ until it yields null. A
        /// null start yields nothing.
        /// </summary>
        private static IEnumerable<AWN> EnumerateProviderChain(AWN provider)
        {
            for (; provider != null; provider = provider.JQ)
            {
                yield return provider;
            }
        }
        /// <summary>
        /// Rebuilds the chain of EZM decorators that starts at N so that it sits on top of M
        /// instead of the old innermost target. N must be an EZM and M must not be null, or an
        /// argument exception is thrown.
        /// </summary>
        public static QWN OM(this QWN N, QWN M)
        {
            EZM vfsProviderDecorator = N as EZM;
            if (vfsProviderDecorator == null)
            {
                throw new ArgumentException("vfsProviderDecorator");
            }
            if (M == null)
            {
                throw new ArgumentNullException("newTarget");
            }
            EZM decorator = vfsProviderDecorator;
            // Descends through YOE while the value is still an EZM. The first value that is not an
            // EZM ends the walk and is not kept.
            Stack<EZM> decorators = new Stack<EZM>();
            decorators.Push(decorator);
            while (decorator.YOE is EZM)
            {
                decorator = (EZM)decorator.YOE;
                decorators.Push(decorator);
            }
            // A stack enumerates the last pushed item first, so the innermost decorator is applied
            // first. For N = A with A.YOE = B and B.YOE as a plain provider, the result is
            // A.RB(B.RB(M)). If an RB call returns null, the next step receives M instead.
            return decorators.Aggregate(M, (target, item) =>
                item.RB(target ?? M));
        }
        /// <summary>
        /// Same null guard as the other wrappers. N is wrapped in a PNM.
        /// </summary>
        public static QWN DM(this QWN N)
        {
            if (N == null)
            {
                throw new ArgumentNullException("provider");
            }
            return new PNM(N);
        }
        /// <summary>
        /// Builds a node object of type M named U under parent I. A directory or file node is given
        /// the parent's FileSystemProvider when that is set, and N otherwise. O and D are optional.
        /// </summary>
        public static KVN CM(this IN N, Rebex.IO.FileSystem.NodeType M, string U, XN I, Rebex.IO.FileSystem.NodeAttributes Q, Rebex.IO.FileSystem.NodeTimeInfo L, EN O = null, object D = null)
        {
            IN provider = N;
            if (I != null)
            {
                if (((HN)I).FileSystemProvider != null)
                {
                    provider = ((HN)I).FileSystemProvider;
                }
            }
            switch (M)
            {
                case Rebex.IO.FileSystem.NodeType.Directory:
                    return new QVN(U, I, provider, Q, I == null, L, D);
                case Rebex.IO.FileSystem.NodeType.File:
                    LVN fileNode = new LVN(U, I, provider, Q, L, D);
                    return fileNode;
                case Rebex.IO.FileSystem.NodeType.Link:
                    HN linkTarget = null;
                    // The link target comes from O only when O is given and C reports the key. An
                    // entry that is not an HN also leaves linkTarget null.
                    if (O != null)
                    {
                        if (O.C("Extended property - link node target"))
                        {
                            linkTarget = O["Extended property - link node target"] as HN;
                        }
                    }
                    // Unlike the directory and file cases, the link node is always built with N,
                    // not with the provider taken from the parent.
                    return new WEM(U, linkTarget, I, N, Q, L, D);
            }
            // Any NodeType value other than Directory, File or Link reaches this line.
            throw new ArgumentException("Invalid node type");
        }
        /// <summary>
        /// Subscribes each snapshot pair's delegate to the event on N that matches its key, using
        /// addHandlers.
        /// </summary>
        public static void TM(this QWN N, IEnumerable<KeyValuePair<object, Delegate>> M)
        {
            if (N == null)
            {
                throw new ArgumentNullException("provider");
            }
            if (M == null)
            {
                throw new ArgumentNullException("eventRegistrationSnapshot");
            }
            // A key missing from addHandlers throws KeyNotFoundException. A delegate whose type
            // does not match the key's handler type throws InvalidCastException in the action.
            Rebex.Utils.LC.M(M, registration =>
                addHandlers[registration.Key](N, registration.Value));
        }
        /// <summary>
        /// Reverse of TM: each pair's delegate is unsubscribed through removeHandlers. The same
        /// KeyNotFoundException and InvalidCastException cases apply, so pass the same snapshot
        /// that was given to TM.
        /// </summary>
        public static void VM(this QWN N, IEnumerable<KeyValuePair<object, Delegate>> M)
        {
            if (N == null)
            {
                throw new ArgumentNullException("provider");
            }
            if (M == null)
            {
                throw new ArgumentNullException("eventRegistrationSnapshot");
            }
            Rebex.Utils.LC.M(M, registration =>
                removeHandlers[registration.Key](N, registration.Value));
        }
        /// <summary>
        /// Both arguments are required. N is wrapped in an OMM that also holds the log writer.
        /// </summary>
        public static QWN RM(this QWN N, Rebex.ILogWriter M)
        {
            if (N == null)
            {
                throw new ArgumentNullException("provider");
            }
            if (M == null)
            {
                throw new ArgumentNullException("logWriter");
            }
            return new OMM(N, M);
        }
        /// <summary>
        /// Null check, then N is wrapped in a JMM.
        /// </summary>
        public static QWN JM(this QWN N)
        {
            if (N == null)
            {
                throw new ArgumentNullException("provider");
            }
            return new JMM(N);
        }
        /// <summary>
        /// Null check, then N is wrapped in a ZZM.
        /// </summary>
        public static QWN BM(this QWN N)
        {
            if (N == null)
            {
                throw new ArgumentNullException("provider");
            }
            return new ZZM(N);
        }
        /// <summary>
        /// Same as the public WM, but hands the given CMM.DMM permissions to the CMM constructor.
        /// </summary>
        internal static QWN WM(this QWN N, CMM.DMM M)
        {
            if (N == null)
            {
                throw new ArgumentNullException("provider");
            }
            return new CMM(N, M);
        }
        internal static QWN PY(this QWN N)
        {
            if (N == null)
            {
                throw new ArgumentNullException("provider");
            }
            // Each of the five predicates returns false whatever arguments it receives.
            CMM.DMM permissions = new CMM.DMM
            {
                CreateProhibited = ((path, node) => false),
                DeleteProhibited = (path => false),
                MakeDirectoryProhibited = (() => false),
                MakeLinkProhibited = (() => false),
                SetContentProhibited = ((path, content) => false)
            };
            return WM(N, permissions);
        }
        /// <summary>
        /// Returns one XN per path taken from M.KE, reusing an existing node or creating one. Each
        /// result becomes the parent for the next step, and the last one is returned.
        /// </summary>
        internal static XN EY(this IN N, RN M)
        {
            if (N == null)
            {
                throw new ArgumentNullException("vfsProvider");
            }
            // Throws when RN.HZ reports M or when M.AE is true, before any lookup is made.
            if (RN.HZ(M) || M.AE)
            {
                throw new ArgumentException("newDirectoryPath");
            }
            RN nearestAncestor = M.KE;
            XN directory = null;
            // Two FspOperationContext scopes are opened, Q first and then D. The using blocks
            // dispose them in the reverse order, even when the loop throws.
            using (FspOperationContext.Q())
            {
                using (FspOperationContext.D())
                {
                    // Runs once per index from 0 to CE() - 1. If CE() returns 0, the loop is
                    // skipped and the method returns null.
                    for (int i = 0; (i < nearestAncestor.CE()); i++)
                    {
                        RN ancestorPath = nearestAncestor.TE(i);
                        HN node = N.CK(ancestorPath);
                        if (node != null)
                        {
                            // A found node with FG set is replaced by the result of casting it to
                            // KN and calling MN.
                            if (node.FG)
                            {
                                node = ((KN)node).MN();
                            }
                        }
                        // When no node is found, LK gets UE, the directory from the previous step
                        // (null on the first step) and a new empty EN. The result is cast to XN,
                        // which throws InvalidCastException if it is not a directory node.
                        directory = (XN)(node ?? N.LK(ancestorPath.UE, directory, new EN()));
                    }
                }
            }
            // For CE() == 3, steps 0, 1 and 2 run in order, and the XN from step 2 is returned.
            return directory;
        }
        /// <summary>
        /// Predicate for Array.FindLastIndex in AM: true only for a VON.
        /// </summary>
        private static bool IsVfsProvider(AWN provider)
        {
            return provider is VON;
        }
        /// <summary>
        /// Calls Dispose on the provider given to it. It is the action AM passes to LC.M.
        /// </summary>
        private static void DisposeProvider(AWN provider)
        {
            provider.Dispose();
        }
        /// <summary>
        /// Each entry pairs a GZM key with an action that casts the stored Delegate to that event's
        /// exact handler type before adding it. A mismatched delegate therefore fails at the cast,
        /// not later when the event is raised.
        /// </summary>
        private static void InitializeAddHandlers()
        {
            Dictionary<object, Action<QWN, Delegate>> handlers = new Dictionary<object, Action<QWN, Delegate>>();
            handlers.Add(GZM.N, (provider, handler) => { provider.FM += (EventHandler<QTN<object>>)handler; });
            handlers.Add(GZM.U, (provider, handler) => { provider.KM += (EventHandler<PDN<XN>>)handler; });
            handlers.Add(GZM.M, (provider, handler) => { provider.SM += (EventHandler<PDN<XN>>)handler; });
            handlers.Add(GZM.I, (provider, handler) => { provider.QM += (EventHandler<QTN<IEnumerable<RN>>>)handler; });
            handlers.Add(GZM.Q, (provider, handler) => { provider.WM += (EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>>)handler; });
            handlers.Add(GZM.L, (provider, handler) => { provider.AM += (EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>>)handler; });
            handlers.Add(GZM.O, (provider, handler) => { provider.LM += (EventHandler<QTN<RN>>)handler; });
            handlers.Add(GZM.D, (provider, handler) => { provider.OM += (EventHandler<PDN<Tuple<RN, HN>>>)handler; });
            handlers.Add(GZM.C, (provider, handler) => { provider.DM += (EventHandler<PDN<Tuple<RN, HN>>>)handler; });
            handlers.Add(GZM.J, (provider, handler) => { provider.CM += (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.B, (provider, handler) => { provider.TM += (EventHandler<PDN<Tuple<HN, bool>>>)handler; });
            handlers.Add(GZM.PE, (provider, handler) => { provider.VM += (EventHandler<PDN<Tuple<HN, bool>>>)handler; });
            handlers.Add(GZM.EE, (provider, handler) => { provider.RM += (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.ZE, (provider, handler) => { provider.JM += (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.GE, (provider, handler) => { provider.BM += (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.NE, (provider, handler) => { provider.PY += (EventHandler<QTN<Tuple<string, HN>>>)handler; });
            handlers.Add(GZM.ME, (provider, handler) => { provider.EY += (EventHandler<PDN<Tuple<string, HN>>>)handler; });
            handlers.Add(GZM.YE, (provider, handler) => { provider.ZY += (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.UE, (provider, handler) => { provider.GY += (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.IE, (provider, handler) => { provider.NY += (EventHandler<PDN<Tuple<HN, RN>>>)handler; });
            handlers.Add(GZM.HE, (provider, handler) => { provider.MY += (EventHandler<PDN<Tuple<HN, RN>>>)handler; });
            handlers.Add(GZM.XE, (provider, handler) => { provider.YY += (EventHandler<QTN<Tuple<HN, HN>>>)handler; });
            handlers.Add(GZM.FE, (provider, handler) => { provider.UY += (EventHandler<PDN<Tuple<RN, HN, HN>>>)handler; });
            handlers.Add(GZM.KE, (provider, handler) => { provider.IY += (EventHandler<PDN<Tuple<HN, HN>>>)handler; });
            handlers.Add(GZM.SE, (provider, handler) => { provider.HY += (EventHandler<QTN<Tuple<HN, HN>>>)handler; });
            handlers.Add(GZM.QE, (provider, handler) => { provider.XY += (EventHandler<PDN<Tuple<HN, HN>>>)handler; });
            handlers.Add(GZM.WE, (provider, handler) => { provider.FY += (EventHandler<PDN<Tuple<HN, HN>>>)handler; });
            handlers.Add(GZM.AE, (provider, handler) => { provider.KY += (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.LE, (provider, handler) => { provider.SY += (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.OE, (provider, handler) => { provider.QY += (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.DE, (provider, handler) => { provider.WY += (EventHandler<QTN<Tuple<HN, NodeContent>>>)handler; });
            handlers.Add(GZM.CE, (provider, handler) => { provider.AY += (EventHandler<PDN<Tuple<HN, NodeContent>>>)handler; });
            handlers.Add(GZM.TE, (provider, handler) => { provider.LY += (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.VE, (provider, handler) => { provider.OY += (EventHandler<QTN<Tuple<HN, NodeAttributes>>>)handler; });
            handlers.Add(GZM.RE, (provider, handler) => { provider.DY += (EventHandler<PDN<Tuple<HN, NodeAttributes>>>)handler; });
            handlers.Add(GZM.JE, (provider, handler) => { provider.CY += (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.BE, (provider, handler) => { provider.EU += (EventHandler<QTN<Tuple<HN, NodeTimeInfo>>>)handler; });
            handlers.Add(GZM.PZ, (provider, handler) => { provider.ZU += (EventHandler<PDN<Tuple<HN, NodeTimeInfo>>>)handler; });
            handlers.Add(GZM.EZ, (provider, handler) => { provider.GU += (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.ZZ, (provider, handler) => { provider.NU += (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.GZ, (provider, handler) => { provider.MU += (EventHandler<PDN<Tuple<HN, long>>>)handler; });
            handlers.Add(GZM.NZ, (provider, handler) => { provider.YU += (EventHandler<PDN<Tuple<HN, long>>>)handler; });
            handlers.Add(GZM.MZ, (provider, handler) => { provider.UU += (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.YZ, (provider, handler) => { provider.IU += (EventHandler<PDN<Tuple<HN, NodeAttributes>>>)handler; });
            handlers.Add(GZM.UZ, (provider, handler) => { provider.HU += (EventHandler<PDN<Tuple<HN, NodeAttributes>>>)handler; });
            handlers.Add(GZM.IZ, (provider, handler) => { provider.XU += (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.HZ, (provider, handler) => { provider.FU += (EventHandler<PDN<Tuple<HN, NodeTimeInfo>>>)handler; });
            handlers.Add(GZM.XZ, (provider, handler) => { provider.KU += (EventHandler<PDN<Tuple<HN, NodeTimeInfo>>>)handler; });
            handlers.Add(GZM.FZ, (provider, handler) => { provider.SU += (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.KZ, (provider, handler) => { provider.QU += (EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>>)handler; });
            handlers.Add(GZM.SZ, (provider, handler) => { provider.WU += (EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>>)handler; });
            handlers.Add(GZM.QZ, (provider, handler) => { provider.AU += (EventHandler<QTN<Tuple<HN, NodeContentParameters>>>)handler; });
            handlers.Add(GZM.WZ, (provider, handler) => { provider.LU += (EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>>)handler; });
            handlers.Add(GZM.AZ, (provider, handler) => { provider.OU += (EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>>)handler; });
            handlers.Add(GZM.LZ, (provider, handler) => { provider.TY += (EventHandler<QTN<Tuple<HN, string>>>)handler; });
            handlers.Add(GZM.OZ, (provider, handler) => { provider.VY += (EventHandler<PDN<Tuple<HN, string, object>>>)handler; });
            handlers.Add(GZM.DZ, (provider, handler) => { provider.RY += (EventHandler<PDN<Tuple<HN, string, object>>>)handler; });
            handlers.Add(GZM.CZ, (provider, handler) => { provider.JY += (EventHandler<QTN<Tuple<HN, string, object>>>)handler; });
            handlers.Add(GZM.TZ, (provider, handler) => { provider.BY += (EventHandler<PDN<Tuple<HN, string, object>>>)handler; });
            handlers.Add(GZM.VZ, (provider, handler) => { provider.PU += (EventHandler<PDN<Tuple<HN, string>>>)handler; });
            // The table is built locally and only then stored in the field, so addHandlers is
            // never seen half filled.
            addHandlers = handlers;
        }
        /// <summary>
        /// Must hold exactly the keys of addHandlers with the same casts, so that anything TM
        /// subscribed can be removed by VM.
        /// </summary>
        private static void InitializeRemoveHandlers()
        {
            Dictionary<object, Action<QWN, Delegate>> handlers = new Dictionary<object, Action<QWN, Delegate>>();
            handlers.Add(GZM.N, (provider, handler) => { provider.FM -= (EventHandler<QTN<object>>)handler; });
            handlers.Add(GZM.U, (provider, handler) => { provider.KM -= (EventHandler<PDN<XN>>)handler; });
            handlers.Add(GZM.M, (provider, handler) => { provider.SM -= (EventHandler<PDN<XN>>)handler; });
            handlers.Add(GZM.I, (provider, handler) => { provider.QM -= (EventHandler<QTN<IEnumerable<RN>>>)handler; });
            handlers.Add(GZM.Q, (provider, handler) => { provider.WM -= (EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>>)handler; });
            handlers.Add(GZM.L, (provider, handler) => { provider.AM -= (EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>>)handler; });
            handlers.Add(GZM.O, (provider, handler) => { provider.LM -= (EventHandler<QTN<RN>>)handler; });
            handlers.Add(GZM.D, (provider, handler) => { provider.OM -= (EventHandler<PDN<Tuple<RN, HN>>>)handler; });
            handlers.Add(GZM.C, (provider, handler) => { provider.DM -= (EventHandler<PDN<Tuple<RN, HN>>>)handler; });
            handlers.Add(GZM.J, (provider, handler) => { provider.CM -= (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.B, (provider, handler) => { provider.TM -= (EventHandler<PDN<Tuple<HN, bool>>>)handler; });
            handlers.Add(GZM.PE, (provider, handler) => { provider.VM -= (EventHandler<PDN<Tuple<HN, bool>>>)handler; });
            handlers.Add(GZM.EE, (provider, handler) => { provider.RM -= (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.ZE, (provider, handler) => { provider.JM -= (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.GE, (provider, handler) => { provider.BM -= (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.NE, (provider, handler) => { provider.PY -= (EventHandler<QTN<Tuple<string, HN>>>)handler; });
            handlers.Add(GZM.ME, (provider, handler) => { provider.EY -= (EventHandler<PDN<Tuple<string, HN>>>)handler; });
            handlers.Add(GZM.YE, (provider, handler) => { provider.ZY -= (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.UE, (provider, handler) => { provider.GY -= (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.IE, (provider, handler) => { provider.NY -= (EventHandler<PDN<Tuple<HN, RN>>>)handler; });
            handlers.Add(GZM.HE, (provider, handler) => { provider.MY -= (EventHandler<PDN<Tuple<HN, RN>>>)handler; });
            handlers.Add(GZM.XE, (provider, handler) => { provider.YY -= (EventHandler<QTN<Tuple<HN, HN>>>)handler; });
            handlers.Add(GZM.FE, (provider, handler) => { provider.UY -= (EventHandler<PDN<Tuple<RN, HN, HN>>>)handler; });
            handlers.Add(GZM.KE, (provider, handler) => { provider.IY -= (EventHandler<PDN<Tuple<HN, HN>>>)handler; });
            handlers.Add(GZM.SE, (provider, handler) => { provider.HY -= (EventHandler<QTN<Tuple<HN, HN>>>)handler; });
            handlers.Add(GZM.QE, (provider, handler) => { provider.XY -= (EventHandler<PDN<Tuple<HN, HN>>>)handler; });
            handlers.Add(GZM.WE, (provider, handler) => { provider.FY -= (EventHandler<PDN<Tuple<HN, HN>>>)handler; });
            handlers.Add(GZM.AE, (provider, handler) => { provider.KY -= (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.LE, (provider, handler) => { provider.SY -= (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.OE, (provider, handler) => { provider.QY -= (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.DE, (provider, handler) => { provider.WY -= (EventHandler<QTN<Tuple<HN, NodeContent>>>)handler; });
            handlers.Add(GZM.CE, (provider, handler) => { provider.AY -= (EventHandler<PDN<Tuple<HN, NodeContent>>>)handler; });
            handlers.Add(GZM.TE, (provider, handler) => { provider.LY -= (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.VE, (provider, handler) => { provider.OY -= (EventHandler<QTN<Tuple<HN, NodeAttributes>>>)handler; });
            handlers.Add(GZM.RE, (provider, handler) => { provider.DY -= (EventHandler<PDN<Tuple<HN, NodeAttributes>>>)handler; });
            handlers.Add(GZM.JE, (provider, handler) => { provider.CY -= (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.BE, (provider, handler) => { provider.EU -= (EventHandler<QTN<Tuple<HN, NodeTimeInfo>>>)handler; });
            handlers.Add(GZM.PZ, (provider, handler) => { provider.ZU -= (EventHandler<PDN<Tuple<HN, NodeTimeInfo>>>)handler; });
            handlers.Add(GZM.EZ, (provider, handler) => { provider.GU -= (EventHandler<PDN<HN>>)handler; });
            handlers.Add(GZM.ZZ, (provider, handler) => { provider.NU -= (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.GZ, (provider, handler) => { provider.MU -= (EventHandler<PDN<Tuple<HN, long>>>)handler; });
            handlers.Add(GZM.NZ, (provider, handler) => { provider.YU -= (EventHandler<PDN<Tuple<HN, long>>>)handler; });
            handlers.Add(GZM.MZ, (provider, handler) => { provider.UU -= (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.YZ, (provider, handler) => { provider.IU -= (EventHandler<PDN<Tuple<HN, NodeAttributes>>>)handler; });
            handlers.Add(GZM.UZ, (provider, handler) => { provider.HU -= (EventHandler<PDN<Tuple<HN, NodeAttributes>>>)handler; });
            handlers.Add(GZM.IZ, (provider, handler) => { provider.XU -= (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.HZ, (provider, handler) => { provider.FU -= (EventHandler<PDN<Tuple<HN, NodeTimeInfo>>>)handler; });
            handlers.Add(GZM.XZ, (provider, handler) => { provider.KU -= (EventHandler<PDN<Tuple<HN, NodeTimeInfo>>>)handler; });
            handlers.Add(GZM.FZ, (provider, handler) => { provider.SU -= (EventHandler<QTN<HN>>)handler; });
            handlers.Add(GZM.KZ, (provider, handler) => { provider.QU -= (EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>>)handler; });
            handlers.Add(GZM.SZ, (provider, handler) => { provider.WU -= (EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>>)handler; });
            handlers.Add(GZM.QZ, (provider, handler) => { provider.AU -= (EventHandler<QTN<Tuple<HN, NodeContentParameters>>>)handler; });
            handlers.Add(GZM.WZ, (provider, handler) => { provider.LU -= (EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>>)handler; });
            handlers.Add(GZM.AZ, (provider, handler) => { provider.OU -= (EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>>)handler; });
            handlers.Add(GZM.LZ, (provider, handler) => { provider.TY -= (EventHandler<QTN<Tuple<HN, string>>>)handler; });
            handlers.Add(GZM.OZ, (provider, handler) => { provider.VY -= (EventHandler<PDN<Tuple<HN, string, object>>>)handler; });
            handlers.Add(GZM.DZ, (provider, handler) => { provider.RY -= (EventHandler<PDN<Tuple<HN, string, object>>>)handler; });
            handlers.Add(GZM.CZ, (provider, handler) => { provider.JY -= (EventHandler<QTN<Tuple<HN, string, object>>>)handler; });
            handlers.Add(GZM.TZ, (provider, handler) => { provider.BY -= (EventHandler<PDN<Tuple<HN, string, object>>>)handler; });
            handlers.Add(GZM.VZ, (provider, handler) => { provider.PU -= (EventHandler<PDN<Tuple<HN, string>>>)handler; });
            // As with addHandlers, the field is set only after every entry has been added.
            removeHandlers = handlers;
        }
    }
}
#pragma warning restore
