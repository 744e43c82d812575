/*
 * Exposes a file system reached through qgevu as a tree of virtual nodes. Each overridden node
 * operation turns the node's path into a target path with ToTargetPath and calls the matching
 * qgevu member. ToTargetPath puts the virtual root in front of the path. Links are stored as
 * ordinary files whose names carry the mccuk prefix. When a node is a link, lookups, deletes,
 * renames and content access switch to that prefixed path through GetLinkPath. Item info read from
 * the target is cached in each node's property bag under a fixed key. GetItemInfo asks the target
 * again only when there is no cached entry or the entry's njpwn flag is false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace draralor
{
    internal class cdhth : ibhsd
    {
        /// <summary>
        /// Name prefix that marks a target file as a link. GetLinkPath prepends it, and gbguf
        /// strips it from listed names with RemoveLinkPrefix, so "REBEX_VFS_LINK_a" is shown as
        /// node "a".
        /// </summary>
        public const string mccuk = @"REBEX_VFS_LINK_";

        /// <summary>
        /// Receives every read and write. It is set once in the constructor, which rejects null.
        /// </summary>
        private readonly qgevu targetFileSystem;

        /// <summary>
        /// Empty when the virtual root is the target root, and ToTargetPath then passes paths
        /// through unchanged. Otherwise it is joined in front of every path.
        /// </summary>
        private readonly string virtualRoot;

        /// <summary>
        /// Set only by InitializeDriveRoot, when virtualRoot ends with a colon.
        /// </summary>
        private string driveRoot;

        /// <summary>
        /// When true, ToTargetPath returns driveRoot for any path that driveRoot starts with.
        /// </summary>
        private bool isDriveRoot;

        /// <summary>
        /// Built by CreateRootNode at the end of the constructor and returned by kqrar.
        /// </summary>
        private arifr rootNode;

        /// <summary>
        /// Backing field for dxjjd. When it is true, twopi copies file content into memory instead
        /// of handing out a stream on the target.
        /// </summary>
        private bool readIntoMemory;

        /// <param name="protocolName">Required.</param>
        /// <param name="virtualRootPath">Optional. String.Empty or null means virtual root dir itself.</param>
        /// <param name="fileSystem">Required.</param>
        /// <param name="settings">Optional.</param>
        /// <param name="rootNodes">Optional.</param>
        internal cdhth(string protocolName, string virtualRootPath, qgevu fileSystem, syogi settings, params mjaeq[] rootNodes)
            : base(protocolName, settings, rootNodes)
        {
            if (fileSystem == null)
            {
                throw new ArgumentNullException("fileSystem");
            }

            // In-memory reading is off by default, so content streams are opened on the target
            // directly.
            dxjjd = false;
            // A null or empty root becomes string.Empty, which ToTargetPath treats as no prefix.
            virtualRoot = string.IsNullOrEmpty(virtualRootPath) ? string.Empty : upmen.xwslw(upmen.ufxip(virtualRootPath));
            // Must come after virtualRoot is assigned, because InitializeDriveRoot inspects it.
            InitializeDriveRoot();
            targetFileSystem = fileSystem;
            CreateRootNode();
        }

        /// <summary>
        /// Initializes a new instance with the virtual root at the root of the given file system.
        /// </summary>
        /// <param name="protocolName">The name of the protocol supported by given virtual file system.</param>
        /// <param name="fileSystem">The underlying file system. Required.</param>
        /// <param name="settings">The settings, optional.</param>
        internal cdhth(string protocolName, qgevu fileSystem, syogi settings)
            : this(protocolName, string.Empty, fileSystem, settings, new mjaeq[0])
        {
        }

        public static cdhth ynjpo(string protocolName, qgevu fileSystem, string virtualRootPath,
                                           syogi settings)
        {
            // Starts with an empty root node array.
            return new cdhth(protocolName, virtualRootPath, fileSystem, settings, new mjaeq[0]);
        }

        public static cdhth dwpyg(
            string protocolName,
            qgevu fileSystem,
            string virtualRootPath)
        {
            // Same as ynjpo, with no settings.
            return ynjpo(protocolName, fileSystem, virtualRootPath, null);
        }

        public static cdhth sodci(string protocolName, string virtualRootPath)
        {
            // Uses a new nazlv as the target file system.
            return new cdhth(protocolName, virtualRootPath, new nazlv(), null, new mjaeq[0]);
        }

        public static cdhth klski(string protocolName,
                                          string virtualRootPath)
        {
            // Uses a new qihgg as the target file system.
            return new cdhth(protocolName, virtualRootPath, new qihgg(), null, new mjaeq[0]);
        }

        public bool dxjjd
        {
            get { return readIntoMemory; }
            set { readIntoMemory = value; }
        }

        /// <summary>
        /// Starts from Directory or Normal according to the item type and adds the flags converted
        /// by djfxu.bdtom. A conversion that yields exactly Normal is not ORed in, because Normal
        /// is only meaningful alone. For example, a directory whose converted flags are ReadOnly
        /// gives Directory|ReadOnly. A missing item gives Normal.
        /// </summary>
        protected override NodeAttributes yafhp(mjaeq node)
        {
            iazol info = GetItemInfo(node);
            if (info == null)
            {
                return new NodeAttributes(FileAttributes.Normal);
            }

            FileAttributes attributes = info.wglch == ItemType.Directory ? FileAttributes.Directory : FileAttributes.Normal;
            FileAttributes fileAttributes = djfxu.bdtom(info.jftld);
            if (fileAttributes == FileAttributes.Normal)
            {
                return new NodeAttributes(attributes);
            }

            attributes |= fileAttributes;
            return new NodeAttributes(attributes);
        }

        protected override dhzpv knrlv()
        {
            dhzpv result = base.knrlv();

            // Turns off the capability through dzwkv(false) unless xsxcx.eixln equals jfdts.wucrg.
            if (xsxcx.eixln != jfdts.wucrg)
            {
                result = result.dzwkv(false);
            }

            return result;
        }

        protected override NodeTimeInfo koaxh(mjaeq node)
        {
            iazol info = GetItemInfo(node);
            // A missing item yields a NodeTimeInfo with all three times null.
            return info != null
                       ? new NodeTimeInfo(new DateTime?(info.sxkfv), new DateTime?(info.abdhu),
                                           new DateTime?(info.vagzm))
                       : new NodeTimeInfo(null, null, null);
        }

        protected override mjaeq ajoyk(arifr parent, arifr child)
        {
            // Creates the directory on the target and returns the child unchanged.
            targetFileSystem.xayyk(ToTargetPath(upmen.tkglq(child.uspbh.xicbo)));
            return child;
        }

        protected override mjaeq koizj(arifr parent, xnque child)
        {
            // Only the file's creation is needed here. The stream opened in CreateNew mode is
            // released at once with dksav(true), the same call used in the finally blocks.
            feove stream = targetFileSystem.gjrtu(ToTargetPath(upmen.tkglq(child.uspbh.xicbo)), zknrx.CreateNew, gqgip.ReadWrite);
            stream.dksav(true);
            return child;
        }

        protected override mjaeq qoknh(arifr parent, xupth child)
        {
            // A link is an empty file at the prefixed path, opened for reading only and released
            // at once.
            feove stream = targetFileSystem.gjrtu(ToTargetPath(upmen.tkglq(GetLinkPath(child.uspbh).xicbo)), zknrx.CreateNew, gqgip.Read);
            stream.dksav(true);
            return child;
        }

        protected override mjaeq xiozl(string name, arifr parent)
        {
            // Tries the plain name first. Only when no item is found is the link name tried. For
            // example, missing "a.txt" leads to a lookup of "REBEX_VFS_LINK_a.txt" in the same
            // parent. If neither exists, the result is null.
            dxtkw path = parent.uspbh.keqdo(name);
            iazol info = FindItem(path.xicbo);
            bool isLink = false;
            if (info == null)
            {
                isLink = true;
                dxtkw linkPath = GetLinkPath(path);
                info = FindItem(linkPath.xicbo);
            }

            if (info != null)
            {
                return CreateNode(name, parent, isLink, info);
            }

            return null;
        }

        /// <summary>
        /// This is an iterator, so the listing is opened on the first MoveNext. The finally block
        /// releases it when enumeration ends or the enumerator is disposed early.
        /// </summary>
        protected override IEnumerable<mjaeq> gbguf(arifr parent, NodeType nodeTypes)
        {
            rujpp listing = null;
            try
            {
                // When nrota is set, the target path comes from cevaf() instead of tkglq of xicbo.
                if (!parent.uspbh.nrota)
                {
                    listing = targetFileSystem.rmfxd(ToTargetPath(upmen.tkglq(parent.uspbh.xicbo)), string.Empty);
                }
                else
                {
                    listing = targetFileSystem.rmfxd(ToTargetPath(parent.uspbh.cevaf()), string.Empty);
                }

                iazol item;
                // wlnco returns null after the last entry.
                while ((item = listing.wlnco()) != null)
                {
                    string fileName = item.fzpow;
                    string nodeName = item.fzpow;
                    bool isLink = false;
                    if (IsLinkName(fileName))
                    {
                        isLink = true;
                        nodeName = RemoveLinkPrefix(fileName);
                    }

                    // MatchesNodeType sees the item with its prefixed name, while the node is
                    // created under the stripped name.
                    if (this.MatchesNodeType(nodeTypes, item, isLink))
                    {
                        yield return this.CreateNode(nodeName, parent, isLink, item);
                    }
                }
            }
            finally
            {
                if (listing != null)
                {
                    listing.dksav(true);
                }
            }

            yield break;
        }

        protected override mjaeq hvyky(mjaeq node)
        {
            // Links are files on the target, so they are removed with the same call as the owbyw
            // branch, but at the prefixed path.
            if (node.lshrr)
            {
                // smaž link
                dxtkw linkPath = GetLinkPath(node.uspbh);
                targetFileSystem.qhlle(ToTargetPath(upmen.tkglq(linkPath.xicbo)));
            }
            else if (node.owbyw)
            {
                targetFileSystem.qhlle(ToTargetPath(upmen.tkglq(node.uspbh.xicbo)));
            }
            else
            {
                // Nodes that are neither links nor owbyw are removed with umxum.
                targetFileSystem.umxum(ToTargetPath(upmen.tkglq(node.uspbh.xicbo)));
            }

            return node;
        }

        protected override bool drnae(mjaeq node)
        {
            // The dnvag path counts as existing without asking the target.
            if (node.uspbh.Equals(dnvag))
            {
                return true;
            }

            iazol info = GetItemInfo(node);
            return info != null;
        }

        protected override long ewpkk(mjaeq node)
        {
            iazol info = this.GetItemInfo(node);
            if (info == null)
            {
                // A missing item reports size 0 rather than failing.
                return 0L;
            }

            return info.vgxqj;
        }

        protected override NodeContent twopi(mjaeq node, NodeContentParameters parameters)
        {
            // wzqer nodes get empty content from NodeContent.iwztf without touching the target.
            if (node.wzqer)
            {
                return NodeContent.iwztf();
            }

            dxtkw path = node.uspbh;
            if (node.lshrr)
            {
                path = GetLinkPath(path);
            }

            string targetPath = ToTargetPath(upmen.tkglq(path.xicbo));
            Stream stream = null;
            try
            {
                // With dxjjd set, the whole file is copied by ReadToMemory, which always opens for
                // reading and ignores parameters.AccessType. Otherwise djfxu.ptxlu opens a stream
                // with the requested access.
                stream = !dxjjd ? djfxu.ptxlu(targetFileSystem, targetPath, parameters.AccessType) : ReadToMemory(targetPath);
            }
            catch (Exception)
            {
                throw;
            }

            return NodeContent.CreateImmediateWriteContent(stream);
        }

        protected override arifr kqrar()
        {
            return rootNode;
        }

        protected override mjaeq caalb(mjaeq node, string newName)
        {
            dxtkw path = node.uspbh;
            // The new name stays in the same parent (mcnph).
            dxtkw newPath = path.mcnph.keqdo(newName);
            if (node.lshrr)
            {
                // A link is renamed through both prefixed paths. For example, renaming link "b" to
                // "c" moves "REBEX_VFS_LINK_b" to "REBEX_VFS_LINK_c".
                path = GetLinkPath(path);
                newPath = GetLinkPath(newPath);
            }

            targetFileSystem.rafya(ToTargetPath(upmen.tkglq(path.xicbo)), ToTargetPath(upmen.tkglq(newPath.xicbo)));

            // Returns a new node built by ienyy from the old node's ghuit, the new name and the
            // same parent. The old node object is not updated.
            return this.ienyy(node.ghuit, newName, (arifr)node.ztjlc, myscd(node));
        }

        protected override mjaeq yctsd(mjaeq node, NodeContent content)
        {
            // wzqer nodes are returned unchanged and nothing is written.
            if (node.wzqer)
            {
                return node;
            }

            dxtkw path = node.uspbh;
            if (node.lshrr)
            {
                path = GetLinkPath(path);
            }

            WriteContent(ToTargetPath(upmen.tkglq(path.xicbo)), content.GetStream());
            return node;
        }

        protected override mjaeq pqxaf(mjaeq node, NodeAttributes attributes)
        {
            // The item must exist on the target, because its current info supplies every field
            // except the attributes.
            iazol info = GetItemInfo(node);
            alkdw fileAttributes = 0;
            // Converts the node attributes to the target's alkdw form with djfxu.cazvw.
            fileAttributes = djfxu.cazvw(attributes.FileAttributes);
            iazol newInfo = new iazol(info.wglch, fileAttributes, info.fzpow, info.vgxqj, info.sxkfv, info.vagzm, info.abdhu);
            targetFileSystem.vamsv(ToTargetPath(upmen.tkglq(node.uspbh.xicbo)), newInfo);
            return node;
        }

        protected override mjaeq yakjc(mjaeq node, NodeTimeInfo timeInfo)
        {
            // Keeps type, attributes, name and size, and replaces only the three times.
            iazol info = GetItemInfo(node);
            iazol newInfo = new iazol(info.wglch, info.jftld, info.fzpow, info.vgxqj, timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);
            targetFileSystem.vamsv(ToTargetPath(upmen.tkglq(node.uspbh.xicbo)), newInfo);
            return node;
        }

        private void InitializeDriveRoot()
        {
            // Only a root ending with ":", such as "C:", switches on drive-root mapping.
            if (!virtualRoot.EndsWith(":"))
            {
                return;
            }

            isDriveRoot = true;
            driveRoot = upmen.cxrxt(virtualRoot);
        }

        private void CreateRootNode()
        {
            // Builds the root as a cpbbq named lcjlf, with no parent, owned by this instance.
            rootNode = new cpbbq(lcjlf, null, this, null, true, null, null);
        }

        /// <summary>
        /// Writes the node's current type, attributes, name and times to the target. The size is
        /// left null.
        /// </summary>
        private void WriteItemInfo(mjaeq node)
        {
            ItemType itemType = node.wzqer ? ItemType.Directory : ItemType.File;
            iazol newInfo = new iazol(itemType, djfxu.cazvw(node.jjawc.FileAttributes), node.fdaag, default(long?), node.mupyk.CreationTime, node.mupyk.LastWriteTime, node.mupyk.LastAccessTime);
            targetFileSystem.vamsv(ToTargetPath(upmen.tkglq(node.uspbh.xicbo)), newInfo);
        }

        private mjaeq CreateNode(string name, arifr parent, bool isLink, iazol item)
        {
            // A link node gets qhhkf set to null plus the item info, and oaadk creates it whatever
            // the item type is.
            if (isLink)
            {
                rppwj linkProperties = new rppwj();
                linkProperties.bgzpm(qhhkf, null);
                // This is the same key GetItemInfo reads, so the node starts with cached info.
                linkProperties.bgzpm("___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__", item);
                return this.oaadk(name, parent, linkProperties);
            }

            rppwj properties = new rppwj();
            properties.bgzpm("___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__", item);
            if (IsFile(item))
            {
                return this.gunyl(name, parent, properties);
            }

            if (IsDirectory(item))
            {
                return this.trqzn(name, parent, properties);
            }

            // Items that are neither file nor directory produce no node.
            return null;
        }

        private bool MatchesNodeType(NodeType nodeTypes, iazol item, bool isLink)
        {
            // "." and ".." entries are never listed.
            if (item.fzpow.Equals(".", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            if (item.fzpow.Equals("..", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            // Directories match on the Directory flag even when their name has the link prefix.
            if (item.wglch == ItemType.Directory && ((nodeTypes & NodeType.Directory) != 0))
            {
                return true;
            }

            if (isLink && ((nodeTypes & NodeType.Link) != 0))
            {
                return true;
            }

            // Prefixed files match only through the Link flag and never through File. For example,
            // file "REBEX_VFS_LINK_x" with nodeTypes File alone returns false.
            return isLink
                       ? false
                       : item.wglch == ItemType.File ? (nodeTypes & NodeType.File) != 0 : false;
        }

        private string RemoveLinkPrefix(string name)
        {
            if (!name.StartsWith(mccuk))
            {
                return name;
            }

            return name.Substring(mccuk.Length);
        }

        private bool IsLinkName(string name)
        {
            return name.StartsWith(mccuk);
        }

        private Stream ReadToMemory(string path)
        {
            // Copies the whole file in 1024-byte chunks. The full content stays in memory for the
            // life of the returned stream.
            var bytes = new byte[1024];
            feove stream = null;
            try
            {
                stream = targetFileSystem.gjrtu(path, zknrx.Open, gqgip.Read);
                int num;
                var memoryStream = new MemoryStream();
                while ((num = stream.ikhjj(bytes, 0, bytes.Length)) != 0)
                {
                    memoryStream.Write(bytes, 0, num);
                }

                // Rewinds so the caller reads from the start.
                memoryStream.Position = 0L;
                return memoryStream;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    // The target stream is released even when reading fails.
                    stream.dksav(true);
                }
            }
        }

        private void WriteContent(string path, Stream content)
        {
            feove stream = null;
            try
            {
                // Opens in Truncate mode so old content is not kept past the new data.
                stream = targetFileSystem.gjrtu(path, zknrx.Truncate, gqgip.Write);
                // For empty content, the size is set to 0 through qbnlg instead of running the
                // copy loop.
                if (IsEmpty(content, stream))
                {
                    stream.qbnlg(new iazol(default(ItemType?), default(alkdw?), null, 0L, default(DateTime?), default(DateTime?), default(DateTime?)));
                }
                else
                {
                    int num;
                    var buffer = new byte[1024];
                    // Copies from the content's current position in 1024-byte chunks.
                    while ((num = content.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        stream.bbmcl(buffer, 0, num);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.dksav(true);
                }
            }
        }

        private bool IsEmpty(Stream content, feove target)
        {
            // Uses only content.Length, so content must be a stream that reports its length. The
            // target argument is not used.
            return content.Length == 0L;
        }

        private dxtkw GetLinkPath(dxtkw path)
        {
            // Builds a sibling entry in the same parent (mcnph) whose name is mccuk followed by
            // dsogn.
            string linkName = mccuk + path.dsogn;
            dxtkw parentPath = path.mcnph;
            return parentPath.keqdo(linkName);
        }

        private iazol GetItemInfo(mjaeq node)
        {
            iazol info;
            object cached;
            if (node.kgvmh.pqblb("___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__", out cached))
            {
                info = cached as iazol;
                // A cached entry is reused only while its njpwn flag is set. Otherwise the target
                // is queried again.
                if (info.njpwn)
                {
                    return info;
                }
            }

            dxtkw path = node.uspbh;
            if (node.lshrr)
            {
                // Link info lives on the prefixed file.
                path = GetLinkPath(path);
            }

            info = FindItem(upmen.tkglq(path.xicbo));
            // Only found items are cached, so a missing item is looked up again on every call.
            if (info != null)
            {
                node.kgvmh["___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__"] = info;
            }

            return info;
        }

        private string ToTargetPath(string path)
        {
            if (virtualRoot == string.Empty)
            {
                // With no virtual root, virtual and target paths are the same.
                return path;
            }

            if (isDriveRoot)
            {
                // Any path that is a prefix of driveRoot maps to driveRoot itself. An empty path
                // is such a prefix, since every string starts with "".
                if (driveRoot.StartsWith(path))
                {
                    return driveRoot;
                }
            }

            // Otherwise the path is joined under virtualRoot with upmen.eovxj and passed through
            // xwslw.
            return upmen.xwslw(upmen.eovxj(new[]
            {
                virtualRoot,
                path
            }));
        }

        // získá informace o souboru nebo null, pokud soubor neexistuje
        private iazol FindItem(string path)
        {
            // Callers pass virtual paths. The mapping through ToTargetPath happens here.
            iazol info = targetFileSystem.bjimg(ToTargetPath(upmen.tkglq(path)));
            return info;
        }

        private static bool IsFile(iazol item)
        {
            return item.wglch == ItemType.File;
        }

        private static bool IsDirectory(iazol item)
        {
            return item.wglch == ItemType.Directory;
        }
    }
}
