/*
 * Provides the node-level operations of the aebeg provider: attribute, time and content updates,
 * typed property get and set, node creation, path resolution, equality, disposal and the waxvl
 * handler slot. The three update methods share one shape: a closure builds a vvojb change record
 * from the node in hand and the provider's rafzv and urapm values, the closure is handed to
 * hslty.blbtc with a delegate that forwards the update to cisgn(node), and the finished call is
 * run with vvxjl(this). The path overloads resolve the path with lxgtt first. Changes to the nbvda
 * handler go through upmuy, and paths are resolved through pquqe, vbwpi and the pnssd cache, while
 * ggifv and ppsjq pass the jvasb nodes they touch on.
 */
namespace aymjo
{
    using System.Linq;

    internal abstract partial class aebeg : cuxuu, ejbpv, cjebi, tyaqu, System.IDisposable, cukxo, royzz, waxvl, System.IEquatable<aebeg>
    {
        public virtual ghsrh idpdj(ghsrh node, global::Rebex.IO.FileSystem.NodeAttributes attributes)
        {
            // Both locals are captured by the closure, so each run of apply chains its change onto
            // the previous one: original becomes the last vvojb record and current becomes the
            // node that qvy produced.
            ghsrh original = node, current = original;
            System.Action apply = () =>
            {
                vvojb change = new vvojb(original, null, null, null, null, default(wqmsy), null, null);
                change.mvmpu = current;
                change.ermpm = rafzv;
                change.gjxre = urapm;
                change.xfcfy = attributes;
                change.zyczi = change.qvy();
                current = change.zyczi;
                original = change;
            };
            // The final selector reads current when it is invoked, so the caller gets the node
            // left by the last run of apply, or the input node if apply never ran.
            return hslty.blbtc<global::System.Tuple<ghsrh, global::Rebex.IO.FileSystem.NodeAttributes>,
                global::System.Tuple<ghsrh, global::Rebex.IO.FileSystem.NodeAttributes>, ghsrh, ghsrh>(
                current, apply,
                new hndlh<global::System.Tuple<ghsrh, global::Rebex.IO.FileSystem.NodeAttributes>>(global::System.Tuple.Create(current, attributes)),
                pair => cisgn(pair.Item1).dhsai(pair.Item1, pair.Item2),
                task => task.aemph,
                task => uscdz(task), task => sbnpy(task),
                tvzag, ctilj, vkojz,
                result => current, null).vvxjl(this);
        }

        /// <summary>
        /// Resolves the path with lxgtt and then applies the attributes through idpdj, so both
        /// overloads share one update path.
        /// </summary>
        public virtual ghsrh wbnzg(wqmsy path, global::Rebex.IO.FileSystem.NodeAttributes attributes)
        {
            ghsrh node = lxgtt(path);
            return idpdj(node, attributes);
        }

        /// <summary>
        /// Same closure-and-blbtc pattern as idpdj, but the change record carries timeInfo in
        /// obgbb, and the result of qvy is stored in olykd.
        /// </summary>
        public virtual ghsrh vthza(ghsrh node, global::Rebex.IO.FileSystem.NodeTimeInfo timeInfo)
        {
            ghsrh original = node, current = original;
            System.Action apply = () =>
            {
                vvojb change = new vvojb(original, null, null, null, null, default(wqmsy), null, null);
                change.mvmpu = current;
                change.ermpm = rafzv;
                change.gjxre = urapm;
                change.obgbb = timeInfo;
                change.olykd = change.qvy();
                current = change.olykd;
                original = change;
            };
            return hslty.blbtc<global::System.Tuple<ghsrh, global::Rebex.IO.FileSystem.NodeTimeInfo>,
                global::System.Tuple<ghsrh, global::Rebex.IO.FileSystem.NodeTimeInfo>, ghsrh, ghsrh>(
                current, apply,
                new hndlh<global::System.Tuple<ghsrh, global::Rebex.IO.FileSystem.NodeTimeInfo>>(global::System.Tuple.Create(current, timeInfo)),
                pair => cisgn(pair.Item1).owygj(pair.Item1, pair.Item2),
                task => task.rrvtw,
                task => uscdz(task), task => sbnpy(task),
                aoizr, vtwdw, lxyvf,
                result => current, null).vvxjl(this);
        }

        public virtual ghsrh cwenf(wqmsy path, global::Rebex.IO.FileSystem.NodeTimeInfo timeInfo)
        {
            ghsrh node = lxgtt(path);
            return vthza(node, timeInfo);
        }

        /// <summary>
        /// Same pattern as idpdj, but the change record carries content in pjjow, and the new node
        /// is kept in upbkr before it replaces current.
        /// </summary>
        public virtual ghsrh zfyyp(ghsrh node, global::Rebex.IO.FileSystem.NodeContent content)
        {
            ghsrh original = node, current = original;
            global::System.Action apply = () =>
            {
                vvojb change = new vvojb(original, null, null, null, null, default(wqmsy), null, null);
                change.mvmpu = current;
                change.ermpm = rafzv;
                change.gjxre = urapm;
                change.pjjow = content;
                change.upbkr = change.qvy();
                current = change.upbkr;
                original = change;
            };
            return hslty.blbtc<global::System.Tuple<ghsrh, global::Rebex.IO.FileSystem.NodeContent>,
                global::System.Tuple<ghsrh, global::Rebex.IO.FileSystem.NodeContent>, ghsrh, ghsrh>(
                current, apply,
                new hndlh<global::System.Tuple<ghsrh, global::Rebex.IO.FileSystem.NodeContent>>(global::System.Tuple.Create(current, content)),
                pair => cisgn(pair.Item1).vyecb(pair.Item1, pair.Item2),
                task => task.tqtlh,
                task => uscdz(task), task => sbnpy(task),
                uavvi, eoifz, xubls,
                result => current, null).vvxjl(this);
        }

        public virtual ghsrh ziyps(wqmsy path, global::Rebex.IO.FileSystem.NodeContent content)
        {
            ghsrh node = lxgtt(path);
            return zfyyp(node, content);
        }

        /// <summary>
        /// Wraps the call to oddtm in a lambda so that hslty.hfqyn runs it with this provider. The
        /// three overloads below follow the same pattern with wfzpx, evbje and pignq.
        /// </summary>
        public virtual dmqrs iqyud(string name, onxet parent, qgalv options)
        {
            return hslty.hfqyn<dmqrs>(this, () => oddtm(name, parent, options));
        }
        
        public virtual ghsrh wvrma(global::Rebex.IO.FileSystem.NodeType type, string name, onxet parent, qgalv options)
        {
            return hslty.hfqyn<ghsrh>(this, () => wfzpx(type, name, parent, options));
        }

        public virtual rsthc ceyij(string name, onxet parent, qgalv options)
        {
            return hslty.hfqyn<rsthc>(this, () => evbje(name, parent, options));
        }

        public virtual onxet jhxbe(string name, onxet parent, qgalv options)
        {
            return hslty.hfqyn<onxet>(this, () => pignq(name, parent, options));
        }
        
        public virtual T tqpjr<T>(object node, string name)
        {
            // A node that is not a ghsrh gives a null target here; it is still packed into the
            // tuples and passed on.
            ghsrh target = node as ghsrh;
            
            // The value is boxed as object so the lambda can reassign it; the last selector
            // returns whatever vtxdy stored in it, which is then cast back to T.
            object value = default(T);
            return (T)hslty.blbtc<global::System.Tuple<ghsrh, string>, global::System.Tuple<ghsrh, string, object>,
                global::System.Tuple<ghsrh, string, object>, object>(value, () => value =
                vtxdy(global::System.Tuple.Create(target, name)).rtmjo,
                new hndlh<global::System.Tuple<ghsrh, string>>(global::System.Tuple.Create(target, name)),
                pair => cqwygkx.cdlci(pair.Item1, pair.Item2),
                task => task.rtmjo,
                result => uscdz(global::System.Tuple.Create(target, name, result)), task => sbnpy(task),
                pvblr, uofrs, fafgy,
                result => value, null).vvxjl(this);
        }
        
        public virtual void smoei<T>(object node, string name, T value)
        {
            ghsrh target = node as ghsrh;
            // Boxed once here so that the same object is both packed into the tuple and returned
            // by the final selector.
            object boxed = value;
            
            hslty.blbtc<global::System.Tuple<ghsrh, string, object>, global::System.Tuple<ghsrh, string, object>,
                global::System.Tuple<ghsrh, string>, object>(boxed, () => cqwygkx.xshue(target, name, value),
                new hndlh<global::System.Tuple<ghsrh, string, object>>(global::System.Tuple.Create(target, name, boxed)),
                triple => cqwygkx.wrdvx(triple.Item1, triple.Item2),
                task => task.hntly,
                result => uscdz(global::System.Tuple.Create(target, name)), task => sbnpy(task),
                pufmf, gtlmu, xgkby,
                result => boxed, null).vvxjl(this);
        }

        public void Dispose()
        {
            // The rtkap flag makes repeated Dispose calls do nothing. It is set only after
            // jedsu(true) returns, so if jedsu throws, a later Dispose call will run it again.
            if (rtkap) return;
            jedsu(true);
            global::System.GC.SuppressFinalize(this);
            rtkap = true;
        }

        public virtual global::System.Collections.Generic.IEnumerable<TNode> nbvmn<TNode>(global::System.Collections.Generic.IEnumerable<wqmsy> paths) where TNode : class, ghsrh
        {
            // The paths are copied into an array so that the index in Select matches each node
            // from rngvv with the path it came from.
            wqmsy[] pathArray = paths.ToArray();
            return rngvv(pathArray).Select((node, index) =>
            {
                // A node of another type becomes null here, and wlgqb still receives the path text
                // with that null. The closing ToArray runs wlgqb for every element at once rather
                // than lazily.
                TNode typed = node as TNode;
                wlgqb(pathArray[index].ToString(), typed);
                return typed;
            }).ToArray();
        }
        
        public virtual TNode hcaek<TNode>(wqmsy path) where TNode : class, ghsrh
        {
            TNode found = tccpn(path) as TNode;
            wlgqb(path.ToString(), found);
            return found;
        }
        
        /// <summary>
        /// A null source is ignored. Otherwise the attach step builds a vvojb record with the
        /// source and the provider's lnljw and qcric values, calls wgykn, and runs through upmuy.
        /// </summary>
        void royzz.sygqm(cuxuu source)
        {
            if (source == null) return;
            System.Action attach = () =>
            {
                vvojb change = new vvojb(null, null, null, null, null, default(wqmsy), null, null);
                change.adpbr = source;
                change.szmeq = lnljw;
                change.lxexp = qcric;
                change.wgykn();
            };
            upmuy(attach);
        }

        void waxvl.ykqbm()
        {
            // Sets the flag directly, without going through upmuy as the handler changes below do.
            dhdcy = true;
        }

        void waxvl.buoaw(hhnbh handler)
        {
            if (handler == null) return;
            upmuy(() =>
            {
                nbvda = handler;
            });
        }

        /// <summary>
        /// The handler is only checked for null; nbvda is cleared whatever handler it currently
        /// holds.
        /// </summary>
        void waxvl.hnplu(hhnbh handler)
        {
            if (handler == null) return;
            upmuy(() =>
            {
                nbvda = null;
            });
        }
        
        hhnbh waxvl.olfsk()
        {
            return nbvda;
        }
        
        /// <summary>
        /// The transform receives the current nbvda and its return value replaces it, all inside
        /// one upmuy call.
        /// </summary>
        void waxvl.vdvqq(global::System.Func<hhnbh, hhnbh> transformFunc)
        {
            if (transformFunc == null) throw new System.ArgumentNullException("transformFunc");
            upmuy(() =>
            {
                nbvda = transformFunc(nbvda);
            });
        }
        
        oieff waxvl.kxvum()
        {
            return aocgy;
        }

        public override string ToString()
        {
            return yvbhm.fpssw("Provider: {0} RootPath: {1}", GetType().Name, vkwvc);
        }
        
        public override bool Equals(object obj)
        {
            // The reference check comes first; any other aebeg instance is compared with the
            // IEquatable overload, and all other objects give false.
            if (this == obj) return true;
            aebeg other = obj as aebeg;
            return other != null && Equals(other);
        }
        
        public override int GetHashCode()
        {
            // The hash is taken from vmlxd alone.
            return vmlxd.GetHashCode();
        }
        
        public static bool operator ==(aebeg left, aebeg right)
        {
            // object.Equals handles the case where either side is null and otherwise calls the
            // virtual Equals(object), so the == operator and Equals agree.
            return object.Equals(left, right);
        }
        
        public static bool operator !=(aebeg left, aebeg right)
        {
            return !object.Equals(left, right);
        }

        protected virtual brgls xhjio()
        {
            return new brgls(zbhwr.mpfyg != bdgvi.dbcrj);
        }

        protected virtual brgls mlgiz()
        {
            return xhjio();
        }

        protected ghsrh vbwpi(string name, onxet parent)
        {
            // If wixmc finds an existing child, it is passed to ggifv first. The child path built
            // from the parent's cwevv is used only when nothing was found, in which case qnknr
            // looks the path up.
            ghsrh found = wixmc(name, parent);
            
            if (found != null) ggifv(new ghsrh[] { found });
            
            wqmsy path = ((ghsrh)parent).cwevv.uggow(name);
            return found ?? qnknr(path);
        }

        protected virtual dmqrs mgren(string name, onxet parent, qgalv options)
        {
            ghsrh target = null;
            // The target is read only when the options contain the pcsey key; a value that is not
            // a ghsrh becomes a null target.
            if (options.gvebv(pcsey)) target = options[pcsey] as ghsrh;
            return new zsjan(name, target, parent, null, null, null, null);
        }

        protected virtual rsthc nxtik(string name, onxet parent, qgalv options)
        {
            return new gkoqf(name, parent, null, null, null, null);
        }
        
        protected virtual onxet zczfg(string name, onxet parent, qgalv options)
        {
            return new xebjr(name, parent, null, null, false, null, null);
        }

        /// <summary>
        /// Returns hierarchical node for full path without throwing.
        /// </summary>
        /// <param name="path">Full path.</param>
        protected virtual ghsrh lxgtt(wqmsy path)
        {
            // The cjutz scope from zvijh stays open while tccpn runs and is disposed as soon as
            // tccpn returns.
            using (cjutz scope = cjutz.zvijh())
                return tccpn(path);
        }

        /// <summary>
        /// Gets full path for node.
        /// </summary>
        /// <param name="node">Changed node.</param>
        /// <returns>Full path without throwing.</returns>
        protected virtual wqmsy kxbch(ghsrh node)
        {
            // Nodes that arzal rejects are resolved by the object that ctpan returns for them.
            if (!arzal(node)) return ctpan(node).qcgog(node);

            global::System.Collections.Generic.Stack<string> names = new global::System.Collections.Generic.Stack<string>();
            ghsrh current = node;
            if (!gsqum) return vkwvc;
            
            onxet root = pquqe();
            // Walks up through pgiqu, pushing each name while jjjsq accepts the node. The loop
            // stops either at a node that jjjsq rejects or after the topmost node.
            for (; current != null; current = current.pgiqu)
            {
                if (!jjjsq(current, root))
                    break;

                names.Push(current.gxlco);
            }
            // Stack.ToArray lists the last item pushed first. So for c under b under a, pushing c,
            // b, a and then neuad gives the array [neuad, a, b, c] for igmex.
            names.Push(neuad);

            string path = hkvtd.igmex(names.ToArray());

            // If the walk stopped early, current is still set and the joined string is used as it
            // is; if it ran past the top node, the path is passed through aocgy.yevfy and its
            // second item is returned.
            return current != null ? (wqmsy) path : aocgy.yevfy((wqmsy) path).Item2;
        }

        /// <summary>
        /// Resolves given path to a node.
        /// </summary>
        /// <param name="path">Path to resolve.</param>
        /// <returns>Node (null if path can't be resolved).</returns>
        protected virtual ghsrh ejygk(wqmsy path)
        {
            // The root path maps straight to pquqe without a cache lookup or a walk.
            if (path.Equals(vkwvc))
                return pquqe();

            // The pnssd cache is consulted only when zbhwr.yczol is false.
            if (!zbhwr.yczol)
            {
                ghsrh cached = pnssd.ezwnh(path);
                if (cached != null)
                    return cached;
            }

            System.Collections.Generic.List<ghsrh> resolved = new System.Collections.Generic.List<ghsrh>();
            onxet parent = pquqe();
            bool skippedRoot = false;
            foreach (string segment in hkvtd.sinhk(path.pxgkx))
            {
                // The first segment from sinhk is skipped, and each later segment is resolved
                // under the previous one. For segments root, a, b, the loop resolves a, then b
                // under a.
                if (!skippedRoot)
                {
                    skippedRoot = true;
                    continue;
                }

                parent = vbwpi(segment, parent) as onxet;
                // Any missing or non-onxet segment ends the resolution with null, and ggifv is not
                // called for the nodes found so far.
                if (parent == null) return null;
                resolved.Add(parent);
            }

            string fileName = path.flnsg;
            // The final name comes from flnsg and is resolved under the last parent; only a full
            // success passes every resolved node to ggifv.
            ghsrh result = vbwpi(fileName, parent);
            if (result == null) return null;
            resolved.Add(result);
            ggifv(resolved);
            return result;
        }

        protected void ggifv(System.Collections.Generic.IEnumerable<ghsrh> nodes)
        {
            // A null sequence is ignored, and only the jvasb items are passed on with fjwcb.
            if (nodes == null) return;
            qlfed.ycxbk(nodes.OfType<jvasb>(), item => item.fjwcb());
        }

        protected System.Collections.Generic.IEnumerable<ghsrh> thwbo(System.Collections.Generic.IEnumerable<ghsrh> nodes)
        {
            if (nodes == null) return null;
            return qlfed.fagaa(nodes, node => node.Fhuhb());
        }

        protected virtual ghsrh wexsw(ghsrh source, ghsrh target)
        {
            if (arzal(source))
            {
                // The dgkjf table chooses the function by the target's eozae value. The set uses
                // acedh comparer rfiet, so if the result is the target itself, only one entry
                // reaches ppsjq.
                ghsrh result = dgkjf[target.eozae](source, target);
                System.Collections.Generic.HashSet<ghsrh> changed = new System.Collections.Generic.HashSet<ghsrh>(acedh<ghsrh>.rfiet);
                changed.Add(target);
                changed.Add(result);
                System.Collections.Generic.HashSet<ghsrh> toNotify = changed;
                ppsjq(toNotify);
                return result;
            }
            return ctpan(source).ieclj(source, target);
        }

        protected virtual void ppsjq(System.Collections.Generic.IEnumerable<ghsrh> toNotifyNodes)
        {
            // Unlike ggifv, this method throws on a null sequence.
            if (toNotifyNodes == null) throw new System.ArgumentNullException("toNotifyNodes");
            qlfed.ycxbk(toNotifyNodes.OfType<jvasb>(), item => item.yduwi());
        }
        
        /// <summary>
        /// Resolves all given paths to nodes.
        /// </summary>
        /// <param name="paths">Paths to resolve.</param>
        /// <returns>Nodes matching the paths, nulls where a path can't be resolved.</returns>
        protected virtual System.Collections.Generic.IEnumerable<ghsrh> xzkrw(System.Collections.Generic.IEnumerable<wqmsy> paths)
        {
            // ToList resolves every path once, right away, and keeps the input order.
            return paths.Select(tccpn).ToList();
        }

        protected virtual ghsrh avstg(ghsrh source, ghsrh targetParent, ref ghsrh created)
        {
            // Both branches assign created. For a parent that arzal rejects, the node made by
            // jdtbk is both stored in created and returned.
            if (!arzal(targetParent))
            {
                created = ctpan(targetParent).jdtbk(source, targetParent);
                return created;
            }

            qgalv options = ttkit(source);
            // The new node takes the source's eozae type and gxlco name. created is then passed to
            // ucupu and replaced by what ykila returns.
            created = wvrma(source.eozae, source.gxlco, targetParent as onxet, options);
            ucupu(created);
            created = ykila(created);

            // The sfxrs function chosen by the source's eozae produces the return value, which may
            // differ from created.
            return sfxrs[source.eozae](source, created);
        }

        protected virtual ghsrh ceqlm(ghsrh node, ghsrh other)
        {
            // The node is passed to fnmxk only when famks accepts it; otherwise it comes back
            // unchanged and other is ignored.
            return famks(node) ? fnmxk(node, other) : node;
        }
    }
}
