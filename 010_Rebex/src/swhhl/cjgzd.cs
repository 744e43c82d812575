/*
 * Implements a file-system provider whose operations are all answered by caller-supplied
 * delegates. The nested ygrmh holds one settable delegate per operation. The constructor requires
 * a ygrmh and keeps that same instance, not a copy. Each protected override looks up the matching
 * delegate at call time and invokes it with its own arguments, so delegates changed on the ygrmh
 * after construction take effect on the next call. Only two operations have a fallback: wyyzr uses
 * the base behaviour when no pair delegate is set, and disposal starts with a no-op action that
 * the constructor installs.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;
namespace swhhl {
    internal class cjgzd: twsmp
    {
        private const string fzpar = "VfsDelegateProvider";
        /// <summary>
        /// Shared with the caller. Because each override reads its delegate from here on every
        /// call, the current value of each property is what runs.
        /// </summary>
        private readonly ygrmh functionMapping;
        /// <summary>
        /// This is the primary constructor, and the other overloads all chain into it. A null
        /// mapping throws ArgumentNullException before any defaulting is done.
        /// </summary>
        public cjgzd(string name, nwwgf options, ygrmh functionMapping, params ntvjs[] nodes): base(name, options, nodes) {
            this.functionMapping = functionMapping;
            if (functionMapping == null) {
                throw new global::System.ArgumentNullException("functionMapping");
            }
            
            // Installs a no-op dispose action only when none was given, so xohly can invoke jiapo
            // without a null check. An action that is already set is kept. This writes to the
            // caller's ygrmh object, so the caller sees the no-op afterwards.
            functionMapping.jiapo = functionMapping.jiapo ?? (() => { });
        }
        /// <summary>
        /// Convenience overloads: options become null and, where no nodes are given, an empty array
        /// rather than null is passed down.
        /// </summary>
        public cjgzd(string name, ygrmh functionMapping, params ntvjs[] nodes): this(name, (nwwgf)null, functionMapping, nodes) {}
        public cjgzd(string name, ygrmh functionMapping): this(name, (nwwgf)null, functionMapping, new ntvjs[0]) {}
        public cjgzd(string name, nwwgf options, ygrmh functionMapping): this(name, options, functionMapping, new ntvjs[0]) {}
        public override string ToString() {
            return "VfsDelegateProvider";
        }
        /// <summary>
        /// From here on, each override is a one-line pass-through. The delegate is read at call
        /// time, so an unset delegate makes the invocation throw NullReferenceException instead of
        /// falling back to base behaviour.
        /// </summary>
        protected override NodeAttributes ctkdq(ntvjs node) {
            return this.functionMapping.pctkn(node);
        }
        protected override NodeTimeInfo wajph(ntvjs node) {
            return this.functionMapping.glxqi(node);
        }
        /// <summary>
        /// The folder is cast to ntvjs so that one (nvojl, ntvjs) to ntvjs delegate shape serves
        /// folders here, files in mvyar and special nodes in dtrna. The cast throws
        /// InvalidCastException if the object is not also a ntvjs.
        /// </summary>
        protected override ntvjs dqqnx(nvojl targetFolder, nvojl folder) {
            return this.functionMapping.lknos(targetFolder, (ntvjs)folder);
        }
        protected override ntvjs mvyar(nvojl targetFolder, peupm file) {
            return this.functionMapping.qrqfp(targetFolder, (ntvjs)file);
        }
        protected override ntvjs dtrna(nvojl targetFolder, shzee node) {
            return this.functionMapping.iljxh(targetFolder, (ntvjs)node);
        }
        protected override ntvjs vfctg(string name, nvojl parent) {
            return this.functionMapping.npidl(name, parent);
        }
        /// <summary>
        /// The requested NodeType is passed through unchanged, and any filtering by type is left to
        /// the dbijh delegate. Its sequence is returned as is.
        /// </summary>
        protected override global::System.Collections.Generic.IEnumerable<ntvjs> kuyej(nvojl folder, NodeType type) {
            return this.functionMapping.dbijh(folder, type);
        }
        protected override ntvjs ivhmx(ntvjs node) {
            return this.functionMapping.qgcux(node);
        }
        protected override bool obhjx(ntvjs node) {
            return this.functionMapping.ceeqy(node);
        }
        protected override long xkxqd(ntvjs node) {
            return this.functionMapping.eudeo(node);
        }
        protected override NodeContent kzujx(ntvjs node, NodeContentParameters parameters) {
            return this.functionMapping.cybuf(node, parameters);
        }
        /// <summary>
        /// The root folder comes from the parameterless fmynu delegate. Nothing is cached, so the
        /// delegate runs on every call.
        /// </summary>
        protected override nvojl niuyk() {
            return this.functionMapping.fmynu();
        }
        protected override ntvjs pahan(ntvjs node, string newName) {
            return this.functionMapping.bnlcn(node, newName);
        }
        protected override ntvjs eefcc(ntvjs node, NodeContent content) {
            return this.functionMapping.pxguz(node, content);
        }
        protected override ntvjs xzrqz(ntvjs node, NodeAttributes attributes) {
            return this.functionMapping.ujpwm(node, attributes);
        }
        protected override ntvjs ujtnv(ntvjs node, NodeTimeInfo timeInfo) {
            return this.functionMapping.xlfxg(node, timeInfo);
        }
        /// <summary>
        /// The three create overrides pass name, parent and avecn options straight through. The
        /// delegate's typed result (folder, file or special node) is returned without checks.
        /// </summary>
        protected override nvojl wvomq(string name, nvojl parent, avecn options) {
            return this.functionMapping.rgsef(name, parent, options);
        }
        protected override peupm xjrbe(string name, nvojl parent, avecn options) {
            return this.functionMapping.wewvg(name, parent, options);
        }
        protected override shzee wehzt(string name, nvojl parent, avecn options) {
            return this.functionMapping.aikcz(name, parent, options);
        }
        /// <summary>
        /// This is the one operation with an optional delegate. For example, a mapping that never
        /// sets qpvcf still gets base wyyzr here instead of an exception.
        /// </summary>
        protected override ntvjs wyyzr(ntvjs first, ntvjs second) {
            if (this.functionMapping.qpvcf != null) {
                return this.functionMapping.qpvcf(first, second);
            }
            return base.wyyzr(first, second);
        }
        /// <summary>
        /// The mapping's dispose action runs only when disposing is true, and it runs before
        /// base.xohly. If jiapo was reset to null after construction, this call throws
        /// NullReferenceException.
        /// </summary>
        protected override void xohly(bool disposing) {
            if (disposing) {
                this.functionMapping.jiapo();
            }
            base.xohly(disposing);
        }
        /// <summary>
        /// A plain holder of the delegates. The properties are bare field accessors with no
        /// validation, so any of them can be null or replaced at any time.
        /// </summary>
        public class ygrmh
        {
            private kgbsq<ntvjs, NodeAttributes> getAttributesFunc;
            private kgbsq<ntvjs, NodeTimeInfo> getTimeInfoFunc;
            private jfpio<nvojl, ntvjs, ntvjs> folderNodeFunc;
            private jfpio<nvojl, ntvjs, ntvjs> fileNodeFunc;
            private jfpio<nvojl, ntvjs, ntvjs> specialNodeFunc;
            private jfpio<string, nvojl, ntvjs> childFunc;
            private jfpio<nvojl, NodeType, global::System.Collections.Generic.IEnumerable<ntvjs>> childrenFunc;
            private kgbsq<ntvjs, ntvjs> nodeFunc;
            private kgbsq<ntvjs, bool> existsFunc;
            private kgbsq<ntvjs, long> lengthFunc;
            private jfpio<ntvjs, NodeContentParameters, NodeContent> getContentFunc;
            private mrdfz<nvojl> rootFunc;
            private jfpio<ntvjs, string, ntvjs> renameFunc;
            private jfpio<ntvjs, NodeContent, ntvjs> saveContentFunc;
            private jfpio<ntvjs, NodeAttributes, ntvjs> setAttributesFunc;
            private jfpio<ntvjs, NodeTimeInfo, ntvjs> setTimeInfoFunc;
            private vsckm<string, nvojl, avecn, peupm> createFileFunc;
            private vsckm<string, nvojl, avecn, nvojl> createFolderFunc;
            private vsckm<string, nvojl, avecn, shzee> createSpecialNodeFunc;
            private jfpio<ntvjs, ntvjs, ntvjs> nodePairFunc;
            private gjscr disposeAction;
            
            public ygrmh() {}
            public kgbsq<ntvjs, NodeAttributes> pctkn {
                get {
                    return this.getAttributesFunc;
                }
                set {
                    this.getAttributesFunc = value;
                }
            }
            public kgbsq<ntvjs, NodeTimeInfo> glxqi {
                get {
                    return this.getTimeInfoFunc;
                }
                set {
                    this.getTimeInfoFunc = value;
                }
            }
            public jfpio<nvojl, ntvjs, ntvjs> lknos {
                get {
                    return this.folderNodeFunc;
                }
                set {
                    this.folderNodeFunc = value;
                }
            }
            public jfpio<nvojl, ntvjs, ntvjs> qrqfp {
                get {
                    return this.fileNodeFunc;
                }
                set {
                    this.fileNodeFunc = value;
                }
            }
            public jfpio<nvojl, ntvjs, ntvjs> iljxh {
                get {
                    return this.specialNodeFunc;
                }
                set {
                    this.specialNodeFunc = value;
                }
            }
            public jfpio<string, nvojl, ntvjs> npidl {
                get {
                    return this.childFunc;
                }
                set {
                    this.childFunc = value;
                }
            }
            public jfpio<nvojl, NodeType, global::System.Collections.Generic.IEnumerable<ntvjs>> dbijh {
                get {
                    return this.childrenFunc;
                }
                set {
                    this.childrenFunc = value;
                }
            }
            public kgbsq<ntvjs, ntvjs> qgcux {
                get {
                    return this.nodeFunc;
                }
                set {
                    this.nodeFunc = value;
                }
            }
            public kgbsq<ntvjs, bool> ceeqy {
                get {
                    return this.existsFunc;
                }
                set {
                    this.existsFunc = value;
                }
            }
            public kgbsq<ntvjs, long> eudeo {
                get {
                    return this.lengthFunc;
                }
                set {
                    this.lengthFunc = value;
                }
            }
            public jfpio<ntvjs, NodeContentParameters, NodeContent> cybuf {
                get {
                    return this.getContentFunc;
                }
                set {
                    this.getContentFunc = value;
                }
            }
            /// <summary>
            /// This is the only delegate taking no arguments, and it supplies the result of niuyk.
            /// </summary>
            public mrdfz<nvojl> fmynu {
                get {
                    return this.rootFunc;
                }
                set {
                    this.rootFunc = value;
                }
            }
            public jfpio<ntvjs, string, ntvjs> bnlcn {
                get {
                    return this.renameFunc;
                }
                set {
                    this.renameFunc = value;
                }
            }
            public jfpio<ntvjs, NodeContent, ntvjs> pxguz {
                get {
                    return this.saveContentFunc;
                }
                set {
                    this.saveContentFunc = value;
                }
            }
            public jfpio<ntvjs, NodeAttributes, ntvjs> ujpwm {
                get {
                    return this.setAttributesFunc;
                }
                set {
                    this.setAttributesFunc = value;
                }
            }
            public jfpio<ntvjs, NodeTimeInfo, ntvjs> xlfxg {
                get {
                    return this.setTimeInfoFunc;
                }
                set {
                    this.setTimeInfoFunc = value;
                }
            }
            public vsckm<string, nvojl, avecn, peupm> wewvg {
                get {
                    return this.createFileFunc;
                }
                set {
                    this.createFileFunc = value;
                }
            }
            public vsckm<string, nvojl, avecn, nvojl> rgsef {
                get {
                    return this.createFolderFunc;
                }
                set {
                    this.createFolderFunc = value;
                }
            }
            public vsckm<string, nvojl, avecn, shzee> aikcz {
                get {
                    return this.createSpecialNodeFunc;
                }
                set {
                    this.createSpecialNodeFunc = value;
                }
            }
            /// <summary>
            /// This is the only delegate that is checked for null before use (in wyyzr).
            /// </summary>
            public jfpio<ntvjs, ntvjs, ntvjs> qpvcf {
                get {
                    return this.nodePairFunc;
                }
                set {
                    this.nodePairFunc = value;
                }
            }
            /// <summary>
            /// The cjgzd constructor sets this to a no-op when it is null, and xohly invokes it
            /// when disposing.
            /// </summary>
            public gjscr jiapo {
                get {
                    return this.disposeAction;
                }
                set {
                    this.disposeAction = value;
                }
            }
        }
    }
}
