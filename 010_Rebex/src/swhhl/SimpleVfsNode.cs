namespace swhhl {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Rebex.IO.FileSystem;

    /// <summary>
    /// Minimal node that only holds its own data; its operations are not supported.
    /// </summary>
    internal class SimpleVfsNode : ntvjs, IEnumerable<ntvjs>, System.Collections.IEnumerable {
        /// <summary>
        /// Read-only, so the three name properties and cysun, which all read from it, keep the
        /// values given to the constructor.
        /// </summary>
        private readonly ghgjg path;
        private readonly NodeType nodeType;
        private readonly NodeTimeInfo timeInfo;
        private readonly avecn extensionData;
        /// <summary>
        /// The node never sets drive or parent itself; callers set them through wvuww and sxsph
        /// after construction.
        /// </summary>
        private jqsat drive;
        private ntvjs parent;
        private Boolean flag;
        private Int64 length;
        private NodeAttributes attributes;
        private Boolean option;
        private Object tag;

        /// <summary>
        /// A null path is rejected at once, since every name property reads from it and would
        /// otherwise fail later.
        /// </summary>
        public SimpleVfsNode(ghgjg fullPath, NodeType type) {
            if (fullPath == null) {
                throw new ArgumentNullException("fullPath");
            }
            path = fullPath;
            nodeType = type;
            // Defaults go through the property setters, so attributes, option and length start as
            // Normal, false and 0.
            wejgd = new NodeAttributes(FileAttributes.Normal);
            // All three time values are null, and since timeInfo is read-only and udtxb throws,
            // they stay null.
            timeInfo = new NodeTimeInfo(default(DateTime?), default(DateTime?), default(DateTime?));
            getsl = false;
            iqbae = 0;
            // Each node gets its own extension-data instance, which forbg returns unchanged.
            extensionData = new avecn();
        }

        /// <summary>
        /// Enumerating the node gives the same sequence as calling ciiqx directly.
        /// </summary>
        public IEnumerator<ntvjs> GetEnumerator() {
            return ciiqx().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }

        public jqsat wvuww {
            get { return drive; }
            set { drive = value; }
        }

        public String xliss {
            get { return path.ksebv; }
        }

        public String hlkku {
            get { return path.mgxxe; }
        }

        public String qkmrl {
            get { return path.vbrht; }
        }

        public ghgjg cysun {
            get { return path; }
        }

        public NodeType yrigs {
            get { return nodeType; }
        }

        public ntvjs sxsph {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// These three checks compare one fixed type against different enum values, so at most one
        /// of them is true.
        /// </summary>
        public Boolean lxoyt {
            get { return nodeType == NodeType.File; }
        }

        public Boolean ghqgj {
            get { return flag; }
            set { flag = value; }
        }

        public Boolean vcihb {
            get { return nodeType == NodeType.Directory; }
        }

        public Boolean tbypv {
            get { return nodeType == NodeType.Link; }
        }

        public Int64 iqbae {
            get { return length; }
            set { length = value; }
        }

        public NodeAttributes wejgd {
            get { return attributes; }
            set { attributes = value; }
        }

        public NodeTimeInfo prsbp {
            get { return timeInfo; }
        }

        public Boolean getsl {
            get { return option; }
            set { option = value; }
        }

        public Object nflor {
            get { return tag; }
            set { tag = value; }
        }

        public IEnumerable<ntvjs> ciiqx() {
            return yzjwh.chgyz<ntvjs>();
        }

        /// <summary>
        /// nodeFilter is ignored, so a directory-only or file-only request still returns the full
        /// ciiqx sequence.
        /// </summary>
        public IEnumerable<ntvjs> tlhym(NodeType nodeFilter) {
            return ciiqx();
        }

        public NodeContent deeop(NodeContentParameters parameters) {
            // From here on every operation, including the Boolean ones, throws zziah and never
            // returns a value.
            throw new zziah();
        }

        public ntvjs zitjv() {
            throw new zziah();
        }

        public ntvjs bvtyd() {
            throw new zziah();
        }

        public ntvjs yqjhn(String linkTarget) {
            throw new zziah();
        }

        public ntvjs cytzj(ntvjs destinationNode) {
            throw new zziah();
        }

        public ntvjs qostp(ntvjs parent) {
            throw new zziah();
        }

        public ntvjs vwgkm(NodeContent content) {
            throw new zziah();
        }

        public ntvjs anjum(NodeAttributes attributes) {
            throw new zziah();
        }

        public ntvjs udtxb(NodeTimeInfo timeInfo) {
            throw new zziah();
        }

        public Boolean vvtjk() {
            throw new zziah();
        }

        public ntvjs avkui(nvojl desiredAccess) {
            throw new zziah();
        }

        public Boolean ndpmr(kgbsq<ntvjs, Boolean> nodeVisitor) {
            throw new zziah();
        }

        /// <summary>
        /// Gets node extension data.
        /// </summary>
        public avecn forbg {
            get {
                return extensionData;
            }
        }
    }
}
