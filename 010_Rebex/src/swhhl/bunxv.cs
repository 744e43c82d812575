/*
 * Static helpers that build and rearrange `lynia` providers and the nodes they hold. Several
 * methods check their arguments and wrap a provider in one decorator type. `cwkoo` rebuilds a
 * chain of `ddich` decorators around a new target, and `tuyub` disposes part of a `Parent` chain
 * that starts at a `dxcsg`. Two matching tables keyed by `klbup` members attach and detach
 * handlers on a provider's events, so one snapshot of key/handler pairs can be attached with
 * `jqnoz` and detached with `fqmgu`. The rest create nodes of a given `NodeType` and find or
 * create directory nodes through a `jqsat` provider, with lookups done inside `ojsfk` scopes.
 */
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.IO.FileSystem;

namespace swhhl
{
    [nrxir]
    static class bunxv
    {
        /// <summary>
        /// Maps each `klbup` key to an action that casts the stored handler to the exact
        /// `EventHandler&lt;...&gt;` type of one `lynia` event and adds it to that event. The cast
        /// happens on each call, so a handler of another delegate type throws
        /// `InvalidCastException` when the action runs, not when the table is built. A key added
        /// twice would make the initializer throw and leave the class unusable. Every key here must
        /// also appear in `eventUnsubscribers` with the same event and handler type.
        /// </summary>
        static Dictionary<object, jfwwb<lynia, Delegate>> eventSubscribers = new Dictionary<object, jfwwb<lynia, Delegate>>()
          {
                { klbup.fhpkv, delegate(lynia provider, Delegate handler) { provider.kfydx += (EventHandler<zfupr<object>>)handler; } },
                { klbup.pxnop, delegate(lynia provider, Delegate handler) { provider.jitye += (EventHandler<nnlvb<nvojl>>)handler; } },
                { klbup.ppsfd, delegate(lynia provider, Delegate handler) { provider.kwsdi += (EventHandler<nnlvb<nvojl>>)handler; } },
                { klbup.zkxht, delegate(lynia provider, Delegate handler) { provider.bgycu += (EventHandler<zfupr<IEnumerable<ghgjg>>>)handler; } },
                { klbup.gdgeb, delegate(lynia provider, Delegate handler) { provider.syjvh += (EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>,IEnumerable<ntvjs>>>>)handler; } },
                { klbup.kpbzm, delegate(lynia provider, Delegate handler) { provider.uuccs += (EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>,IEnumerable<ntvjs>>>>)handler; } },
                { klbup.asueq, delegate(lynia provider, Delegate handler) { provider.pohoy += (EventHandler<zfupr<ghgjg>>)handler; } },
                { klbup.cmtzx, delegate(lynia provider, Delegate handler) { provider.bydyb += (EventHandler<nnlvb<nmnsq<ghgjg,ntvjs>>>)handler; } },
                { klbup.fuavi, delegate(lynia provider, Delegate handler) { provider.jango += (EventHandler<nnlvb<nmnsq<ghgjg,ntvjs>>>)handler; } },
                { klbup.vehti, delegate(lynia provider, Delegate handler) { provider.jpjxz += (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.wvcej, delegate(lynia provider, Delegate handler) { provider.rqgyb += (EventHandler<nnlvb<nmnsq<ntvjs,bool>>>)handler; } },
                { klbup.sykob, delegate(lynia provider, Delegate handler) { provider.qsduv += (EventHandler<nnlvb<nmnsq<ntvjs,bool>>>)handler; } },
                { klbup.okqox, delegate(lynia provider, Delegate handler) { provider.jvtpd += (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.sewrq, delegate(lynia provider, Delegate handler) { provider.tkehm += (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.auoxa, delegate(lynia provider, Delegate handler) { provider.bbyxz += (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.lxfne, delegate(lynia provider, Delegate handler) { provider.iasmt += (EventHandler<zfupr<nmnsq<string,ntvjs>>>)handler; } },
                { klbup.cuara, delegate(lynia provider, Delegate handler) { provider.phctf += (EventHandler<nnlvb<nmnsq<string,ntvjs>>>)handler; } },
                { klbup.tpfte, delegate(lynia provider, Delegate handler) { provider.zibkk += (EventHandler<nnlvb<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.ipnpy, delegate(lynia provider, Delegate handler) { provider.ipfvq += (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.qqzhs, delegate(lynia provider, Delegate handler) { provider.ynzxt += (EventHandler<nnlvb<nmnsq<ntvjs,ghgjg>>>)handler; } },
                { klbup.jgryi, delegate(lynia provider, Delegate handler) { provider.retxp += (EventHandler<nnlvb<nmnsq<ntvjs,ghgjg>>>)handler; } },
                { klbup.fgtlv, delegate(lynia provider, Delegate handler) { provider.sdwpq += (EventHandler<zfupr<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.ufcrc, delegate(lynia provider, Delegate handler) { provider.eucfq += (EventHandler<nnlvb<sghhr<ghgjg,ntvjs,ntvjs>>>)handler; } },
                { klbup.meorw, delegate(lynia provider, Delegate handler) { provider.sbznz += (EventHandler<nnlvb<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.wxqbx, delegate(lynia provider, Delegate handler) { provider.dzfio += (EventHandler<zfupr<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.dxswc, delegate(lynia provider, Delegate handler) { provider.ngpvp += (EventHandler<nnlvb<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.tugdm, delegate(lynia provider, Delegate handler) { provider.dcbrg += (EventHandler<nnlvb<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.mghzn, delegate(lynia provider, Delegate handler) { provider.siqbb += (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.fmffi, delegate(lynia provider, Delegate handler) { provider.dvygq += (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.sjntw, delegate(lynia provider, Delegate handler) { provider.xdokb += (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.umhcf, delegate(lynia provider, Delegate handler) { provider.xbuxj += (EventHandler<zfupr<nmnsq<ntvjs,NodeContent>>>)handler; } },
                { klbup.gpgwp, delegate(lynia provider, Delegate handler) { provider.engte += (EventHandler<nnlvb<nmnsq<ntvjs,NodeContent>>>)handler; } },
                { klbup.twofg, delegate(lynia provider, Delegate handler) { provider.bfppk += (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.kkusv, delegate(lynia provider, Delegate handler) { provider.wnhrx += (EventHandler<zfupr<nmnsq<ntvjs,NodeAttributes>>>)handler; } },
                { klbup.aoslx, delegate(lynia provider, Delegate handler) { provider.kiaer += (EventHandler<nnlvb<nmnsq<ntvjs,NodeAttributes>>>)handler; } },
                { klbup.wztnn, delegate(lynia provider, Delegate handler) { provider.kkdsm += (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.uzgnk, delegate(lynia provider, Delegate handler) { provider.bndjl += (EventHandler<zfupr<nmnsq<ntvjs,NodeTimeInfo>>>)handler; } },
                { klbup.nhpwr, delegate(lynia provider, Delegate handler) { provider.eqyyr += (EventHandler<nnlvb<nmnsq<ntvjs,NodeTimeInfo>>>)handler; } },
                { klbup.oyoyl, delegate(lynia provider, Delegate handler) { provider.kigbi += (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.xgyel, delegate(lynia provider, Delegate handler) { provider.vifsx += (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.mohav, delegate(lynia provider, Delegate handler) { provider.kepor += (EventHandler<nnlvb<nmnsq<ntvjs,long>>>)handler; } },
                { klbup.lzvhj, delegate(lynia provider, Delegate handler) { provider.fdlxj += (EventHandler<nnlvb<nmnsq<ntvjs,long>>>)handler; } },
                { klbup.ecvcv, delegate(lynia provider, Delegate handler) { provider.vtmon += (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.fpigp, delegate(lynia provider, Delegate handler) { provider.bkwhg += (EventHandler<nnlvb<nmnsq<ntvjs,NodeAttributes>>>)handler; } },
                { klbup.soayw, delegate(lynia provider, Delegate handler) { provider.komtx += (EventHandler<nnlvb<nmnsq<ntvjs,NodeAttributes>>>)handler; } },
                { klbup.zuxtv, delegate(lynia provider, Delegate handler) { provider.chmyc += (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.hjeir, delegate(lynia provider, Delegate handler) { provider.avsrt += (EventHandler<nnlvb<nmnsq<ntvjs,NodeTimeInfo>>>)handler; } },
                { klbup.xcrrc, delegate(lynia provider, Delegate handler) { provider.ygtbl += (EventHandler<nnlvb<nmnsq<ntvjs,NodeTimeInfo>>>)handler; } },
                { klbup.pdzso, delegate(lynia provider, Delegate handler) { provider.uhsme += (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.myaue, delegate(lynia provider, Delegate handler) { provider.amdxh += (EventHandler<nnlvb<sghhr<ntvjs,NodeType,IEnumerable<ntvjs>>>>)handler; } },
                { klbup.eumzo, delegate(lynia provider, Delegate handler) { provider.cxmto += (EventHandler<nnlvb<sghhr<ntvjs,NodeType,IEnumerable<ntvjs>>>>)handler; } },
                { klbup.ubier, delegate(lynia provider, Delegate handler) { provider.nvkno += (EventHandler<zfupr<nmnsq<ntvjs,NodeContentParameters>>>)handler; } },
                { klbup.fwkzb, delegate(lynia provider, Delegate handler) { provider.clvsm += (EventHandler<nnlvb<sghhr<ntvjs,NodeContentParameters,NodeContent>>>)handler; } },
                { klbup.pyeek, delegate(lynia provider, Delegate handler) { provider.wpkbf += (EventHandler<nnlvb<sghhr<ntvjs,NodeContentParameters,NodeContent>>>)handler; } },
                { klbup.vmmcp, delegate(lynia provider, Delegate handler) { provider.evodi += (EventHandler<zfupr<nmnsq<ntvjs,string>>>)handler; } },
                { klbup.agldy, delegate(lynia provider, Delegate handler) { provider.zhqvo += (EventHandler<nnlvb<sghhr<ntvjs,string,object>>>)handler; } },
                { klbup.xlzmo, delegate(lynia provider, Delegate handler) { provider.grcqw += (EventHandler<nnlvb<sghhr<ntvjs,string,object>>>)handler; } },
                { klbup.mnfjp, delegate(lynia provider, Delegate handler) { provider.qnlyf += (EventHandler<zfupr<sghhr<ntvjs,string,object>>>)handler; } },
                { klbup.vplxh, delegate(lynia provider, Delegate handler) { provider.qbfry += (EventHandler<nnlvb<sghhr<ntvjs,string,object>>>)handler; } },
                { klbup.gaeii, delegate(lynia provider, Delegate handler) { provider.wqzdx += (EventHandler<nnlvb<nmnsq<ntvjs,string>>>)handler; } },
          };

        /// <summary>
        /// Mirrors `eventSubscribers` entry for entry: same keys, same events, same casts, but with
        /// `-=`. This symmetry is what lets `fqmgu` undo what `jqnoz` did with the same snapshot. A
        /// key or event added to one table and not the other breaks that pairing.
        /// </summary>
        static Dictionary<object, jfwwb<lynia, Delegate>> eventUnsubscribers = new Dictionary<object, jfwwb<lynia, Delegate>>()
        {
                { klbup.fhpkv, delegate(lynia provider, Delegate handler) { provider.kfydx -= (EventHandler<zfupr<object>>)handler; } },
                { klbup.pxnop, delegate(lynia provider, Delegate handler) { provider.jitye -= (EventHandler<nnlvb<nvojl>>)handler; } },
                { klbup.ppsfd, delegate(lynia provider, Delegate handler) { provider.kwsdi -= (EventHandler<nnlvb<nvojl>>)handler; } },
                { klbup.zkxht, delegate(lynia provider, Delegate handler) { provider.bgycu -= (EventHandler<zfupr<IEnumerable<ghgjg>>>)handler; } },
                { klbup.gdgeb, delegate(lynia provider, Delegate handler) { provider.syjvh -= (EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>,IEnumerable<ntvjs>>>>)handler; } },
                { klbup.kpbzm, delegate(lynia provider, Delegate handler) { provider.uuccs -= (EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>,IEnumerable<ntvjs>>>>)handler; } },
                { klbup.asueq, delegate(lynia provider, Delegate handler) { provider.pohoy -= (EventHandler<zfupr<ghgjg>>)handler; } },
                { klbup.cmtzx, delegate(lynia provider, Delegate handler) { provider.bydyb -= (EventHandler<nnlvb<nmnsq<ghgjg,ntvjs>>>)handler; } },
                { klbup.fuavi, delegate(lynia provider, Delegate handler) { provider.jango -= (EventHandler<nnlvb<nmnsq<ghgjg,ntvjs>>>)handler; } },
                { klbup.vehti, delegate(lynia provider, Delegate handler) { provider.jpjxz -= (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.wvcej, delegate(lynia provider, Delegate handler) { provider.rqgyb -= (EventHandler<nnlvb<nmnsq<ntvjs,bool>>>)handler; } },
                { klbup.sykob, delegate(lynia provider, Delegate handler) { provider.qsduv -= (EventHandler<nnlvb<nmnsq<ntvjs,bool>>>)handler; } },
                { klbup.okqox, delegate(lynia provider, Delegate handler) { provider.jvtpd -= (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.sewrq, delegate(lynia provider, Delegate handler) { provider.tkehm -= (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.auoxa, delegate(lynia provider, Delegate handler) { provider.bbyxz -= (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.lxfne, delegate(lynia provider, Delegate handler) { provider.iasmt -= (EventHandler<zfupr<nmnsq<string,ntvjs>>>)handler; } },
                { klbup.cuara, delegate(lynia provider, Delegate handler) { provider.phctf -= (EventHandler<nnlvb<nmnsq<string,ntvjs>>>)handler; } },
                { klbup.tpfte, delegate(lynia provider, Delegate handler) { provider.zibkk -= (EventHandler<nnlvb<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.ipnpy, delegate(lynia provider, Delegate handler) { provider.ipfvq -= (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.qqzhs, delegate(lynia provider, Delegate handler) { provider.ynzxt -= (EventHandler<nnlvb<nmnsq<ntvjs,ghgjg>>>)handler; } },
                { klbup.jgryi, delegate(lynia provider, Delegate handler) { provider.retxp -= (EventHandler<nnlvb<nmnsq<ntvjs,ghgjg>>>)handler; } },
                { klbup.fgtlv, delegate(lynia provider, Delegate handler) { provider.sdwpq -= (EventHandler<zfupr<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.ufcrc, delegate(lynia provider, Delegate handler) { provider.eucfq -= (EventHandler<nnlvb<sghhr<ghgjg,ntvjs,ntvjs>>>)handler; } },
                { klbup.meorw, delegate(lynia provider, Delegate handler) { provider.sbznz -= (EventHandler<nnlvb<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.wxqbx, delegate(lynia provider, Delegate handler) { provider.dzfio -= (EventHandler<zfupr<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.dxswc, delegate(lynia provider, Delegate handler) { provider.ngpvp -= (EventHandler<nnlvb<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.tugdm, delegate(lynia provider, Delegate handler) { provider.dcbrg -= (EventHandler<nnlvb<nmnsq<ntvjs,ntvjs>>>)handler; } },
                { klbup.mghzn, delegate(lynia provider, Delegate handler) { provider.siqbb -= (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.fmffi, delegate(lynia provider, Delegate handler) { provider.dvygq -= (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.sjntw, delegate(lynia provider, Delegate handler) { provider.xdokb -= (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.umhcf, delegate(lynia provider, Delegate handler) { provider.xbuxj -= (EventHandler<zfupr<nmnsq<ntvjs,NodeContent>>>)handler; } },
                { klbup.gpgwp, delegate(lynia provider, Delegate handler) { provider.engte -= (EventHandler<nnlvb<nmnsq<ntvjs,NodeContent>>>)handler; } },
                { klbup.twofg, delegate(lynia provider, Delegate handler) { provider.bfppk -= (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.kkusv, delegate(lynia provider, Delegate handler) { provider.wnhrx -= (EventHandler<zfupr<nmnsq<ntvjs,NodeAttributes>>>)handler; } },
                { klbup.aoslx, delegate(lynia provider, Delegate handler) { provider.kiaer -= (EventHandler<nnlvb<nmnsq<ntvjs,NodeAttributes>>>)handler; } },
                { klbup.wztnn, delegate(lynia provider, Delegate handler) { provider.kkdsm -= (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.uzgnk, delegate(lynia provider, Delegate handler) { provider.bndjl -= (EventHandler<zfupr<nmnsq<ntvjs,NodeTimeInfo>>>)handler; } },
                { klbup.nhpwr, delegate(lynia provider, Delegate handler) { provider.eqyyr -= (EventHandler<nnlvb<nmnsq<ntvjs,NodeTimeInfo>>>)handler; } },
                { klbup.oyoyl, delegate(lynia provider, Delegate handler) { provider.kigbi -= (EventHandler<nnlvb<ntvjs>>)handler; } },
                { klbup.xgyel, delegate(lynia provider, Delegate handler) { provider.vifsx -= (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.mohav, delegate(lynia provider, Delegate handler) { provider.kepor -= (EventHandler<nnlvb<nmnsq<ntvjs,long>>>)handler; } },
                { klbup.lzvhj, delegate(lynia provider, Delegate handler) { provider.fdlxj -= (EventHandler<nnlvb<nmnsq<ntvjs,long>>>)handler; } },
                { klbup.ecvcv, delegate(lynia provider, Delegate handler) { provider.vtmon -= (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.fpigp, delegate(lynia provider, Delegate handler) { provider.bkwhg -= (EventHandler<nnlvb<nmnsq<ntvjs,NodeAttributes>>>)handler; } },
                { klbup.soayw, delegate(lynia provider, Delegate handler) { provider.komtx -= (EventHandler<nnlvb<nmnsq<ntvjs,NodeAttributes>>>)handler; } },
                { klbup.zuxtv, delegate(lynia provider, Delegate handler) { provider.chmyc -= (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.hjeir, delegate(lynia provider, Delegate handler) { provider.avsrt -= (EventHandler<nnlvb<nmnsq<ntvjs,NodeTimeInfo>>>)handler; } },
                { klbup.xcrrc, delegate(lynia provider, Delegate handler) { provider.ygtbl -= (EventHandler<nnlvb<nmnsq<ntvjs,NodeTimeInfo>>>)handler; } },
                { klbup.pdzso, delegate(lynia provider, Delegate handler) { provider.uhsme -= (EventHandler<zfupr<ntvjs>>)handler; } },
                { klbup.myaue, delegate(lynia provider, Delegate handler) { provider.amdxh -= (EventHandler<nnlvb<sghhr<ntvjs,NodeType,IEnumerable<ntvjs>>>>)handler; } },
                { klbup.eumzo, delegate(lynia provider, Delegate handler) { provider.cxmto -= (EventHandler<nnlvb<sghhr<ntvjs,NodeType,IEnumerable<ntvjs>>>>)handler; } },
                { klbup.ubier, delegate(lynia provider, Delegate handler) { provider.nvkno -= (EventHandler<zfupr<nmnsq<ntvjs,NodeContentParameters>>>)handler; } },
                { klbup.fwkzb, delegate(lynia provider, Delegate handler) { provider.clvsm -= (EventHandler<nnlvb<sghhr<ntvjs,NodeContentParameters,NodeContent>>>)handler; } },
                { klbup.pyeek, delegate(lynia provider, Delegate handler) { provider.wpkbf -= (EventHandler<nnlvb<sghhr<ntvjs,NodeContentParameters,NodeContent>>>)handler; } },
                { klbup.vmmcp, delegate(lynia provider, Delegate handler) { provider.evodi -= (EventHandler<zfupr<nmnsq<ntvjs,string>>>)handler; } },
                { klbup.agldy, delegate(lynia provider, Delegate handler) { provider.zhqvo -= (EventHandler<nnlvb<sghhr<ntvjs,string,object>>>)handler; } },
                { klbup.xlzmo, delegate(lynia provider, Delegate handler) { provider.grcqw -= (EventHandler<nnlvb<sghhr<ntvjs,string,object>>>)handler; } },
                { klbup.mnfjp, delegate(lynia provider, Delegate handler) { provider.qnlyf -= (EventHandler<zfupr<sghhr<ntvjs,string,object>>>)handler; } },
                { klbup.vplxh, delegate(lynia provider, Delegate handler) { provider.qbfry -= (EventHandler<nnlvb<sghhr<ntvjs,string,object>>>)handler; } },
                { klbup.gaeii, delegate(lynia provider, Delegate handler) { provider.wqzdx -= (EventHandler<nnlvb<nmnsq<ntvjs,string>>>)handler; } },
        };

        /// <summary>
        /// Because this static constructor is declared, even empty, the type is not marked
        /// `beforefieldinit`. Both event tables are therefore filled exactly when the class is
        /// first used, not at some earlier point the runtime chooses.
        /// </summary>
        static bunxv()
        {
        }

        /// <summary>
        /// Wraps `provider` in a `bgzqr` built with its one-argument constructor. `xynlu` builds
        /// the same type with explicit options.
        /// </summary>
        [nrxir]
        public static lynia logym(lynia provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            return new bgzqr(provider);
        }

        /// <summary>
        /// Disposes providers reached from a `dxcsg` by following `Parent` links. Any other `jqsat`
        /// is ignored without error; only null throws.
        /// </summary>
        [nrxir]
        public static void tuyub(jqsat vfsProvider)
        {
            if (vfsProvider == null)
            {
                throw new ArgumentNullException("vfsProvider");
            }
            // An `as` cast, so a provider of another type gives null and the method returns
            // instead of throwing.
            dxcsg physicalFileSystemProvider = vfsProvider as dxcsg;
            if (null == physicalFileSystemProvider)
            {
                return;
            }

            // The chain is materialized into an array first so that disposing providers cannot
            // disturb the Parent walk while it is running.
            ewpsa[] providers = yzjwh.rldjs<ewpsa>(EnumerateProviderChain(physicalFileSystemProvider));
            // `providers[0]` is always the `dxcsg` the walk started from, so this index is at
            // least 0 and the count passed on is at least 1. Example: chain [dxcsg A, X, dxcsg B,
            // Y] gives index 2, so 3 is passed to `yzjwh.hcnno`. Each element that call yields is
            // disposed through `uhyjs.zubyg`.
            int lastServerIndex = Array.FindLastIndex<ewpsa>(providers, delegate(ewpsa p) { return p is dxcsg; });
            uhyjs.zubyg<ewpsa>(yzjwh.hcnno<ewpsa>(providers, lastServerIndex + 1), delegate(ewpsa p) { p.Dispose(); });
        }

        static IEnumerable<ewpsa> EnumerateProviderChain(ewpsa first)
        {
            // Follows Parent links until a null link; the first provider is always yielded. A cycle
            // in Parent would make this loop endless.
            for (ewpsa fs = first; fs != null; fs = fs.Parent)
            {
                yield return fs;
            }
        }

        /// <summary>
        /// Rebuilds a chain of `ddich` decorators so it ends at `newTarget` instead of its current
        /// innermost non-`ddich` target. The first argument must itself be a `ddich`, or
        /// `ArgumentException` is thrown before `newTarget` is checked.
        /// </summary>
        [nrxir]
        public static lynia cwkoo(lynia vfsProviderDecorator, lynia newTarget)
        {
            if ((vfsProviderDecorator as ddich) is null)
            {
                throw new ArgumentException("vfsProviderDecorator");
            }
            if (newTarget == null)
            {
                throw new ArgumentNullException("newTarget");
            }

            // `lastDecorator` ends up as the innermost `ddich`. The old inner target is never
            // pushed, since it is the one being replaced.
            ddich lastDecorator = vfsProviderDecorator as ddich;
            Stack<ddich> decoratorStack = new Stack<ddich>();
            decoratorStack.Push(lastDecorator);
            // `is` is false for null, so the walk stops at a null `uqjgk` as well as at any
            // non-`ddich` one.
            while (lastDecorator.uqjgk is ddich)
            {
                lastDecorator = (ddich)lastDecorator.uqjgk;
                decoratorStack.Push(lastDecorator);
            }

            // `Stack<T>` enumerates last-pushed first, so decorators reach the delegate innermost
            // first. Example: A wraps B wraps T, where T is no `ddich`: the stack holds A then B,
            // so B is handled first with `newTarget` as seed, then A with B's result. `current ??
            // newTarget` replaces a null result from an earlier step with `newTarget`.
            return yzjwh.jsbkm<ddich, lynia>(decoratorStack, newTarget, delegate(lynia current, ddich p) { return p.rletp(current ?? newTarget); });
        }

        /// <summary>
        /// Wraps `provider` in an `igqyt`. Only null is rejected.
        /// </summary>
        [nrxir]
        public static lynia zgfmh(lynia provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            return new igqyt(provider);
        }

        /// <summary>
        /// Creates an unattached node object of the requested `NodeType`. Other `NodeType` values
        /// throw `ArgumentException`. `properties` is only read for links, and `context` is passed
        /// through to every node type.
        /// </summary>
        [nrxir]
        public static covls ruwml(jqsat vfsProvider, NodeType nodeType, string name, nvojl parent, NodeAttributes attributes, NodeTimeInfo timeInfo, avecn properties = null, object context = null)
        {
            jqsat provider = vfsProvider;
            // A parent that carries its own `wvuww` provider makes directory and file nodes use
            // that provider instead of `vfsProvider`. The `(ntvjs)` cast throws
            // `InvalidCastException` for a non-null parent that is not an `ntvjs`.
            if (parent != null && ((ntvjs)parent).wvuww != null)
            {
                provider = ((ntvjs)parent).wvuww;
            }

            switch (nodeType)
            {
                case NodeType.Directory:
                    // The `parent is null` argument is true only for a directory created without a
                    // parent.
                    return new wzgpr(name, parent, provider, attributes, parent is null, timeInfo, context);
                case NodeType.File:
                    return new ibhfe(name, parent, provider, attributes, timeInfo, context);
                case NodeType.Link:
                    ntvjs lnTarget = null;
                    // The link target stays null when `properties` is null, when the key is
                    // absent, or when the stored value is not an `ntvjs`, because of the `as`
                    // cast.
                    if (properties != null && properties.ixkor("Extended property - link node target"))
                    {
                        lnTarget = properties["Extended property - link node target"] as ntvjs;
                    }
                    return new tpojx(name, lnTarget, parent, vfsProvider, attributes, timeInfo, context);
                default:
                    throw new ArgumentException("Invalid node type");
            } // switch
        }

        /// <summary>
        /// Attaches each handler in the snapshot to `provider`, using the pair's key to choose the
        /// event. A key missing from `eventSubscribers` throws `KeyNotFoundException` from the
        /// indexer. A handler whose type does not match that key's event throws
        /// `InvalidCastException`.
        /// </summary>
        [nrxir]
        public static void jqnoz(lynia provider, IEnumerable<KeyValuePair<object, Delegate>> eventRegistrationSnapshot)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            if (eventRegistrationSnapshot == null)
            {
                throw new ArgumentNullException("eventRegistrationSnapshot");
            }

            uhyjs.zubyg<KeyValuePair<object, Delegate>>(eventRegistrationSnapshot, delegate(KeyValuePair<object, Delegate> p) { eventSubscribers[p.Key](provider, p.Value); });
        }

        /// <summary>
        /// Detaches each handler in the snapshot from `provider` through `eventUnsubscribers`. Key
        /// and type rules match `jqnoz`, so the same snapshot given to both methods removes what
        /// was added.
        /// </summary>
        [nrxir]
        public static void fqmgu(lynia provider, IEnumerable<KeyValuePair<object, Delegate>> eventRegistrationSnapshot)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            if (eventRegistrationSnapshot == null)
            {
                throw new ArgumentNullException("eventRegistrationSnapshot");
            }

            uhyjs.zubyg<KeyValuePair<object, Delegate>>(eventRegistrationSnapshot, delegate(KeyValuePair<object, Delegate> p) { eventUnsubscribers[p.Key](provider, p.Value); });
        }

        /// <summary>
        /// Wraps `provider` in an `hiekc` that also receives `logWriter`. Both arguments are
        /// required and checked in order, provider first.
        /// </summary>
        [nrxir]
        public static lynia gyxwe(lynia provider, ILogWriter logWriter)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            if (logWriter == null)
            {
                throw new ArgumentNullException("logWriter");
            }

            return new hiekc(provider, logWriter);
        }

        /// <summary>
        /// Wraps `provider` in a `duexf`. Only null is rejected.
        /// </summary>
        [nrxir]
        public static lynia uuoxc(lynia provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            return new duexf(provider);
        }

        /// <summary>
        /// Wraps `provider` in a `ztsjd`. Only null is rejected.
        /// </summary>
        [nrxir]
        public static lynia fhkwb(lynia provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            return new ztsjd(provider);
        }

        /// <summary>
        /// Like `logym`, but passes caller-supplied `bgzqr.kwuuz` options to the constructor.
        /// `options` itself is not checked here.
        /// </summary>
        [nrxir]
        internal static lynia xynlu(lynia provider, bgzqr.kwuuz options)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            return new bgzqr(provider, options);
        }

        /// <summary>
        /// Builds a `bgzqr` whose five option callbacks all return false regardless of their
        /// arguments, then delegates to `xynlu` for construction.
        /// </summary>
        [nrxir]
        internal static lynia etaoa(lynia provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            bgzqr.kwuuz options = new bgzqr.kwuuz
            {
                nhtmk = delegate(ghgjg p, ntvjs q) { return false; },
                eqeab = delegate(ghgjg p) { return false; },
                mxctg = delegate() { return false; },
                ntwqk = delegate() { return false; },
                mgrjn = delegate(ghgjg p, NodeContent q) { return false; },
            };
            return xynlu(provider, options);
        }

        /// <summary>
        /// Returns the directory node for `newDirectoryPath.xgjml`, creating each missing level on
        /// the way. Each level's result is used as the parent for the next, so the final `result`
        /// is the deepest level. If `blqbn()` returns 0, the loop never runs and null is returned.
        /// </summary>
        [nrxir]
        internal static nvojl wygtc(jqsat vfsProvider, ghgjg newDirectoryPath)
        {
            if (vfsProvider == null)
            {
                throw new ArgumentNullException("vfsProvider");
            }
            // Rejects a path that fails `ghgjg.ulwxb` or has `wkkrk` set before any lookup is
            // done.
            if (ghgjg.ulwxb(newDirectoryPath) || newDirectoryPath.wkkrk)
            {
                throw new ArgumentException("newDirectoryPath");
            }

            ghgjg currPath = newDirectoryPath.xgjml;
            nvojl result = null;
            // Both `ojsfk` scopes span the whole walk and are disposed in reverse order when it
            // ends, including when an exception leaves the loop.
            using (ojsfk.wcrvl())
            using (ojsfk.lyowc())
            {
                // `blqbn()` is called again before each iteration rather than cached.
                for (int i = 0; i < currPath.blqbn(); i++)
                {
                    ghgjg itmPath = currPath.hblqx(i);
                    // `vfsProvider` must implement both `srpsr` (lookup here) and `ybjns`
                    // (creation below). Otherwise the cast throws `InvalidCastException`.
                    ntvjs node = ((srpsr)vfsProvider).aznbu(itmPath);
                    // A found node with `tbypv` set is replaced by what `gzati()` returns on it as
                    // `shzee`, and that returned node is used for this level.
                    if (node != null && node.tbypv)
                    {
                        node = ((shzee)node).gzati();
                    }
                    // The cast binds before `??`, so a null node gives null and a new node is
                    // created through `nsfjt` with the previous level as its parent. A found node
                    // that is not an `nvojl` throws `InvalidCastException` here instead of being
                    // replaced.
                    result = (nvojl)node ?? ((ybjns)vfsProvider).nsfjt(itmPath.mgxxe, result, new avecn());
                }
            } // using

            return result;
        }

        /// <summary>
        /// Resolves `path` to a directory-style `nvojl`. It returns null when nothing is found, or
        /// when the node is neither `lxoyt` nor a `tbypv` node whose `gzati()` result is an
        /// `nvojl`. Unlike `wygtc`, it creates nothing and opens only the `lyowc` scope.
        /// </summary>
        [nrxir]
        public static nvojl uoiwh(jqsat vfsProvider, ghgjg path)
        {
            if (vfsProvider == null)
            {
                throw new ArgumentNullException("vfsProvider");
            }
            if (ghgjg.ulwxb(path))
            {
                throw new ArgumentException("path");
            }

            using (ojsfk.lyowc())
            {
                ntvjs node = ((srpsr)vfsProvider).aznbu(path);
                if (node == null)
                {
                    return null;
                }
                // A node with `lxoyt` set is returned as it is; the cast throws if that node is
                // not an `nvojl`.
                if (node.lxoyt)
                {
                    return (nvojl)node;
                }

                nvojl result = null;
                if (node.tbypv)
                {
                    // `as` leaves `result` null when the resolved node is not an `nvojl`, and the
                    // method then returns null.
                    result = ((shzee)node).gzati() as nvojl;
                }
                if (result != null)
                {
                    // The resolved node goes through `waolr.ruwtq` together with the looked-up
                    // node's `cysun` and the resolved node's own `wvuww` provider. The return
                    // value of that call is what the caller gets.
                    result = (nvojl)waolr.ruwtq(result, node.cysun, ((ntvjs)result).wvuww);
                }

                return result;
            } // using
        }
    } // class bunxv
} // namespace swhhl
