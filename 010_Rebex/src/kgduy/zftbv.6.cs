/*
 * Carries out the per-node queries and changes of a virtual file system. For each node, oxyqf
 * first checks whether the node's cpdzi name matches this instance's tmvnh. Nodes that belong to
 * another file system are passed to it through pumij or node.etied. For local nodes, ukuex chooses
 * between working on the live node and, for qwaza nodes while fotlj.hzdre is false, reading values
 * kept in the node's hmkbr store or leaving the node unchanged. Argument checks reject nulls and
 * the node returned by bequo(), four dictionaries map each NodeType to a handler, and the nested
 * kfpqy helpers run work through the tjcic dispatcher only after a disposed check.
 */
namespace kgduy {
    internal abstract partial class zftbv : szxyx, cvgfb, bcgul, azkei, System.IDisposable, eaqag, xhimu, fzbqd, System.IEquatable<zftbv>
    {
        /// <summary>
        /// True when the given path equals ipcky, using the Equals of ipcky's type.
        /// </summary>
        private bool xvint(knssf path)
        {
            bool result = ipcky.Equals(path);
            return result;
        }

        /// <summary>
        /// Builds a node of the requested type through ydvhe with a new, empty xkjyn property set,
        /// then returns what retty reports for that node.
        /// </summary>
        private bool wgizp(string name, sxwyv parent, Rebex.IO.FileSystem.NodeType nodeType)
        {
            foclg
                node = ydvhe(nodeType, name, parent, new xkjyn());
            bool result = retty(node);
            return result;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null node and otherwise does nothing.
        /// </summary>
        private void soemo(foclg node)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }

        private void ryqjy(foclg node)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }

        /// <summary>
        /// cxzjq runs first, then ykffz refreshes the given file system, which skips the refresh
        /// when fileSystem is null.
        /// </summary>
        private void ucozi(sxwyv target, szxyx fileSystem)
        {
            cxzjq(target, fileSystem);
            ykffz(fileSystem);
        }

        /// <summary>
        /// A null file system means there is nothing to refresh. Otherwise the refresh is forced,
        /// so nacnn runs before the dtfvz call.
        /// </summary>
        private void ykffz(szxyx fileSystem)
        {
            if (fileSystem == null)
            {
                return;
            }

            etzds(fileSystem, true);
        }

        /// <summary>
        /// Does nothing unless mwxbw() returns true. With force set, nacnn runs before this
        /// instance's name tmvnh and the file system are handed to idjgd.dtfvz.
        /// </summary>
        private void etzds(szxyx fileSystem, bool force = false)
        {
            if (!mwxbw())
            {
                return;
            }

            if (force)
            {
                nacnn();
            }

            idjgd.dtfvz(tmvnh, fileSystem);
        }

        /// <summary>
        /// Reads attributes. Local nodes go through iyqvm, and nodes of another file system are
        /// answered by that system's uejbq.
        /// </summary>
        private Rebex.IO.FileSystem.NodeAttributes nnosi(foclg node)
        {
            if (oxyqf(node))
            {
                Rebex.IO.FileSystem.NodeAttributes
                    result = iyqvm(node);
                return result;
            }

            Rebex.IO.FileSystem.NodeAttributes
                foreignResult = pumij(node).uejbq(node);
            return foreignResult;
        }

        /// <summary>
        /// Live nodes compute their attributes through jzeyl. Otherwise the value is read from the
        /// node's hmkbr store under a fixed key, which assumes the node is a ffkht, because ymzhc
        /// yields null for any other type.
        /// </summary>
        private Rebex.IO.FileSystem.NodeAttributes iyqvm(foclg node)
        {
            if (ukuex(node))
            {
                Rebex.IO.FileSystem.NodeAttributes
                    result = jzeyl(node);
                return result;
            }

            Rebex.IO.FileSystem.NodeAttributes
                storedResult = ymzhc(node).hmkbr.nvafa<Rebex.IO.FileSystem.NodeAttributes>(node, "___Rebex.Vfs_Attributes___");
            return storedResult;
        }

        /// <summary>
        /// A safe cast: returns null instead of throwing when the node is not a ffkht.
        /// </summary>
        private static ffkht ymzhc(foclg node)
        {
            ffkht
                result = node as ffkht;
            return result;
        }

        /// <summary>
        /// Same routing as nnosi, but for time information: local nodes go through vhjev, and
        /// foreign nodes through their owner's kthbm.
        /// </summary>
        private Rebex.IO.FileSystem.NodeTimeInfo egqkv(foclg node)
        {
            if (oxyqf(node))
            {
                Rebex.IO.FileSystem.NodeTimeInfo
                    result = vhjev(node);
                return result;
            }

            Rebex.IO.FileSystem.NodeTimeInfo
                foreignResult = pumij(node).kthbm(node);
            return foreignResult;
        }

        /// <summary>
        /// Mirrors iyqvm. Live nodes use anvab, and other nodes read the NodeTimeInfo stored under
        /// their own fixed key.
        /// </summary>
        private Rebex.IO.FileSystem.NodeTimeInfo vhjev(foclg node)
        {
            if (ukuex(node))
            {
                Rebex.IO.FileSystem.NodeTimeInfo
                    result = anvab(node);
                return result;
            }

            Rebex.IO.FileSystem.NodeTimeInfo
                storedResult = ymzhc(node).hmkbr.nvafa<Rebex.IO.FileSystem.NodeTimeInfo>(node, "___Rebex.Vfs____DateTimeInfo");
            return storedResult;
        }

        /// <summary>
        /// Deletion check. Besides the null check, rinfc rejects the node that bequo() returns.
        /// </summary>
        private void lacal(foclg nodeToDelete)
        {
            if (nodeToDelete == null)
            {
                throw new System.ArgumentNullException("nodeToDelete");
            }

            rinfc(nodeToDelete);
        }

        private void yobtb(foclg node)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }

        /// <summary>
        /// Lists children. Foreign nodes are listed by their owner. Local nodes that are not oumsn
        /// give an empty sequence, and otherwise nxlqs lists them. The result is then passed
        /// through fyung. Nodes from ecwup.zohka are added only when fotlj.hzdre is false and the
        /// requested type includes the DetachedNode flag.
        /// </summary>
        private System.Collections.Generic.IEnumerable<foclg> djyaq(foclg node, Rebex.IO.FileSystem.NodeType nodeType)
        {
            if (!oxyqf(node))
            {
                System.Collections.Generic.IEnumerable<foclg>
                    result = pumij(node).vefip<foclg>(node, nodeType);
                return result;
            }

            System.Collections.Generic.IEnumerable<foclg>
                children = node.oumsn ? nxlqs(node as sxwyv, nodeType) : System.Linq.Enumerable.Empty<foclg>();
            children = fyung(children);
            if (!fotlj.hzdre && vlsmk(nodeType))
            {
                children = System.Linq.Enumerable.Concat(children, ecwup.zohka(node));
            }

            return children;
        }

        /// <summary>
        /// Flag test. For example, Directory combined with DetachedNode gives true, while Directory
        /// alone gives false.
        /// </summary>
        private bool vlsmk(Rebex.IO.FileSystem.NodeType nodeType)
        {
            bool
                result = (nodeType & Rebex.IO.FileSystem.NodeType.DetachedNode) == Rebex.IO.FileSystem.NodeType.DetachedNode;
            return result;
        }

        private void llydu(foclg parentNode)
        {
            if (parentNode == null)
            {
                throw new System.ArgumentNullException("parentNode");
            }
        }

        /// <summary>
        /// True when the path's ckcal equals this instance's tmvnh, compared with the string ==
        /// operator, which is case-sensitive.
        /// </summary>
        private bool xdphw(knssf path)
        {
            bool
                result = path.ckcal == tmvnh;
            return result;
        }

        /// <summary>
        /// Gets the content length. Local nodes use iwqko, and foreign nodes use their owner's
        /// xakqs.
        /// </summary>
        private long gekxx(foclg node)
        {
            if (oxyqf(node))
            {
                long
                    result = iwqko(node);
                return result;
            }

            long
                foreignResult = pumij(node).xakqs(node);
            return foreignResult;
        }

        /// <summary>
        /// Live nodes use ytigx. Other nodes open their content for reading through jowtj and
        /// report the stream's Length.
        /// </summary>
        private long iwqko(foclg node)
        {
            if (ukuex(node))
            {
                long
                    result = ytigx(node);
                return result;
            }

            long
                contentLength = jowtj(node, Rebex.IO.FileSystem.NodeContentParameters.ReadAccess).GetStream().Length;
            return contentLength;
        }

        private void jlfgy(foclg node)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }

        private void uipuz(System.Collections.Generic.IEnumerable<knssf> nodePaths)
        {
            if (nodePaths == null)
            {
                throw new System.ArgumentNullException("nodePaths");
            }
        }

        /// <summary>
        /// Opens node content. Local nodes use zczfn, and foreign nodes go to their own
        /// etied.xgviq.
        /// </summary>
        private Rebex.IO.FileSystem.NodeContent jowtj(foclg node, Rebex.IO.FileSystem.NodeContentParameters contentParameters)
        {
            if (oxyqf(node))
            {
                Rebex.IO.FileSystem.NodeContent
                    result = zczfn(node, contentParameters);
                return result;
            }

            Rebex.IO.FileSystem.NodeContent
                foreignResult = node.etied.xgviq(node, contentParameters);
            return foreignResult;
        }

        /// <summary>
        /// Reached for live nodes through jpjpr. Otherwise ukuex is false, so the node is qwaza and
        /// is cast to daadd. Read-only content is then built from blfni.fbnil applied to the path
        /// of its pqmgc.
        /// </summary>
        private Rebex.IO.FileSystem.NodeContent zczfn(foclg node, Rebex.IO.FileSystem.NodeContentParameters contentParameters)
        {
            if (ukuex(node))
            {
                Rebex.IO.FileSystem.NodeContent
                    result = jpjpr(node, contentParameters);
                return result;
            }

            Rebex.IO.FileSystem.NodeContent
                readOnlyResult = Rebex.IO.FileSystem.NodeContent.CreateReadOnlyContent(blfni.fbnil((node as daadd).pqmgc.gnymq));
            return readOnlyResult;
        }

        /// <summary>
        /// Both the node and the content parameters are required. Either one being null throws
        /// ArgumentNullException.
        /// </summary>
        private void vztxv(foclg node, Rebex.IO.FileSystem.NodeContentParameters contentParameters)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }

            if (contentParameters == null)
            {
                throw new System.ArgumentNullException("contentParameters");
            }
        }

        /// <summary>
        /// Forwards to uvimd.
        /// </summary>
        private sxwyv yzbdh()
        {
            sxwyv
                result = uvimd();
            return result;
        }

        /// <summary>
        /// Calls lcnmx on the node that bequo() returns, with wvozx as the callback.
        /// </summary>
        private void zvhyb()
        {
            ((foclg)bequo()).lcnmx(wvozx);
        }

        /// <summary>
        /// True when the node's owner is named exactly "!!DETACHED!!", compared case-sensitively.
        /// </summary>
        private bool afrea(foclg node)
        {
            bool result = node.etied.tmvnh == "!!DETACHED!!";
            return result;
        }

        private static void pnuhm(foclg sourceNode, foclg targetPath)
        {
            if (sourceNode == null)
            {
                throw new System.ArgumentNullException("sourceNode");
            }

            if (targetPath == null)
            {
                throw new System.ArgumentNullException("targetPath");
            }
        }

        /// <summary>
        /// Checks a move and returns the parent that will take the node. A qwaza parent is first
        /// replaced by the node from gwikv(), and it must be oumsn or ArgumentException is thrown.
        /// The node may not be bequo()'s node, and its path may equal neither the new parent's path
        /// nor the new path. fwkxs then rejects a new path for which tudsx(sourcePath) holds.
        /// </summary>
        private foclg rhrnx(foclg nodeToMove, foclg newParentNode, knssf newPath)
        {
            if (nodeToMove == null)
            {
                throw new System.ArgumentNullException("nodeToMove");
            }

            if (newParentNode == null)
            {
                throw new System.ArgumentNullException("newParentNode");
            }

            foclg
                parent = newParentNode;
            if (parent.qwaza)
            {
                parent = (newParentNode as daadd).gwikv();
            }

            if (!parent.oumsn)
            {
                throw new System.ArgumentException(jgswp, "newParentNode");
            }

            rinfc(nodeToMove);
            jrilz(nodeToMove.gnymq, newParentNode.gnymq);
            jrilz(nodeToMove.gnymq, newPath);
            fwkxs(nodeToMove.gnymq, newPath);
            return parent;
        }

        /// <summary>
        /// Throws FileSystemException when targetPath.tudsx(sourcePath) returns true.
        /// </summary>
        private void fwkxs(knssf sourcePath, knssf targetPath)
        {
            if (targetPath.tudsx(sourcePath))
            {
                throw new Rebex.IO.FileSystem.FileSystemException(wzdtk);
            }
        }

        /// <summary>
        /// Uses knssf's == operator. Equal paths throw FileSystemException with the ngkid message.
        /// </summary>
        private void jrilz(knssf first, knssf second)
        {
            if (first == second)
            {
                throw new Rebex.IO.FileSystem.FileSystemException(ngkid);
            }
        }

        private void uhmma(foclg node)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }

        /// <summary>
        /// Renames a node. Foreign nodes are renamed by their owner. The old path is read before
        /// kdznn runs so that ecwup.xmcdn receives both the old path and the result. kdznn runs
        /// only for live nodes, and kzhhm is told about the result only when it is a different
        /// object from the input.
        /// </summary>
        private foclg ohysi(foclg node, string newName)
        {
            if (!oxyqf(node))
            {
                foclg
                    result = node.etied.txevt(node, newName);
                return result;
            }

            knssf
                oldPath = node.gnymq;
            foclg
                renamed = node;
            if (ukuex(node))
            {
                renamed = kdznn(node, newName);
            }

            if (node != renamed)
            {
                kzhhm(new foclg[]
                {
                    renamed
                });
            }

            ecwup.xmcdn(node, oldPath, renamed);
            return renamed;
        }

        /// <summary>
        /// A node that is not qwaza always counts as live. A qwaza node counts as live only while
        /// fotlj.hzdre is true.
        /// </summary>
        private bool ukuex(foclg node)
        {
            if (!node.qwaza)
            {
                return true;
            }

            bool
                result = fotlj.hzdre;
            return result;
        }

        /// <summary>
        /// Checks a rename. A null or empty new name throws ArgumentException, and renaming
        /// bequo()'s node is rejected by rinfc.
        /// </summary>
        private void hfmkd(foclg node, string newName)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }

            if (string.IsNullOrEmpty(newName))
            {
                throw new System.ArgumentException("newName");
            }

            rinfc(node);
        }

        /// <summary>
        /// Guard shared by the delete, move and rename checks. It throws FileSystemException with
        /// the vwick message for the node that bequo() returns.
        /// </summary>
        private void rinfc(foclg node)
        {
            if (ckjfr(node))
            {
                throw new Rebex.IO.FileSystem.FileSystemException(vwick);
            }
        }

        /// <summary>
        /// Compares with node.Equals, so a null node throws NullReferenceException here, before any
        /// comparison is made.
        /// </summary>
        private bool ckjfr(foclg node)
        {
            bool result = node.Equals(bequo());
            return result;
        }

        /// <summary>
        /// Sets attributes. Local nodes go through iaihy, and foreign nodes through their owner's
        /// zgpfl.
        /// </summary>
        private foclg jxgef(foclg node, Rebex.IO.FileSystem.NodeAttributes attributes)
        {
            if (oxyqf(node))
            {
                foclg
                    result = iaihy(node, attributes);
                return result;
            }

            foclg
                foreignResult = pumij(node).zgpfl(node, attributes);
            return foreignResult;
        }

        /// <summary>
        /// Nodes that are not live are returned unchanged, and the attributes are dropped. Live
        /// nodes are updated through qnavc, which may return a different node object.
        /// </summary>
        private foclg iaihy(foclg node, Rebex.IO.FileSystem.NodeAttributes attributes)
        {
            if (!ukuex(node))
            {
                return node;
            }

            foclg
                result = qnavc(node, attributes);
            return result;
        }

        private void jjyfd(foclg node)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }
        }

        /// <summary>
        /// Sets time information with the same local or foreign split as jxgef.
        /// </summary>
        private foclg vbfak(foclg node, Rebex.IO.FileSystem.NodeTimeInfo newTimeInfo)
        {
            if (oxyqf(node))
            {
                foclg
                    result = eexhi(node, newTimeInfo);
                return result;
            }

            foclg
                foreignResult = pumij(node).khiqs(node, newTimeInfo);
            return foreignResult;
        }

        /// <summary>
        /// Same rule as iaihy: only live nodes reach aimap, and the rest are returned as they are.
        /// </summary>
        private foclg eexhi(foclg node, Rebex.IO.FileSystem.NodeTimeInfo newTimeInfo)
        {
            if (!ukuex(node))
            {
                return node;
            }

            foclg
                result = aimap(node, newTimeInfo);
            return result;
        }

        private void mthkx(foclg node, Rebex.IO.FileSystem.NodeTimeInfo newTimeInfo)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }

            if (newTimeInfo == null)
            {
                throw new System.ArgumentNullException("newTimeInfo");
            }
        }

        /// <summary>
        /// Replaces content. Local nodes go through wdpyp, and foreign nodes through their own
        /// etied.efock.
        /// </summary>
        private foclg eysay(foclg node, Rebex.IO.FileSystem.NodeContent newContent)
        {
            if (oxyqf(node))
            {
                foclg
                    result = wdpyp(node, newContent);
                return result;
            }

            foclg
                foreignResult = node.etied.efock(node, newContent);
            return foreignResult;
        }

        /// <summary>
        /// Only live nodes are written through zouul. Other nodes are returned unchanged.
        /// </summary>
        private foclg wdpyp(foclg node, Rebex.IO.FileSystem.NodeContent newContent)
        {
            if (!ukuex(node))
            {
                return node;
            }

            foclg
                result = zouul(node, newContent);
            return result;
        }

        private void gxfmu(foclg node, Rebex.IO.FileSystem.NodeContent newContent)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException("node");
            }

            if (newContent == null)
            {
                throw new System.ArgumentNullException("newContent");
            }
        }

        /// <summary>
        /// A null node raises MissingNodeException for the path, unless epumv.rboah exists and its
        /// zxxxp is false, in which case a null node is allowed.
        /// </summary>
        private static void hjicg(string path, foclg node)
        {
            if (node == null && (epumv.rboah == null || epumv.rboah.zxxxp))
            {
                throw new Rebex.IO.FileSystem.MissingNodeException(path);
            }
        }

        /// <summary>
        /// Returns the result of foclg's != operator.
        /// </summary>
        private static bool aejum(foclg first, foclg second)
        {
            bool
                result = first != second;
            return result;
        }

        /// <summary>
        /// Maps each of the three node types to a (source, target) handler. ygjxm looks handlers up
        /// here by exact key, so a type value that is not one of these three keys throws
        /// KeyNotFoundException.
        /// </summary>
        private void fzzwt()
        {
            shzlp = new System.Collections.Generic.Dictionary<Rebex.IO.FileSystem.NodeType, System.Func<foclg, foclg, foclg>>();
            shzlp[Rebex.IO.FileSystem.NodeType.Directory] = amqfx;
            shzlp[Rebex.IO.FileSystem.NodeType.File] = aasmq;
            shzlp[Rebex.IO.FileSystem.NodeType.DetachedNode] = jlmik;
        }

        /// <summary>
        /// A second table with the same three keys but a different set of handlers.
        /// </summary>
        private void otxju()
        {
            qfvyj = new System.Collections.Generic.Dictionary<Rebex.IO.FileSystem.NodeType, System.Func<foclg, foclg, foclg>>();
            qfvyj[Rebex.IO.FileSystem.NodeType.Directory] = movru;
            qfvyj[Rebex.IO.FileSystem.NodeType.File] = ivjol;
            qfvyj[Rebex.IO.FileSystem.NodeType.DetachedNode] = pdqdy;
        }

        /// <summary>
        /// A factory table that creates a node of each type from a name, a parent directory and a
        /// property set.
        /// </summary>
        private void lqygg()
        {
            uorjw = new System.Collections.Generic.Dictionary<Rebex.IO.FileSystem.NodeType, System.Func<string, sxwyv, xkjyn, foclg>>();
            uorjw[Rebex.IO.FileSystem.NodeType.Directory] = spuxz;
            uorjw[Rebex.IO.FileSystem.NodeType.File] = fdlbt;
            uorjw[Rebex.IO.FileSystem.NodeType.DetachedNode] = jlzhd;
        }

        /// <summary>
        /// Maps each type to cvhlz, sfees or gkbyz. Those handlers cast the source to sxwyv and the
        /// target to the type they expect.
        /// </summary>
        private void rlhke()
        {
            vtzuy = new System.Collections.Generic.Dictionary<Rebex.IO.FileSystem.NodeType, System.Func<foclg, foclg, foclg>>();
            vtzuy[Rebex.IO.FileSystem.NodeType.Directory] = cvhlz;
            vtzuy[Rebex.IO.FileSystem.NodeType.DetachedNode] = sfees;
            vtzuy[Rebex.IO.FileSystem.NodeType.File] = gkbyz;
        }

        /// <summary>
        /// Checks adding a child. A qwaza parent is resolved through clfew. If the resolved parent
        /// belongs to another file system, it is returned at once and the other checks are skipped.
        /// Otherwise it must be oumsn, and the child must not be a foreign node for which eseop()
        /// is false. The original parentNode, not the resolved one, goes through nzvsi and is
        /// returned.
        /// </summary>
        private foclg hzlna(foclg parentNode, foclg childNode)
        {
            if (parentNode == null)
            {
                throw new System.ArgumentNullException("parentNode");
            }

            if (childNode == null)
            {
                throw new System.ArgumentNullException("childNode");
            }

            foclg
                resolvedParent = clfew(parentNode);
            if (!oxyqf(resolvedParent))
            {
                return resolvedParent;
            }

            if (!resolvedParent.oumsn)
            {
                throw new System.ArgumentException(jgswp, parentNode.gnymq.iejwl);
            }

            if (xetfa(childNode))
            {
                throw new System.ArgumentException(crgst, "childNode");
            }

            parentNode = nzvsi(parentNode);
            return parentNode;
        }

        /// <summary>
        /// A node that is not qwaza is returned as it is. A qwaza node is cast to daadd and
        /// replaced by what gwikv() returns.
        /// </summary>
        private foclg clfew(foclg node)
        {
            if (!node.qwaza)
            {
                foclg
                    result = node;
                return result;
            }

            foclg
                attached = (node as daadd).gwikv();
            return attached;
        }

        private foclg zoynt(foclg node, sxwyv parent)
        {
            if (oxyqf(node))
            {
                return node;
            }

            xkjyn
                properties = new xkjyn();
            properties.rizyc(nltyz, node);
            foclg
                result = jlzhd(blfni.gzahz(node.nvsij), parent, properties);
            return result;
        }

        /// <summary>
        /// True only for a node that belongs to another file system and for which eseop() is false.
        /// </summary>
        private bool xetfa(foclg node)
        {
            bool
                result = !oxyqf(node) && !node.eseop();
            return result;
        }

        /// <summary>
        /// When eseop() is false, mrkpx runs for the node under its rpzjo, and its return value is
        /// ignored. The same node object is returned in both cases.
        /// </summary>
        private foclg nzvsi(foclg node)
        {
            if (!node.eseop())
            {
                mrkpx(node.rpzjo, node);
            }

            return node;
        }

        /// <summary>
        /// Rejects any node that belongs to another file system.
        /// </summary>
        private void rlbvo(foclg node)
        {
            if (!oxyqf(node))
            {
                throw new System.ArgumentException(lrubn, "node");
            }
        }

        /// <summary>
        /// Decides whether a node is local. The comparison ignores case, unlike afrea and xdphw,
        /// and it throws if cpdzi is null.
        /// </summary>
        private bool oxyqf(foclg node)
        {
            bool result = node.cpdzi.Equals(tmvnh, System.StringComparison.OrdinalIgnoreCase);
            return result;
        }

        /// <summary>
        /// Foreign nodes pass without a check. For local nodes, ArgumentException is thrown when
        /// bwtbu reports the node's path.
        /// </summary>
        private void folvr(foclg node)
        {
            if (!oxyqf(node))
            {
                return;
            }

            if (bwtbu(node.gnymq))
            {
                throw new System.ArgumentException(cjpba, node.gnymq.iejwl);
            }
        }

        /// <summary>
        /// Deletes a node. Foreign nodes are deleted by their owner. For local nodes, every child
        /// is deleted first through aihaj. The type mask -1 sets every NodeType bit, so each flag
        /// test passes, including the DetachedNode test in vlsmk. pqlka runs only for a live node.
        /// ecwup.qcjfg is then told about the result whenever the original node is qwaza.
        /// </summary>
        private foclg cotmu(foclg node)
        {
            if (!oxyqf(node))
            {
                foclg
                    result = pumij(node).aihaj(node);
                return result;
            }

            foreach (foclg child in this.vefip<foclg>(node, unchecked((Rebex.IO.FileSystem.NodeType)(-1))))
            {
                aihaj(child);
            }

            foclg
                deleted = node;
            if (ukuex(deleted))
            {
                deleted = pqlka(node);
            }

            if (node.qwaza)
            {
                ecwup.qcjfg(deleted);
            }

            return deleted;
        }

        /// <summary>
        /// When retty reports false for the node, the node is replaced by what mrkpx returns for it
        /// under its rpzjo.
        /// </summary>
        private foclg wskmi(foclg node)
        {
            foclg
                result = node;
            if (!retty(node))
            {
                result = mrkpx(node.rpzjo, node);
            }

            return result;
        }

        /// <summary>
        /// The source's owner is read before rljcp runs, and that owner then removes the source
        /// with aihaj. The result of rljcp is returned.
        /// </summary>
        private foclg nsbkq(foclg source, foclg target)
        {
            cvgfb
                sourceFileSystem = source.etied;
            foclg
                result = rljcp(source, target);
            sourceFileSystem.aihaj(source);
            return result;
        }

        /// <summary>
        /// Reads a property. Foreign nodes are read by their owner through bcgul. For local nodes,
        /// piili's object is cast to T, which throws InvalidCastException for a value of another
        /// type, and NullReferenceException when T is a value type and the value is null.
        /// </summary>
        private T hdsej<T>(foclg obj, string key)
        {
            if (!oxyqf(obj))
            {
                T
                    result = ((bcgul)pumij(obj)).nvafa<T>(obj, key);
                return result;
            }

            T
                localResult = (T)piili(obj, key);
            return localResult;
        }

        private void rkjph(foclg obj, string key)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException("obj");
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new System.ArgumentNullException("key");
            }
        }

        /// <summary>
        /// Writes a property. For local nodes, the result of shwhp is returned. Foreign owners get
        /// the value through vqumq, and the shared qqqbf sentinel is returned because there is no
        /// result to hand back.
        /// </summary>
        private object bqhin(foclg obj, string key, object value)
        {
            if (oxyqf(obj))
            {
                object
                    result = shwhp(obj, key, value);
                return result;
            }

            ((bcgul)pumij(obj)).vqumq<object>(obj, key, value);
            return qqqbf;
        }

        private void jsynx(foclg obj, string key, object value)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException("obj");
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new System.ArgumentNullException("key");
            }
        }

        /// <summary>
        /// The target is first passed through wskmi. The handler is then chosen in the fzzwt table
        /// by the source's sofzi, so a sofzi value outside the three keys throws
        /// KeyNotFoundException.
        /// </summary>
        private foclg ygjxm(foclg source, foclg target)
        {
            target = wskmi(target);
            foclg
                result = shzlp[source.sofzi].Invoke(source, target);
            return result;
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the object and calls zwjno with false.
        /// </summary>
        ~zftbv()
        {
            zwjno(false);
        }

        /// <summary>
        /// Shared sentinel object returned by bqhin after a write to a foreign file system.
        /// </summary>
        public static readonly object qqqbf = new object();
        /// <summary>
        /// Shared empty node array.
        /// </summary>
        public static readonly foclg[] oirrx = new foclg[0];
        /// <summary>
        /// Takes one step of a directory walk. Under a temporary (zhhql) directory, a child is
        /// created right away without a lookup. Otherwise, thzgp looks up the name, and the result
        /// keeps the current flag. A missing entry, or one that is not a sxwyv, is created with
        /// spuxz and marked temporary. For example, when walking a/b where only a exists, a gives a
        /// step with the flag false and b gives a new step with the flag true. Any later segment is
        /// then created directly.
        /// </summary>
        private gyvkq zbomb(gyvkq current, string name)
        {
            sxwyv
                directory;
            bool
                isTemporary = current.zhhql;
            if (current.zhhql)
            {
                directory = spuxz(name, current.ulzly, new xkjyn());
            }
            else
            {
                directory = thzgp(name, current.ulzly) as sxwyv;
            }

            if (directory != null)
            {
                gyvkq
                    existing = new gyvkq
                    {
                        ulzly = directory,
                        zhhql = isTemporary
                    };
                return existing;
            }

            directory = spuxz(name, current.ulzly, new xkjyn());
            isTemporary = true;
            gyvkq
                created = new gyvkq
                {
                    ulzly = directory,
                    zhhql = isTemporary
                };
            return created;
        }

        /// <summary>
        /// Callback passed to lcnmx in zvhyb. It calls ecwup.zrglu for qwaza nodes and returns true
        /// for every node.
        /// </summary>
        private bool wvozx(foclg node)
        {
            if (node.qwaza)
            {
                ecwup.zrglu(node);
            }

            bool
                result = true;
            return result;
        }

        /// <summary>
        /// Directory handler for the vtzuy table. It casts both nodes to sxwyv for xakna.
        /// </summary>
        private foclg cvhlz(foclg source, foclg target)
        {
            foclg
                result = xakna(source as sxwyv, target as sxwyv);
            return result;
        }

        /// <summary>
        /// DetachedNode handler. It starts with the target cast to daadd. While fotlj.hzdre is
        /// true, the target is replaced by what ugrmn returns. ecwup.zrglu then receives the
        /// resulting node, which is also returned.
        /// </summary>
        private foclg sfees(foclg source, foclg target)
        {
            daadd
                detached = target as daadd;
            if (fotlj.hzdre)
            {
                detached = ugrmn(source as sxwyv, target as daadd) as daadd;
            }

            ecwup.zrglu(detached);
            foclg
                result = detached;
            return result;
        }

        /// <summary>
        /// File handler. It casts the target to yzbez for hzkvi.
        /// </summary>
        private foclg gkbyz(foclg source, foclg target)
        {
            foclg
                result = hzkvi(source as sxwyv, target as yzbez);
            return result;
        }

        /// <summary>
        /// Holds one step of the directory walk in zbomb: the directory, and whether it was created
        /// during the walk rather than found.
        /// </summary>
        private class gyvkq {
            private sxwyv storedDirectory;

            private bool storedIsTemporary;

            public gyvkq(sxwyv directory, bool isTemporaryDirectory)
            {
                ulzly = directory;
                zhhql = isTemporaryDirectory;
            }

            /// <summary>
            /// A step with no directory starts marked as temporary.
            /// </summary>
            public gyvkq()
            {
                ulzly = null;
                zhhql = true;
            }

            public sxwyv ulzly
            {
                get
                {
                    return storedDirectory;
                }
                set
                {
                    storedDirectory = value;
                }
            }

            public bool zhhql
            {
                get
                {
                    return storedIsTemporary;
                }
                set
                {
                    storedIsTemporary = value;
                }
            }
        }

        private static partial class kfpqy {
            /// <summary>
            /// Factory that passes every argument unchanged to the yplrg constructor. isCancelled
            /// defaults to null.
            /// </summary>
            public static zftbv.yplrg<TPreview, TSurrogate, TComplete, TResult> sfhkf<TPreview, TSurrogate, TComplete, TResult>(TResult initialResult, System.Action onStart, gxxop<
                TPreview> preview, System.Func<TPreview, ghgib<TSurrogate>> toSurrogate, System.Func<ghgib<TSurrogate>, TResult> fromSurrogate, System.Func<TResult, ghgib<TComplete>> toComplete, System.Func<ghgib<TComplete>, TResult
                > fromComplete, System.Action<gxxop<TPreview>> onPreview, System.Action<ghgib<TSurrogate>> onSurrogate, System.Action<ghgib<TComplete>> onComplete, System.Func<TResult, TResult> finish, System.Func<bool> isCancelled = null)
            {
                return new zftbv.yplrg<TPreview, TSurrogate, TComplete, TResult>(initialResult, onStart, preview, toSurrogate, fromSurrogate, toComplete, fromComplete, onPreview, onSurrogate, onComplete, finish, isCancelled);
            }

            /// <summary>
            /// Runs an operation through the file system's dispatcher. The disposed check comes
            /// before the dispatcher is read. The result and exception slots are cleared before
            /// tzepn runs vogzv with false. After it returns, an exception held in kconi is
            /// rethrown as a FileSystemException with the message "Unknown error" and the original
            /// exception as the inner exception. Otherwise the value in hpvyi is returned.
            /// </summary>
            public static TResult pofsd<TResult>(zftbv fileSystem, System.Func<TResult> operation)
            {
                mbsih<TResult>
                    state = new mbsih<TResult>();
                state.pepfi = operation;
                jospa(fileSystem);
                dmzij
                    dispatcher = fileSystem.tjcic;
                state.hpvyi = default(TResult);
                state.kconi = null;
                dispatcher.tzepn(state.vogzv, false);

                if (state.kconi != null)
                {
                    throw new Rebex.IO.FileSystem.FileSystemException(tbcdo, state.kconi);
                }

                TResult
                    result = state.hpvyi;
                return result;
            }

            /// <summary>
            /// Runs the operation on the calling thread inside the scope that tjcic.dnfvv() opens.
            /// The finally block disposes the scope even when the operation throws, and a null
            /// scope is skipped.
            /// </summary>
            public static TResult dvsjs<TResult>(zftbv fileSystem, System.Func<TResult> operation)
            {
                jospa(fileSystem);
                System.IDisposable
                    scope = fileSystem.tjcic.dnfvv();
                try
                {
                    TResult
                        result = operation();
                    return result;
                }
                finally
                {
                    if (scope != null)
                    {
                        scope.Dispose();
                    }
                }
            }

            /// <summary>
            /// Throws ObjectDisposedException, naming the full runtime type, once fzpnb is set.
            /// pofsd and dvsjs call it before they touch the dispatcher.
            /// </summary>
            public static void jospa(zftbv fileSystem)
            {
                if (fileSystem.fzpnb)
                {
                    throw new System.ObjectDisposedException(fileSystem.GetType().FullName);
                }
            }

            private const string tbcdo = "Unknown error";

            private sealed partial class mbsih<T0> {
                /// <summary>
                /// Result slot that pofsd reads after the dispatcher returns. It is reset to
                /// default before each run.
                /// </summary>
                public T0 hpvyi;

                /// <summary>
                /// Operation that pofsd stores before the run.
                /// </summary>
                public System.Func<T0> pepfi;

                /// <summary>
                /// Exception slot. When it is not null after the run, pofsd throws instead of
                /// returning hpvyi.
                /// </summary>
                public System.Exception kconi;
            }
        }
    }
}
