/*
 * Sends each file-system call to the provider that owns the path once link paths are resolved.
 * Each path is run through the link translator, as is the path that waolr.btyux derives from a
 * node, and the translator is applied again until it stops reporting a change. If the result
 * equals the input, the call stays on the wrapped provider, uqjgk. Otherwise the lifecycle
 * services choose the jqsat that handles the call. sknlg and twgyl can replace or merge those
 * services later, so routing always uses whatever services were last set. Most overrides call
 * riwhk before routing.
 */
using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;

namespace Rebex.IO.Vfs.Providers
{
    internal class VfsProviderFastTranslateLinkPathDecorator : ddich
    {
        private const string LifecycleServicesExpectedMessage = "Expected vfs provider with IVfsProviderLifecycleServices support";
        private const string ProviderName = "VfsProviderFastTranslateLinkPathDecorator";

        /// <summary>
        /// Resolves one step of a link path on each sppoo call. It comes from the wrapped
        /// provider's services, or is a fresh elgkr when they return null.
        /// </summary>
        private readonly elgkr linkPathTranslator;
        /// <summary>
        /// This field is not readonly because sknlg replaces it and twgyl merges new services into
        /// it. GetProviderForPath reads its current value on every call, so routing follows the
        /// latest update.
        /// </summary>
        private cmpgd lifecycleServices;

        public VfsProviderFastTranslateLinkPathDecorator(lynia provider)
            : base(provider)
        {
            // The wrapped provider must also implement qcjop, because both the translator and the
            // lifecycle services are read from it. Any other provider gives null here, and the
            // constructor throws ArgumentException.
            qcjop services = provider as qcjop;
            if (services == null) throw new ArgumentException(LifecycleServicesExpectedMessage);

            // A default instance is built whenever the services return null, so neither field is
            // null after construction.
            linkPathTranslator = services.bgucl() ?? new elgkr();
            lifecycleServices = services.fmccs() ?? new yjwvs();
        }

        public override ntvjs aznbu(ghgjg path)
        {
            riwhk();
            // The chosen provider is cast to srpsr to reach this member, as it is for hlamd, tivyt
            // and nsbyn. A provider from the lifecycle services that is not an srpsr makes the
            // cast throw InvalidCastException.
            return ((srpsr)GetProviderForPath(path)).aznbu(path);
        }
        public override TNode hlamd<TNode>(ghgjg path)
        {
            riwhk();
            return ((srpsr)GetProviderForPath(path)).hlamd<TNode>(path);
        }

        /// <summary>
        /// If the fully translated path equals the input, there is no link to follow and uqjgk
        /// serves the call. Otherwise adotk is asked for the provider of the translated path.
        /// Example: if A translates to B, the call goes to the provider from adotk(B), but the
        /// overridden method is still passed A.
        /// </summary>
        private jqsat GetProviderForPath(ghgjg path)
        {
            var translated = TranslateLinkPath(path);
            if (translated.naawg == path)
                return uqjgk;
            return lifecycleServices.adotk(translated.naawg);
        }
        /// <summary>
        /// Starts from the pair (false, path) and feeds its naawg back into sppoo until the
        /// returned xabiw is false, so chains of links are followed to their end. sppoo runs at
        /// least once, even for a path with no link. Example: if sppoo gives (true, B) for A,
        /// (true, C) for B and (false, C) for C, the result is (false, C).
        /// </summary>
        private nmnsq<bool, ghgjg> TranslateLinkPath(ghgjg path)
        {
            var translated = mftmj.zyxzx<bool, ghgjg>(false, path);
            do { translated = linkPathTranslator.sppoo(translated.naawg); } while (translated.xabiw);
            return translated;
        }

        public override bool tivyt(ghgjg path)
        {
            riwhk();
            return ((srpsr)GetProviderForPath(path)).tivyt(path);
        }
        public override bool nsbyn(ntvjs node)
        {
            riwhk();
            // Node overloads route by the path that waolr.btyux derives from the node, so they get
            // the same translation as the path overloads.
            return ((srpsr)GetProviderForPath(waolr.btyux(node))).nsbyn(node);
        }

        public override ntvjs gaboc(ntvjs node, ntvjs other)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).gaboc(node, other);
        }
        public override ntvjs adiix(ghgjg path, ntvjs node)
        {
            return GetProviderForPath(path).adiix(path, node);
        }

        public override ntvjs xfzdk(ntvjs node, string name)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).xfzdk(node, name);
        }
        public override ntvjs oqcfw(ghgjg path, string name)
        {
            riwhk();
            return GetProviderForPath(path).oqcfw(path, name);
        }

        public override ntvjs xiqdb(ntvjs source, ntvjs target)
        {
            riwhk();
            // Calls that take a source and a target route by the target's path. The provider for
            // the destination therefore handles the call, even when the source would route
            // elsewhere.
            return GetProviderForPath(waolr.btyux(target)).xiqdb(source, target);
        }
        public override ntvjs daifm(ntvjs source, ghgjg targetPath)
        {
            riwhk();
            return GetProviderForPath(targetPath).daifm(source, targetPath);
        }
        public override ntvjs ocwud(ghgjg sourcePath, ntvjs target)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(target)).ocwud(sourcePath, target);
        }

        public override ntvjs apwkh(ntvjs source, ntvjs target)
        {
            riwhk();
            // Here the routing path is target.cysun.tftxx(source.hlkku), built from part of the
            // target and part of the source, not the target's own path. mtdum, izwrd and mbznn
            // build their routing paths the same way from their own arguments.
            return GetProviderForPath(target.cysun.tftxx(source.hlkku)).apwkh(source, target);
        }
        public override ntvjs mtdum(ghgjg sourcePath, ghgjg targetPath)
        {
            riwhk();
            return GetProviderForPath(targetPath.tftxx(sourcePath.mgxxe)).mtdum(sourcePath, targetPath);
        }
        public override ntvjs izwrd(ghgjg sourcePath, ntvjs target)
        {
            riwhk();
            return GetProviderForPath(target.cysun.tftxx(sourcePath.mgxxe)).izwrd(sourcePath, target);
        }
        public override ntvjs mbznn(ntvjs source, ghgjg targetPath)
        {
            riwhk();
            // The node passed on is waolr.anwqi(source), not source itself, while routing still
            // uses source.hlkku.
            return GetProviderForPath(targetPath.tftxx(source.hlkku)).mbznn(waolr.anwqi(source), targetPath);
        }
        public override ntvjs wztyt(ntvjs node)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).wztyt(node);
        }
        public override ntvjs iqfjj(ghgjg path)
        {
            riwhk();
            return GetProviderForPath(path).iqfjj(path);
        }

        public override Rebex.IO.FileSystem.NodeContent yoshn(ghgjg path, NodeContentParameters contentParameters)
        {
            riwhk();
            return GetProviderForPath(path).yoshn(path, contentParameters);
        }

        public override Rebex.IO.FileSystem.NodeContent kdtjr(ntvjs node, NodeContentParameters contentParameters)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).kdtjr(node, contentParameters);
        }

        public override ntvjs bzfci(ghgjg path, NodeContent content)
        {
            riwhk();
            return GetProviderForPath(path).bzfci(path, content);
        }

        public override ntvjs gzpri(ntvjs node, NodeContent content)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).gzpri(node, content);
        }

        public override ntvjs nhlzg(ntvjs node, NodeAttributes attributes)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).nhlzg(node, attributes);
        }
        public override ntvjs zodxx(ghgjg path, NodeAttributes attributes)
        {
            riwhk();
            return GetProviderForPath(path).zodxx(path, attributes);
        }

        public override long tzmen(ntvjs node)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).tzmen(node);
        }
        public override long hqwfz(ghgjg path)
        {
            riwhk();
            return GetProviderForPath(path).hqwfz(path);
        }

        public override NodeAttributes pgzxq(ntvjs node)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).pgzxq(node);
        }
        public override NodeAttributes tgvkn(ghgjg path)
        {
            riwhk();
            return GetProviderForPath(path).tgvkn(path);
        }

        public override NodeTimeInfo tncia(ntvjs node)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).tncia(node);
        }
        public override NodeTimeInfo xggvu(ghgjg path)
        {
            riwhk();
            return GetProviderForPath(path).xggvu(path);
        }

        public override ntvjs etmnd(ntvjs node, NodeTimeInfo timeInfo)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).etmnd(node, timeInfo);
        }
        public override ntvjs epyzm(ghgjg path, NodeTimeInfo timeInfo)
        {
            riwhk();
            return GetProviderForPath(path).epyzm(path, timeInfo);
        }

        public override IEnumerable<TNode> rhcck<TNode>(ntvjs node, NodeType nodeType = (NodeType)(-1))
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).rhcck<TNode>(node, nodeType);
        }
        public override IEnumerable<TNode> qqwau<TNode>(ghgjg path, NodeType nodeType = (NodeType)(-1))
        {
            riwhk();
            return GetProviderForPath(path).qqwau<TNode>(path, nodeType);
        }

        public override ghgjg saaob(ntvjs node)
        {
            riwhk();
            return GetProviderForPath(waolr.btyux(node)).saaob(node);
        }

        public override void sknlg(cmpgd services)
        {
            riwhk();

            // The current lifecycle services are replaced outright before the base class sees the
            // new ones, so every later routing decision uses them.
            lifecycleServices = services;
            base.sknlg(services);
        }

        public override void twgyl(cmpgd services)
        {
            riwhk();

            // Keeps the existing services and combines them with the new ones through rrhzi, then
            // stores the result for later routing.
            lifecycleServices = lifecycleServices.rrhzi(services);
            base.twgyl(services);
        }

        public override lynia rletp(lynia provider)
        {
            riwhk();
            // The new decorator reads its translator and services from the given provider and
            // copies nothing from this instance. It throws ArgumentException unless that provider
            // implements qcjop.
            return new VfsProviderFastTranslateLinkPathDecorator(provider);
        }

        public override string ToString()
        {
            return ProviderName;
        }
    }
}
