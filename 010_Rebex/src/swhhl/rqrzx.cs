/*
 * Exposes a backing file system (bigxr) as a node tree, translating each node operation into a
 * call on that file system at a path resolved against basePath. Links have no native form: each is
 * stored as an ordinary entry whose name starts with mhayy, so lookups, listing, rename, move and
 * delete all switch to the prefixed path for link nodes. Item info read from the target is cached
 * in each node's data under a fixed key and reused while its dazez flag holds. Content is either
 * streamed directly or, when viosn is set, copied into memory first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace swhhl {
    internal class rqrzx : twsmp {
        /// <summary>
        /// Prefix that marks a stored entry as a link; for a node named a, the stored entry is
        /// named REBEX_VFS_LINK_a in the same parent.
        /// </summary>
        public const string mhayy = "REBEX_VFS_LINK_";
        private const string AdapterName = "OriginalFsToVfsAdapter";
        private readonly bigxr targetFileSystem;
        private readonly string basePath;
        private string driveRootPath;
        private bool isDriveRoot;
        private bool bufferContent;
        private nvojl rootNode;

        /// <summary>
        /// Order matters: basePath must be normalized before DetectDriveRoot inspects it, and the
        /// root node is built last, once every field is set.
        /// </summary>
        internal rqrzx(string name, string path, bigxr fileSystem, nwwgf options, params ntvjs[] nodes) : base(name, options, nodes) {
            if (fileSystem == null) {
                throw new ArgumentNullException("fileSystem");
            }
            viosn = false;
            // A null or empty path leaves basePath empty, which makes ToTargetPath pass paths
            // through unchanged.
            basePath = string.IsNullOrEmpty(path) ? string.Empty : path.neqii().nxdgp();
            DetectDriveRoot();
            targetFileSystem = fileSystem;
            CreateRootNode();
        }

        internal rqrzx(string name, bigxr fileSystem, nwwgf options) : this(name, string.Empty, fileSystem, options) {
        }

        public override string ToString() {
            return AdapterName;
        }

        public static rqrzx ubegt(string name, bigxr fileSystem, string path, nwwgf options) {
            return new rqrzx(name, path, fileSystem, options);
        }

        public static rqrzx eijgb(string name, bigxr fileSystem, string path) {
            return ubegt(name, fileSystem, path, null);
        }

        public bool viosn {
            get {
                return bufferContent;
            }

            set {
                bufferContent = value;
            }
        }

        /// <summary>
        /// A missing item reports Normal. A folder gets Directory. Any non-Normal attributes
        /// converted by dlcap are ORed on, so a file whose converted attributes are ReadOnly yields
        /// Normal|ReadOnly.
        /// </summary>
        protected override NodeAttributes ctkdq(ntvjs node) {
            nlsqz item = GetItemInfo(node);
            if (item == null) {
                return new NodeAttributes(FileAttributes.Normal);
            }
            FileAttributes attributes = (FileAttributes)((item.mdbqk == ItemType.Folder) ? FileAttributes.Directory : FileAttributes.Normal);
            FileAttributes itemAttributes = uoqny.dlcap(item.ccryu);
            if (itemAttributes == FileAttributes.Normal) {
                return new NodeAttributes(attributes);
            }
            attributes |= itemAttributes;
            return new NodeAttributes(attributes);
        }

        /// <summary>
        /// Starts from the base capabilities, turns the dyhql flag off unless qhvak.vsuzd equals
        /// rirai.bwdhr, then applies hsdqe from the target's nxfxz info.
        /// </summary>
        protected override wbovo jwnqj() {
            wbovo capabilities = base.jwnqj();
            if (qhvak.vsuzd != rirai.bwdhr) {
                capabilities = capabilities.dyhql(false);
            }
            xldal info = targetFileSystem.nxfxz();
            capabilities = capabilities.vujyu(info.hsdqe);
            return capabilities;
        }

        protected override NodeTimeInfo wajph(ntvjs node) {
            nlsqz item = GetItemInfo(node);
            if (item != null) {
                return new NodeTimeInfo(item.bwwon, item.estam, item.chwee);
            }
            return new NodeTimeInfo(null, null, null);
        }

        protected override ntvjs dqqnx(nvojl parent, nvojl directory) {
            targetFileSystem.lpmjw(ToTargetPath(((ntvjs)directory).cysun.zphof.xqzqz()));
            return directory;
        }

        /// <summary>
        /// The file is created and its handle is disposed at once; content is written later through
        /// eefcc.
        /// </summary>
        protected override ntvjs mvyar(nvojl parent, peupm file) {
            targetFileSystem.hjdqz(ToTargetPath(((ntvjs)file).cysun.zphof.xqzqz()), cthok.asbko, prmbk.pqqjd).fujmw(true);
            return file;
        }

        /// <summary>
        /// A link is materialized as a prefixed entry opened with maznk access instead of the pqqjd
        /// access used for plain files.
        /// </summary>
        protected override ntvjs dtrna(nvojl parent, shzee link) {
            targetFileSystem.hjdqz(ToTargetPath(GetLinkPath(((ntvjs)link).cysun).zphof.xqzqz()), cthok.asbko, prmbk.maznk).fujmw(true);
            return link;
        }

        /// <summary>
        /// The plain name is tried first and the prefixed link name only if that fails, so a plain
        /// entry hides a link of the same name. isLink matters only when the second lookup
        /// succeeds.
        /// </summary>
        protected override ntvjs vfctg(string name, nvojl parent) {
            ghgjg childPath = ((ntvjs)parent).cysun.tftxx(name);
            nlsqz item = FindItem(childPath.zphof);
            bool isLink = false;
            if (item == null) {
                isLink = true;
                ghgjg linkPath = GetLinkPath(childPath);
                item = FindItem(linkPath.zphof);
            }
            if (item != null) {
                return CreateNode(name, parent, isLink, item);
            }
            return null;
        }

        /// <summary>
        /// Iteration is lazy. The reader stays open until enumeration finishes or the enumerator is
        /// disposed, and the finally block then releases it.
        /// </summary>
        protected override IEnumerable<ntvjs> kuyej(nvojl parent, NodeType nodeType) {
            qlsju reader = null;
            try {
                ghgjg parentPath = ((ntvjs)parent).cysun;
                string path = parentPath.wkkrk ? parentPath.knqcl() : parentPath.zphof.xqzqz();
                reader = targetFileSystem.vhhse(ToTargetPath(path), string.Empty);
                for (nlsqz item = reader.hwzdb(); item != null; item = reader.hwzdb()) {
                    string itemName = item.rmahj;
                    string nodeName = item.rmahj;
                    bool isLink = false;
                    // A listed REBEX_VFS_LINK_a becomes a link node named a.
                    if (IsLinkName(itemName)) {
                        isLink = true;
                        nodeName = StripLinkPrefix(itemName);
                    }
                    if (IsRequestedType(nodeType, item, isLink)) {
                        yield return CreateNode(nodeName, parent, isLink, item);
                    }
                }
            } finally {
                if (reader != null) {
                    reader.fujmw(true);
                }
            }
        }

        protected override ntvjs ivhmx(ntvjs node) {
            // Link nodes remove their prefixed entry with the same ywejc call used for vcihb
            // nodes; all other nodes go through fromk.
            if (node.tbypv) {
                ghgjg linkPath = GetLinkPath(node.cysun);
                targetFileSystem.ywejc(ToTargetPath(linkPath.zphof.xqzqz()));
            } else if (node.vcihb) {
                targetFileSystem.ywejc(ToTargetPath(node.cysun.zphof.xqzqz()));
            } else {
                targetFileSystem.fromk(ToTargetPath(node.cysun.zphof.xqzqz()));
            }
            return node;
        }

        protected override bool obhjx(ntvjs node) {
            // The root counts as existing without querying the target.
            if (node.cysun.Equals(gdgrv)) {
                return true;
            }
            return GetItemInfo(node) != null;
        }

        protected override long xkxqd(ntvjs node) {
            nlsqz item = GetItemInfo(node);
            if (item == null) {
                return 0;
            }
            return item.nfoqo;
        }

        /// <summary>
        /// lxoyt nodes get khcic content without touching the target.
        /// </summary>
        protected override NodeContent kzujx(ntvjs node, NodeContentParameters parameters) {
            if (node.lxoyt) {
                return NodeContent.khcic();
            }
            ghgjg path = node.cysun;
            if (node.tbypv) {
                path = GetLinkPath(path);
            }
            string targetPath = ToTargetPath(path.zphof.xqzqz());
            Stream stream;
            try {
                // With viosn set, the whole file is copied and its handle released before the
                // content is returned. Otherwise the stream from yekwx stays open with the
                // requested access type.
                stream = viosn ? ReadIntoMemory(targetPath) : uoqny.yekwx(targetFileSystem, targetPath, parameters.AccessType);
            } catch (Exception) {
                throw;
            }
            return NodeContent.CreateImmediateWriteContent(stream);
        }

        protected override nvojl niuyk() {
            return rootNode;
        }

        protected override ntvjs pahan(ntvjs node, string newName) {
            ghgjg path = node.cysun;
            // The new path is a sibling in the same parent. For a link, both the old and new paths
            // get the prefix, so the stored entry keeps its link marking.
            ghgjg newPath = path.xgjml.tftxx(newName);
            if (node.tbypv) {
                path = GetLinkPath(path);
                newPath = GetLinkPath(newPath);
            }
            targetFileSystem.hyluo(ToTargetPath(path.zphof.xqzqz()), ToTargetPath(newPath.zphof.xqzqz()));
            return ydniv(node.yrigs, newName, node.sxsph, dgfdq(node));
        }

        protected override ntvjs wyyzr(ntvjs node, ntvjs targetDirectory) {
            // The base implementation handles a link as target, a node owned by another file
            // system, or a node whose wvuww is gdmhz. Only moves within this adapter become a
            // single hyluo call.
            if (targetDirectory.tbypv || node.wvuww != this || node.wvuww == gdmhz) {
                return base.wyyzr(node, targetDirectory);
            }
            ghgjg path = node.cysun;
            ghgjg newPath = targetDirectory.cysun.tftxx(node.hlkku);
            if (node.tbypv) {
                path = GetLinkPath(path);
                newPath = GetLinkPath(newPath);
            }
            targetFileSystem.hyluo(ToTargetPath(path.zphof.xqzqz()), ToTargetPath(newPath.zphof.xqzqz()));
            return ydniv(node.yrigs, node.hlkku, targetDirectory, dgfdq(node));
        }

        protected override ntvjs eefcc(ntvjs node, NodeContent content) {
            if (node.lxoyt) {
                return node;
            }
            ghgjg path = node.cysun;
            if (node.tbypv) {
                path = GetLinkPath(path);
            }
            WriteContent(ToTargetPath(path.zphof.xqzqz()), content.GetStream());
            return node;
        }

        protected override ntvjs xzrqz(ntvjs node, NodeAttributes attributes) {
            nlsqz item = GetItemInfo(node);
            wyztx itemAttributes = uoqny.enkod(attributes.FileAttributes);
            // Only the attributes change; the other fields are copied. The last three arguments
            // follow the constructor order bwwon, chwee, estam, the same positions ujtnv fills
            // with creation, last-write and last-access times.
            nlsqz updated = new nlsqz(item.mdbqk, itemAttributes, item.rmahj, item.nfoqo, item.bwwon, item.chwee, item.estam);
            targetFileSystem.kifjl(ToTargetPath((node.tbypv ? GetLinkPath(node.cysun) : node.cysun).zphof.xqzqz()), updated);
            return node;
        }

        protected override ntvjs ujtnv(ntvjs node, NodeTimeInfo timeInfo) {
            // This dereferences item without a check, so the node must exist in the target.
            nlsqz item = GetItemInfo(node);
            nlsqz updated = new nlsqz(item.mdbqk, item.ccryu, item.rmahj, item.nfoqo, timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);
            targetFileSystem.kifjl(ToTargetPath((node.tbypv ? GetLinkPath(node.cysun) : node.cysun).zphof.xqzqz()), updated);
            return node;
        }

        private void DetectDriveRoot() {
            // A base path ending in ":" (for example "C:") is treated as a drive root, and
            // ToTargetPath handles it specially.
            if (!basePath.EndsWith(":", StringComparison.Ordinal)) {
                return;
            }
            isDriveRoot = true;
            driveRootPath = basePath.mfixr();
        }

        private void CreateRootNode() {
            rootNode = new wzgpr(celuh, null, this, null, true, null, null);
        }

        private ntvjs CreateNode(string name, nvojl parent, bool isLink, nlsqz item) {
            // Link data carries buodj set to null next to the cached item, and that entry marks
            // the node as a link for ybxdp.
            if (isLink) {
                avecn linkData = new avecn();
                linkData.bzgna(buodj, null);
                linkData.bzgna("___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__", item);
                return ybxdp(name, parent, linkData);
            }
            avecn itemData = new avecn();
            itemData.bzgna("___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__", item);
            avecn data = itemData;
            if (IsFolder(item)) {
                return nsfjt(name, parent, data);
            }
            // An item that is neither folder nor file produces no node.
            return IsFile(item) ? ugvnb(name, parent, data) : null;
        }

        private bool IsRequestedType(NodeType nodeType, nlsqz item, bool isLink) {
            // The "." and ".." entries are never returned as children.
            if (item.rmahj.Equals(".", StringComparison.OrdinalIgnoreCase)) {
                return false;
            }
            if (item.rmahj.Equals("..", StringComparison.OrdinalIgnoreCase)) {
                return false;
            }
            // A folder passes when Directory is requested, and any link passes when Link is
            // requested. Otherwise only a non-link File passes, and only when File is requested. A
            // folder link asked for with Directory alone still passes.
            if ((item.mdbqk != ItemType.Folder || (nodeType & NodeType.Directory) == NodeType.None) && (!isLink || (nodeType & NodeType.Link) == NodeType.None)) {
                return !isLink && item.mdbqk == ItemType.File && (nodeType & NodeType.File) != NodeType.None;
            }
            return true;
        }

        private string StripLinkPrefix(string name) {
            if (!name.StartsWith(mhayy, StringComparison.Ordinal)) {
                return name;
            }
            return name.Substring(mhayy.Length);
        }

        private bool IsLinkName(string name) {
            return name.StartsWith(mhayy, StringComparison.Ordinal);
        }

        private Stream ReadIntoMemory(string path) {
            // The copy uses 1024-byte chunks until toqtx returns 0.
            byte[] buffer = new byte[1024];
            gmyjy source = null;
            try {
                source = targetFileSystem.hjdqz(path, cthok.diohi, prmbk.maznk);
                wotdv memory = new wotdv();
                int bytesRead = 0;
                while ((bytesRead = source.toqtx(buffer, 0, buffer.Length)) != 0) {
                    memory.Write(buffer, 0, bytesRead);
                }
                // The position is rewound so the caller reads from the first byte.
                memory.Position = 0;
                return memory;
            } catch (Exception) {
                throw;
            } finally {
                if (source != null) {
                    source.fujmw(true);
                }
            }
        }

        private void WriteContent(string path, Stream content) {
            gmyjy target = null;
            try {
                target = targetFileSystem.hjdqz(path, cthok.gxjpq, prmbk.diohi);
                // Empty content skips the copy loop and calls srppc with a zero-size item. The
                // finally block still disposes the target.
                if (IsEmptyContent(content, target)) {
                    target.srppc(new nlsqz(null, null, null, 0, null, null, null));
                    return;
                }
                int bytesRead = 0;
                byte[] buffer = new byte[1024];
                while ((bytesRead = content.Read(buffer, 0, buffer.Length)) != 0) {
                    target.rulyr(buffer, 0, bytesRead);
                }
            } catch (Exception) {
                throw;
            } finally {
                if (target != null) {
                    target.fujmw(true);
                }
            }
        }

        private bool IsEmptyContent(Stream content, gmyjy target) {
            // Reading Length requires a stream that supports it, so the content stream must be
            // seekable.
            return content.Length == 0;
        }

        private ghgjg GetLinkPath(ghgjg path) {
            string name = path.mgxxe;
            string linkName = mhayy + name;
            return path.xgjml.tftxx(linkName);
        }

        private nlsqz GetItemInfo(ntvjs node) {
            object cached;
            nlsqz item;
            // The cached item is reused only while its dazez flag is set. Otherwise the item is
            // looked up again.
            if (node.forbg.qcmip("___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__", out cached)) {
                item = cached as nlsqz;
                if (item.dazez) {
                    return item;
                }
            }
            ghgjg path = node.cysun;
            if (node.tbypv) {
                path = GetLinkPath(path);
            }
            item = FindItem(path.zphof);
            // A missing item is not cached, so every call for a nonexistent node queries the
            // target again.
            if (item != null) {
                node.forbg["___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__"] = item;
            }
            return item;
        }

        private string ToTargetPath(string path) {
            if (basePath == string.Empty) {
                return path;
            }
            // On a drive root, a path that is a leading part of driveRootPath maps to
            // driveRootPath itself, so the virtual root resolves to the drive root.
            if (isDriveRoot && driveRootPath.StartsWith(path, StringComparison.Ordinal)) {
                return driveRootPath;
            }
            // All other paths are resolved against basePath with npvje and then normalized with
            // nxdgp.
            return basePath.npvje(path).nxdgp();
        }

        private nlsqz FindItem(string path) {
            return targetFileSystem.epayc(ToTargetPath(path.xqzqz()));
        }

        private static bool IsFile(nlsqz item) {
            return item.mdbqk == ItemType.File;
        }

        private static bool IsFolder(nlsqz item) {
            return item.mdbqk == ItemType.Folder;
        }
    }
}
