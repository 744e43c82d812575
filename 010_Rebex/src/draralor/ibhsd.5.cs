/*
 * Performs node operations (setting attributes, time info and content, creating nodes, reading and
 * writing named properties) and resolves paths to nodes. Most public operations copy their
 * arguments and this instance into a new scope object. They then pass that object's members and a
 * set of this class's methods to mgbju.tyhbb and run the returned call with wzjvs(this); the
 * creation methods instead pass one scope member to mgbju.oealv. Each path-based overload first
 * turns its path into a node through kfhxr and then calls its node-based overload. llixl walks a
 * path from the root node through rdxsv, and lsfec and mzhcl hand nodes of type pyjhy to
 * ssrqg.jfciu with different callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Rebex;
using Rebex.IO.FileSystem;


namespace draralor
{
    internal abstract partial class ibhsd : mhcfz, vnyuc, frrxi, djtzj, IDisposable, tlcfs, rarru, rozqo, IEquatable<ibhsd>
    {
        #region Public Members

        /// <summary>
        /// The scope keeps the target node, the attributes and this instance. toxac copies the
        /// target node and is passed both as the first argument and paired with the attributes in
        /// the tuple wrapped by oljsd. The method returns whatever wzjvs yields when run against
        /// this instance.
        /// </summary>
        public virtual mjaeq luhmi(mjaeq targetNode, NodeAttributes attributes)
        {
            var scope = new yvdci();
            scope.xxtrv = targetNode;
            scope.fjglq = attributes;
            scope.zffnf = this;
            scope.toxac = scope.xxtrv;

            var call = mgbju.tyhbb<Tuple<mjaeq, NodeAttributes>, Tuple<mjaeq, NodeAttributes>, mjaeq, mjaeq>(
                scope.toxac,
                scope.hzwfo,
                new oljsd<Tuple<mjaeq, NodeAttributes>>(Tuple.Create<mjaeq, NodeAttributes>(scope.toxac, scope.fjglq)),
                scope.vbytg,
                iqeal,
                xzwiw,
                qseaf,
                rgtxi,
                lthxr,
                wdktr,
                scope.bixoh,
                null);
            return call.wzjvs(this);
        }

        /// <summary>
        /// Nothing checks the node returned by kfhxr before it is handed to luhmi.
        /// </summary>
        public virtual mjaeq faejy(dxtkw path, NodeAttributes attributes)
        {
            var node = kfhxr(path);
            return luhmi(node, attributes);
        }

        /// <summary>
        /// Follows the same steps as luhmi, but pairs the node with a NodeTimeInfo and passes its
        /// own set of callbacks.
        /// </summary>
        public virtual mjaeq wiqxe(mjaeq targetNode, NodeTimeInfo timeInfo)
        {
            var scope = new sxjls();
            scope.yhhxb = targetNode;
            scope.sclyi = timeInfo;
            scope.bujzr = this;
            scope.vktqq = scope.yhhxb;

            var call = mgbju.tyhbb<Tuple<mjaeq, NodeTimeInfo>, Tuple<mjaeq, NodeTimeInfo>, mjaeq, mjaeq>(
                scope.vktqq,
                scope.yztzs,
                new oljsd<Tuple<mjaeq, NodeTimeInfo>>(Tuple.Create<mjaeq, NodeTimeInfo>(scope.vktqq, scope.sclyi)),
                scope.uqwfx,
                tyugu,
                jblka,
                abxav,
                bjnph,
                egqqt,
                nbjaz,
                scope.jzyrh,
                null);
            return call.wzjvs(this);
        }

        public virtual mjaeq aqbzi(dxtkw path, NodeTimeInfo timeInfo)
        {
            var node = kfhxr(path);
            return wiqxe(node, timeInfo);
        }

        /// <summary>
        /// Follows the same steps as luhmi, but pairs the node with a NodeContent and passes its
        /// own set of callbacks.
        /// </summary>
        public virtual mjaeq qrwne(mjaeq targetNode, NodeContent content)
        {
            var scope = new rcble();
            scope.miydf = targetNode;
            scope.hnain = content;
            scope.dqtiu = this;
            scope.uqpuo = scope.miydf;

            var call = mgbju.tyhbb<Tuple<mjaeq, NodeContent>, Tuple<mjaeq, NodeContent>, mjaeq, mjaeq>(
                scope.uqpuo,
                scope.tvyhh,
                new oljsd<Tuple<mjaeq, NodeContent>>(Tuple.Create<mjaeq, NodeContent>(scope.uqpuo, scope.hnain)),
                scope.jjapv,
                kaigq,
                jrppl,
                acjkl,
                xxbfx,
                peesr,
                sbzjh,
                scope.xycja,
                null);
            return call.wzjvs(this);
        }

        public virtual mjaeq iynxi(dxtkw path, NodeContent content)
        {
            var node = kfhxr(path);
            return qrwne(node, content);
        }

        /// <summary>
        /// The arguments live in the scope so that scope.ammjh, given to mgbju.oealv together with
        /// this instance, can reach them.
        /// </summary>
        public virtual xupth oaadk(string nodeName, arifr parent, rppwj parameters)
        {
            var scope = new rposw();
            scope.zfxxg = nodeName;
            scope.bmqkf = parent;
            scope.dbqmu = parameters;
            scope.sutet = this;
            return mgbju.oealv<xupth>(this, scope.ammjh);
        }

        /// <summary>
        /// Same pattern as oaadk, returning an xnque through scope.akwjo.
        /// </summary>
        public virtual xnque gunyl(string nodeName, arifr parent, rppwj parameters)
        {
            var scope = new lcmfi();
            scope.hdgmv = nodeName;
            scope.jwpou = parent;
            scope.hlbwd = parameters;
            scope.jytwa = this;
            return mgbju.oealv<xnque>(this, scope.akwjo);
        }

        /// <summary>
        /// Same pattern as oaadk, returning an arifr through scope.uxqdj.
        /// </summary>
        public virtual arifr trqzn(string nodeName, arifr parent, rppwj parameters)
        {
            var scope = new opssj();
            scope.hykpj = nodeName;
            scope.blbwz = parent;
            scope.ygdov = parameters;
            scope.yvzoh = this;
            return mgbju.oealv<arifr>(this, scope.uxqdj);
        }

        /// <summary>
        /// The node is cast with as, so an object that is not an mjaeq puts null into the tuple
        /// instead of throwing. The value starts as default(T), boxed into an object, and the
        /// object returned by wzjvs is cast back to T.
        /// </summary>
        public virtual T nvsmb<T>(object node, string propertyName)
        {
            var scope = new cmqyo<T>();
            scope.ntbhc = propertyName;
            scope.vjexf = this;
            scope.kmzfs = node as mjaeq;
            object value = default(T);

            var call = mgbju.tyhbb<Tuple<mjaeq, string>, Tuple<mjaeq, string, object>, Tuple<mjaeq, string, object>, object>(
                value,
                scope.hmbrm,
                new oljsd<Tuple<mjaeq, string>>(Tuple.Create<mjaeq, string>(scope.kmzfs, scope.ntbhc)),
                scope.oizft,
                rcwzu<T>,
                scope.mhqmc,
                rfjhi<T>,
                ubxiq,
                pfrsa,
                syzaj,
                scope.lerfn,
                null);
            return (T)call.wzjvs(this);
        }

        /// <summary>
        /// The boxed property value goes in both as the first argument and as the third tuple item,
        /// and the result of wzjvs is discarded.
        /// </summary>
        public virtual void qudog<T>(object node, string propertyName, T propertyValue)
        {
            var scope = new iakpr<T>();
            scope.avjkl = propertyName;
            scope.yubwg = propertyValue;
            scope.lhdiy = this;
            scope.tfikq = node as mjaeq;
            scope.rwpmp = scope.yubwg;

            var call = mgbju.tyhbb<Tuple<mjaeq, string, object>, Tuple<mjaeq, string, object>, Tuple<mjaeq, string>, object>(
                scope.rwpmp,
                scope.luhbs,
                new oljsd<Tuple<mjaeq, string, object>>(Tuple.Create<mjaeq, string, object>(scope.tfikq, scope.avjkl, scope.rwpmp)),
                scope.yzevw,
                scope.uvoun,
                scope.upyal,
                scope.vnwyr,
                gyjex,
                mrgaw,
                peahm,
                scope.febag,
                null);
            call.wzjvs(this);
        }

        /// <summary>
        /// zdonk makes repeat calls return early. It is set only after kdsvv(true) returns, so if
        /// kdsvv throws, the object stays unmarked and finalization is not suppressed.
        /// </summary>
        public void Dispose()
        {
            if (zdonk)
                return;
            kdsvv(true);
            GC.SuppressFinalize(this);

            zdonk = true;
        }

        /// <summary>
        /// ToArray enumerates paths once. The final ToArray runs each lookup and the scope.yxikn
        /// mapping at once, not on later enumeration.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<TNode> sntuj<TNode>(
            System.Collections.Generic.IEnumerable<dxtkw> paths)
            where TNode : class, mjaeq
        {
            var scope = new sblii<TNode>();
            scope.uxepd = paths.ToArray();
            return oedyl(scope.uxepd).Select<mjaeq, TNode>(scope.yxikn).ToArray();
        }

        /// <summary>
        /// The as cast gives null when the node found by rqbum is not a TNode, and that possibly
        /// null node goes to gkuhc with the path text. Unlike kfhxr, rqbum is not called inside the
        /// zhqly.snxgo block here.
        /// </summary>
        public virtual TNode lovxb<TNode>(dxtkw path)
            where TNode : class, mjaeq
        {
            var node = rqbum(path) as TNode;
            gkuhc(path.ToString(), node);
            return node;
        }

        /// <summary>
        /// A null node is ignored; otherwise scope.omeev is passed to tlujo.
        /// </summary>
        void rarru.vwolc(mhcfz node)
        {
            var scope = new tlmlz();
            scope.ojoaq = node;
            scope.yzllz = this;
            if (scope.ojoaq == null)
                return;
            tlujo(scope.omeev);
        }

        #endregion Public Members

        /// <summary>
        /// Only sets the vhmut flag.
        /// </summary>
        void rozqo.jtptb()
        {
            vhmut = true;
        }
        /// <summary>
        /// A null encoding is ignored; otherwise scope.juroi is passed to tlujo.
        /// </summary>
        void rozqo.hpynl(bejcd encoding)
        {
            var scope = new cvwyp();
            scope.unezu = encoding;
            scope.yemdr = this;
            if (scope.unezu == null)
                return;
            tlujo(scope.juroi);
        }
        /// <summary>
        /// A null encoding is ignored; otherwise scope.ocofk is passed to tlujo.
        /// </summary>
        void rozqo.mktgc(bejcd encoding)
        {
            var scope = new vjyut();
            scope.yjqxs = encoding;
            scope.oqfon = this;
            if (scope.yjqxs == null)
                return;
            tlujo(scope.ocofk);
        }
        bejcd rozqo.hekul()
        {
            return osraf;
        }
        /// <summary>
        /// Unlike the encoding methods above, a null transform throws ArgumentNullException instead
        /// of being ignored.
        /// </summary>
        void rozqo.ctopo(System.Func<bejcd, bejcd> transformFunc)
        {
            var scope = new ceqcp();
            scope.kabmb = transformFunc;
            scope.agqhf = this;
            if (scope.kabmb == null)
                throw new System.ArgumentNullException("transformFunc");
            tlujo(scope.pjiud);
        }
        pqplq rozqo.wecat()
        {
            return oohbs;
        }

        /// <summary>
        /// Builds the text from the runtime type name and dnvag through licmh.cubxy.
        /// </summary>
        public override string ToString()
        {
            return licmh.cubxy("Provider: {0} RootPath: {1}", new object[] { GetType().Name, dnvag });
        }

        #region Non-public Members

        /// <summary>
        /// Same scope pattern as oaadk, but it also stores the node type and returns a plain mjaeq
        /// through scope.kvmrl.
        /// </summary>
        public virtual mjaeq ienyy(NodeType nodeType, string nodeName, arifr parent, rppwj parameters)
        {
            var scope = new fmdwv();
            scope.tpcaj = nodeType;
            scope.pnpkc = nodeName;
            scope.kekvt = parent;
            scope.hmhza = parameters;
            scope.lujpc = this;
            return mgbju.oealv<mjaeq>(this, scope.kvmrl);
        }

        /// <summary>
        /// The null and same-reference checks come first. Any other ibhsd goes to the typed Equals
        /// overload, and objects of other types compare unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return obj is ibhsd && Equals((ibhsd)obj);
        }

        /// <summary>
        /// The hash depends only on wfmtt, so instances that compare equal must share that value
        /// for sets and dictionaries to find them.
        /// </summary>
        public override int GetHashCode()
        {
            return wfmtt.GetHashCode();
        }

        /// <summary>
        /// Static object.Equals counts two nulls as equal and one null as unequal, and otherwise
        /// calls the virtual Equals override.
        /// </summary>
        public static bool operator ==(ibhsd left, ibhsd right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(ibhsd left, ibhsd right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// The flag is true whenever trwra.eixln differs from jfdts.zkkym.
        /// </summary>
        protected virtual dhzpv ateos()
        {
            bool flag = (trwra.eixln != jfdts.zkkym);

            return new dhzpv(flag);
        }

        /// <summary>
        /// Returns ateos() unless a subclass overrides it separately.
        /// </summary>
        protected virtual dhzpv knrlv()
        {
            return ateos();
        }

        /// <summary>
        /// A node found by xiozl is passed to lsfec and returned. vcihu is used only when xiozl
        /// returns null. parent must not be null, because it is cast and dereferenced for uspbh
        /// even when a node was found.
        /// </summary>
        protected mjaeq rdxsv(string name, arifr parent)
        {
            var node = xiozl(name, parent);
            if (node != null)
                lsfec(new[] { node });
            dxtkw path = ((mjaeq)parent).uspbh.keqdo(name);
            return node ?? vcihu(path);
        }

        /// <summary>
        /// When parameters holds the key qhhkf, its value becomes the target node through an as
        /// cast, so a value that is not an mjaeq leaves the target null.
        /// </summary>
        protected virtual xupth dqczf(string nodeName, arifr parent, rppwj parameters)
        {
            mjaeq targetNode = null;
            if (parameters.bgvsw(qhhkf))
                targetNode = parameters[qhhkf] as mjaeq;
            return new gbibr(nodeName, targetNode, parent, null, null, null, null);
        }

        protected virtual xnque ccwhv(string nodeName, arifr parent, rppwj parameters)
        {
            return new grtof(nodeName, parent, null, null, null, null);
        }

        protected virtual arifr cynjj(string nodeName, arifr parent, rppwj parameters)
        {
            return new cpbbq(nodeName, parent, null, null, false, null, null);
        }

        /// <summary>
        /// rqbum runs inside the disposable from zhqly.snxgo, which is disposed whether rqbum
        /// returns or throws.
        /// </summary>
        protected virtual mjaeq kfhxr(dxtkw path)
        {
            using (zhqly.snxgo())
                return rqbum(path);
        }

        /// <summary>
        /// A node for which cafbn is false is handed to the object returned by fvths. Otherwise,
        /// when lsrhy is false, every node maps to dnvag.
        /// </summary>
        protected virtual dxtkw jvmsq(mjaeq node)
        {
            if (!cafbn(node))
                return fvths(node).hwogm(node);
            Stack<string> names = new Stack<string>();
            var current = node;

            if (!lsrhy)
                return dnvag;

            var root = ltbav();
            // The loop climbs ztjlc parents while nyzzq(current, root) holds. Example: node c
            // under b under the root, with nyzzq true for c and b and false for the root. The
            // stack gets c, then b, then lcjlf, and ToArray yields lcjlf, b, c for upmen.pzuqv to
            // join.
            while (current != null && nyzzq(current, root))
            {
                names.Push(current.fdaag);
                current = current.ztjlc;
            }

            names.Push(lcjlf);
            var parts = names.ToArray();
            string fullPath = upmen.pzuqv(parts);
            // If the climb stopped at a node, the joined path is returned as it is. If it ran past
            // the top and current became null, the path goes through oohbs.tfnwa and the second
            // tuple item is returned.
            if (current != null)
                return (dxtkw)fullPath;

            return oohbs.tfnwa((dxtkw)fullPath).Item2;
        }

        /// <summary>
        /// The path dnvag returns ltbav() at once. The mtodo cache is consulted only when
        /// trwra.snkzm is false.
        /// </summary>
        protected virtual mjaeq llixl(dxtkw path)
        {
            if (path.Equals(dnvag))
                return ltbav();

            mjaeq cached;
            if (!trwra.snkzm)
            {
                cached = mtodo.zngxz(path);
                if (cached != null)
                    return cached;
            }

            var nodes = new List<mjaeq>();
            arifr parent = ltbav();
            bool skipped = false;
            // The first segment is skipped because the walk already starts at ltbav(). Every other
            // segment of path.xicbo must resolve through rdxsv to an arifr, or the whole lookup
            // returns null.
            foreach (var segment in upmen.ggqhv(path.xicbo))
            {
                if (!skipped)
                {
                    skipped = true;
                    continue;
                }

                parent = rdxsv(segment, parent) as arifr;
                if (parent == null)
                    return null;
                nodes.Add((mjaeq)parent);
            }

            var name = path.dsogn;
            var node = rdxsv(name, parent);
            if (node == null)
                return null;

            // Intermediate nodes and the final node go to lsfec together. rdxsv has already passed
            // each node that xiozl found, so such nodes reach lsfec twice.
            nodes.Add(node);
            lsfec(nodes);

            return node;
        }

        /// <summary>
        /// Null input is ignored. Only items of type pyjhy are handed to ssrqg.jfciu, with hetak as
        /// the callback.
        /// </summary>
        protected void lsfec(System.Collections.Generic.IEnumerable<mjaeq> nodes)
        {
            if (nodes == null)
                return;

            var invalidated = nodes.OfType<pyjhy>();
            ssrqg.jfciu<pyjhy>(invalidated, hetak);
        }

        /// <summary>
        /// Returns null for null input; otherwise returns the result of ssrqg.forbw applied with
        /// wcwnl.
        /// </summary>
        protected System.Collections.Generic.IEnumerable<mjaeq> ixlea(System.Collections.Generic.IEnumerable<mjaeq> nodes)
        {
            if (nodes == null)
                return null;

            return ssrqg.forbw<mjaeq>(nodes, wcwnl);
        }

        /// <summary>
        /// A node for which cafbn is false is handed to the object from fvths. Otherwise a handler
        /// is chosen from rsptc by the target's ghuit.
        /// </summary>
        protected virtual mjaeq xwwtp(mjaeq sourceNode, mjaeq targetNode)
        {
            if (!cafbn(sourceNode))
                return fvths(sourceNode).fvsyz(sourceNode, targetNode);

            var handler = rsptc[targetNode.ghuit];
            var result = handler(sourceNode, targetNode);

            // The set uses the atmfx<mjaeq>.wtlij comparer, so a result that the comparer counts
            // as equal to the target is notified once.
            var toNotify = new HashSet<mjaeq>(atmfx<mjaeq>.wtlij)
            {
                targetNode,
                result
            };
            mzhcl(toNotify);

            return result;
        }

        /// <summary>
        /// Unlike lsfec, null input throws, and the callback is qkxkv.
        /// </summary>
        protected virtual void mzhcl(System.Collections.Generic.IEnumerable<mjaeq> toNotifyNodes)
        {
            if (toNotifyNodes == null)
                throw new System.ArgumentNullException("toNotifyNodes");

            var invalidated = toNotifyNodes.OfType<pyjhy>();
            ssrqg.jfciu<pyjhy>(invalidated, qkxkv);
        }

        /// <summary>
        /// ToList makes every rqbum lookup run now, not on later enumeration.
        /// </summary>
        protected virtual System.Collections.Generic.IEnumerable<mjaeq> lvzbm(System.Collections.Generic.IEnumerable<dxtkw> paths)
        {
            return paths.Select<dxtkw, mjaeq>(rqbum).ToList();
        }

        /// <summary>
        /// actualCreatedNode is assigned on both branches. Locally, the node is created by ienyy
        /// with parameters from myscd, passed to jaqvp, and replaced by the result of tjkzj before
        /// the otozv handler for the source's ghuit runs. The caller therefore holds the tjkzj
        /// result even if that handler throws.
        /// </summary>
        protected virtual mjaeq hekjt(mjaeq sourceNode, mjaeq parentNode, ref mjaeq actualCreatedNode)
        {
            if (!cafbn(parentNode))
            {
                actualCreatedNode = fvths(parentNode).jfksa(sourceNode, parentNode);
                return actualCreatedNode;
            }

            rppwj parameters = myscd(sourceNode);
            actualCreatedNode = ienyy(sourceNode.ghuit, sourceNode.fdaag, parentNode as arifr, parameters);
            jaqvp(actualCreatedNode);
            actualCreatedNode = tjkzj(actualCreatedNode);

            var handler = otozv[sourceNode.ghuit];
            return handler(sourceNode, actualCreatedNode);
        }

        /// <summary>
        /// Content is copied only when ltzgy(source) is true, and the source node is returned
        /// either way, since jsiha also returns its source.
        /// </summary>
        protected virtual mjaeq quywk(mjaeq source, mjaeq target)
        {
            return ltzgy(source)
                ? jsiha(source, target)
                : source;
        }
        /// <summary>
        /// The source stream is opened for reading through ceqlv.wmzwf, and the destination content
        /// for writing. The using blocks dispose the output stream, the content and the input in
        /// reverse order after CopyTo.
        /// </summary>
        protected virtual mjaeq jsiha(mjaeq sourceNode, mjaeq destinationNode)
        {
            using (var input = sourceNode.ceqlv.wmzwf(sourceNode, NodeContentParameters.ReadAccess).GetStream())
            using (var content = destinationNode.aitky(NodeContentParameters.WriteAccess))
            using (var output = content.GetStream())
                input.CopyTo(output);

            return sourceNode;
        }
        #endregion Non-public Members
    }
}
