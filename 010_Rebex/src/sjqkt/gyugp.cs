/*
 * Forwards each file-system operation to an inner provider held in the base field ipzrg, and
 * writes BEGIN, END and exception entries for it to a Rebex ILogWriter. Every public override
 * builds an mfbgf descriptor from an operation name and parameter names through Call. It then
 * hands Run a delegate that casts ipzrg to the interface it needs and calls the matching member,
 * plus the argument values to log. RunLogged formats the call text once, logs BEGIN, invokes the
 * delegate, logs and rethrows any exception, and otherwise routes the result through LogEnd before
 * returning it. Node arguments are logged as what rpqnd.lxmio returns for them, and path arguments
 * as given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Rebex.IO.FileSystem;
namespace sjqkt
{
    /// <summary>
    /// An instance fixes its log writer, log area and inner-provider description at construction;
    /// none of these are reassigned afterwards.
    /// </summary>
    class gyugp : pgnrt
    {
        /// <summary>
        /// Returned from the Dispose delegate so the END entry for Dispose prints its text rather
        /// than the NullText that DescribeResult gives for a null result.
        /// </summary>
        private class DisposedMarker
        {
            private const string DisposedText = "<<disposed>";
            /// <summary>
            /// It carries no state, so one shared instance serves every decorator.
            /// </summary>
            public static readonly DisposedMarker Instance = new DisposedMarker();
            public override string ToString()
            {
                return DisposedText;
            }
        }

        /// <summary>
        /// Printed by DescribeResult when an operation returns null, including every void operation
        /// routed through Run&lt;object&gt;.
        /// </summary>
        private const string NullText = "<NULL>";
        private const string Separator = " - ";
        /// <summary>
        /// Passed with wgtiy to okgsh.hbwtj in the constructor to build logArea, which tags every
        /// entry this instance writes.
        /// </summary>
        private const string LogAreaFormat = "---Vfs;{0};---";
        private const string DecoratorName = "VfsProviderLogDecorator";
        /// <summary>
        /// Receives every entry; the constructor rejects null, so WriteLog can use it without
        /// checking.
        /// </summary>
        private readonly Rebex.ILogWriter logWriter;
        /// <summary>
        /// Computed once in the constructor and passed as the area argument of each logWriter.Write
        /// call.
        /// </summary>
        private readonly string logArea;
        public string wgtiy;
        /// <summary>
        /// Captured once from the inner provider's ToString at construction, so every formatted
        /// call starts with that text even if the provider's own description changes later.
        /// </summary>
        private readonly string innerDescription;
        /// <summary>
        /// p1 is checked before any field is set, so a null writer throws ArgumentNullException
        /// named "logWriter". p0 goes to the base constructor and must also cast to ftkuq, or the
        /// cast below throws.
        /// </summary>
        public gyugp(wwtzl p0, Rebex.ILogWriter p1) : base(p0)
        {
            bool flag = p1 == null;
            if (flag)
            {
                throw new ArgumentNullException("logWriter");
            }
            // wgtiy is read from the inner provider here and feeds logArea on the next step, so
            // this order must stay.
            this.wgtiy = ((ftkuq)p0).pjpqy;
            this.innerDescription = ((object)p0).ToString();
            this.logArea = okgsh.hbwtj(LogAreaFormat, this.wgtiy);
            this.logWriter = p1;
        }
        /// <summary>
        /// Create under a parent node: both nodes are logged through rpqnd.lxmio, while the inner
        /// call receives the original nodes.
        /// </summary>
        public override atzyw wtipf(atzyw p0, atzyw p1)
        {
            // The parameter names given to Call pair up by position with the object array passed
            // to Run, because FormatCall prints names[i] beside arguments[i].
            mfbgf call = this.Call("Create", new auult[]
            {
                "parentNode",
                "childNode"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).wtipf(p0, p1);
            }, new object[]
            {
                this.NodeToLogPath(p0),
                rpqnd.lxmio(p1)
            });
        }
        /// <summary>
        /// Same as the node-parent Create, but the parent path is logged exactly as passed.
        /// </summary>
        public override atzyw lomcb(kpyfk p0, atzyw p1)
        {
            mfbgf call = this.Call("Create", new auult[]
            {
                "parentPath",
                "childNode"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).lomcb(p0, p1);
            }, new object[]
            {
                p0,
                rpqnd.lxmio(p1)
            });
        }
        /// <summary>
        /// Copy with both ends as nodes; the inner provider does the copy and its returned node is
        /// described in the END entry.
        /// </summary>
        public override atzyw ywkxb(atzyw p0, atzyw p1)
        {
            mfbgf call = this.Call("Copy", new auult[]
            {
                "sourceFile",
                "targetNode"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).ywkxb(p0, p1);
            }, new object[]
            {
                rpqnd.lxmio(p0),
                rpqnd.lxmio(p1)
            });
        }
        /// <summary>
        /// Copy to a target path; the path is logged unchanged while the source node goes through
        /// rpqnd.lxmio.
        /// </summary>
        public override atzyw juqqo(atzyw p0, kpyfk p1)
        {
            mfbgf call = this.Call("Copy", new auult[]
            {
                "sourceFile",
                "targetPath"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).juqqo(p0, p1);
            }, new object[]
            {
                rpqnd.lxmio(p0),
                p1
            });
        }
        /// <summary>
        /// Copy from a source path to a target node; only the node argument is converted for
        /// logging.
        /// </summary>
        public override atzyw jeaxf(kpyfk p0, atzyw p1)
        {
            mfbgf call = this.Call("Copy", new auult[]
            {
                "sourceFile",
                "targetNode"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).jeaxf(p0, p1);
            }, new object[]
            {
                p0,
                rpqnd.lxmio(p1)
            });
        }
        /// <summary>
        /// GetNode casts ipzrg to yopcn rather than ftkuq, so the inner provider has to satisfy
        /// both casts used in this class.
        /// </summary>
        public override atzyw huirn(kpyfk p0)
        {
            mfbgf call = this.Call("GetNode", new auult[]
            {
                "nodePath"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((yopcn)this.ipzrg).huirn(p0);
            }, new object[]
            {
                p0
            });
        }
        /// <summary>
        /// Generic GetNode: the delegate already returns TNode, so Run&lt;TNode&gt; needs no
        /// conversion, and LogEnd describes the node through rpqnd.lxmio(node).srlfe.
        /// </summary>
        public override TNode wyvno<TNode>(kpyfk p0)
        {
            mfbgf call = this.Call("GetNode", new auult[]
            {
                "nodePath"
            });
            return this.Run<TNode>(call, delegate
            {
                return ((yopcn)this.ipzrg).wyvno<TNode>(p0);
            }, new object[]
            {
                p0
            });
        }
        /// <summary>
        /// Delete by node; whatever node the inner provider returns is what the END entry
        /// describes.
        /// </summary>
        public override atzyw tarnp(atzyw p0)
        {
            mfbgf call = this.Call("Delete", new auult[]
            {
                "nodeToDelete"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).tarnp(p0);
            }, new object[]
            {
                rpqnd.lxmio(p0)
            });
        }
        public override atzyw wwpjs(kpyfk p0)
        {
            mfbgf call = this.Call("Delete", new auult[]
            {
                "path"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).wwpjs(p0);
            }, new object[]
            {
                p0
            });
        }
        /// <summary>
        /// Exists by node: the bool result is boxed in LogEnd, described with ToString and unboxed
        /// again by the cast in RunLogged.
        /// </summary>
        public override bool bfwov(atzyw p0)
        {
            mfbgf call = this.Call("Exists", new auult[]
            {
                "node"
            });
            return this.Run<bool>(call, delegate
            {
                return ((yopcn)this.ipzrg).bfwov(p0);
            }, new object[]
            {
                rpqnd.lxmio(p0)
            });
        }
        public override bool gclwv(kpyfk p0)
        {
            mfbgf call = this.Call("Exists", new auult[]
            {
                "nodePath"
            });
            return this.Run<bool>(call, delegate
            {
                return ((yopcn)this.ipzrg).gclwv(p0);
            }, new object[]
            {
                p0
            });
        }
        /// <summary>
        /// The inner sequence is cast to IEnumerable&lt;object&gt; so it can pass through
        /// Run&lt;IEnumerable&lt;object&gt;&gt; and LogEnd's enumerable handling, then cast back to
        /// TNode.
        /// </summary>
        public override IEnumerable<TNode> lbwgt<TNode>(atzyw p0, NodeType p1 = NodeType.Undefined)
        {
            mfbgf call = this.Call("GetChildrenForNode", new auult[]
            {
                "parentNode",
                "nodeType"
            });
            // Enumerable.Cast is deferred, so a wrong element type shows up only when the caller
            // enumerates, after the logged try block has finished.
            return Enumerable.Cast<TNode>(this.Run<IEnumerable<object>>(call, delegate
            {
                return Enumerable.Cast<object>(((ftkuq)this.ipzrg).lbwgt<TNode>(p0, p1));
            }, new object[]
            {
                rpqnd.lxmio(p0),
                p1
            }));
        }
        /// <summary>
        /// Same as the node-parent variant, with the parent given as a path and logged unchanged.
        /// </summary>
        public override IEnumerable<TNode> eqcib<TNode>(kpyfk p0, NodeType p1 = NodeType.Undefined)
        {
            mfbgf call = this.Call("GetChildrenForNode", new auult[]
            {
                "parentNodePath",
                "nodeType"
            });
            return Enumerable.Cast<TNode>(this.Run<IEnumerable<object>>(call, delegate
            {
                return Enumerable.Cast<object>(((ftkuq)this.ipzrg).eqcib<TNode>(p0, p1));
            }, new object[]
            {
                p0,
                p1
            }));
        }
        /// <summary>
        /// GetNodeAttributes by node; the attributes value is described in END through its
        /// ToString.
        /// </summary>
        public override NodeAttributes uscng(atzyw p0)
        {
            mfbgf call = this.Call("GetNodeAttributes", new auult[]
            {
                "node"
            });
            return this.Run<NodeAttributes>(call, delegate
            {
                return ((ftkuq)this.ipzrg).uscng(p0);
            }, new object[]
            {
                rpqnd.lxmio(p0)
            });
        }
        public override NodeAttributes bzbhg(kpyfk p0)
        {
            mfbgf call = this.Call("GetNodeAttributes", new auult[]
            {
                "nodePath"
            });
            return this.Run<NodeAttributes>(call, delegate
            {
                return ((ftkuq)this.ipzrg).bzbhg(p0);
            }, new object[]
            {
                p0
            });
        }
        /// <summary>
        /// GetNodeTimeInfo by node; the result is described in END through its ToString.
        /// </summary>
        public override NodeTimeInfo lwhdc(atzyw p0)
        {
            mfbgf call = this.Call("GetNodeTimeInfo", new auult[]
            {
                "node"
            });
            return this.Run<NodeTimeInfo>(call, delegate
            {
                return ((ftkuq)this.ipzrg).lwhdc(p0);
            }, new object[]
            {
                rpqnd.lxmio(p0)
            });
        }
        public override NodeTimeInfo prrak(kpyfk p0)
        {
            mfbgf call = this.Call("GetNodeTimeInfo", new auult[]
            {
                "nodePath"
            });
            return this.Run<NodeTimeInfo>(call, delegate
            {
                return ((ftkuq)this.ipzrg).prrak(p0);
            }, new object[]
            {
                p0
            });
        }
        /// <summary>
        /// GetNodeLength: the long goes through LogEnd boxed and is unboxed by the (T) cast in
        /// RunLogged.
        /// </summary>
        public override long tfjac(atzyw p0)
        {
            mfbgf call = this.Call("GetNodeLength", new auult[]
            {
                "node"
            });
            return this.Run<long>(call, delegate
            {
                return ((ftkuq)this.ipzrg).tfjac(p0);
            }, new object[]
            {
                rpqnd.lxmio(p0)
            });
        }
        public override long vlgff(kpyfk p0)
        {
            mfbgf call = this.Call("GetNodeLength", new auult[]
            {
                "nodePath",
            });
            return this.Run<long>(call, delegate
            {
                return ((ftkuq)this.ipzrg).vlgff(p0);
            }, new object[]
            {
                p0
            });
        }
        /// <summary>
        /// GetNodes: the path sequence is logged as one argument through dhqsk.kvvvn, and the
        /// returned nodes take the enumerable path in LogEnd.
        /// </summary>
        public override IEnumerable<atzyw> efzac(IEnumerable<kpyfk> p0)
        {
            mfbgf call = this.Call("GetNodes", new auult[]
            {
                "nodePaths"
            });
            return Enumerable.Cast<atzyw>(this.Run<IEnumerable<object>>(call, delegate
            {
                return Enumerable.Cast<object>(((yopcn)this.ipzrg).efzac(p0));
            }, new object[]
            {
                p0
            }));
        }
        public override IEnumerable<TNode> hrwjv<TNode>(IEnumerable<kpyfk> p0)
        {
            mfbgf call = this.Call("GetNodes", new auult[]
            {
                "nodePaths"
            });
            return Enumerable.Cast<TNode>(this.Run<IEnumerable<object>>(call, delegate
            {
                return Enumerable.Cast<object>(((yopcn)this.ipzrg).hrwjv<TNode>(p0));
            }, new object[]
            {
                p0
            }));
        }
        /// <summary>
        /// GetPropertyValue: p0 as atzyw yields null for an obj that is not a node, so such an obj
        /// reaches rpqnd.lxmio as null for logging while the inner call still receives the original
        /// object.
        /// </summary>
        public override T bnzbg<T>(object p0, string p1)
        {
            mfbgf call = this.Call("GetPropertyValue", new auult[]
            {
                "obj",
                "key"
            });
            return this.Run<T>(call, delegate
            {
                return ((gbwxv)this.ipzrg).bnzbg<T>(p0, p1);
            }, new object[]
            {
                rpqnd.lxmio(p0 as atzyw),
                p1
            });
        }
        /// <summary>
        /// GetContent by node: two argument values are passed to Run for logging.
        /// </summary>
        public override NodeContent cebkl(atzyw p0, NodeContentParameters p1)
        {
            mfbgf call = this.Call("GetContent", new auult[]
            {
                "contentParameters"
            });
            return this.Run<NodeContent>(call, delegate
            {
                return ((ftkuq)this.ipzrg).cebkl(p0, p1);
            }, new object[]
            {
                rpqnd.lxmio(p0),
                p1
            });
        }
        /// <summary>
        /// GetContent by path: the path and content parameters are both logged as passed.
        /// </summary>
        public override NodeContent acumm(kpyfk p0, NodeContentParameters p1)
        {
            mfbgf call = this.Call("GetContent", new auult[]
            {
                "nodePath",
                "contentParameters"
            });
            return this.Run<NodeContent>(call, delegate
            {
                return ((ftkuq)this.ipzrg).acumm(p0, p1);
            }, new object[]
            {
                p0,
                p1
            });
        }
        /// <summary>
        /// GetRootDirectory takes no parameters; the empty arrays leave FormatCall with only the
        /// header line, and the inner call runs through the GetInnerRootDirectory method group.
        /// </summary>
        public override jmdqe axkal()
        {
            mfbgf call = this.Call("GetRootDirectory", Array.Empty<auult>());
            return this.Run<jmdqe>(call, new Func<jmdqe>(this.GetInnerRootDirectory), Array.Empty<object>());
        }
        /// <summary>
        /// MakeNewDirectoryNode casts ipzrg to ylroc; the parent node is logged through rpqnd.lxmio
        /// and the name and extended properties as given.
        /// </summary>
        public override jmdqe ooxxd(string p0, jmdqe p1, akaso p2)
        {
            mfbgf call = this.Call("MakeNewDirectoryNode", new auult[]
            {
                "name",
                "parentNode",
                "extendedProperties"
            });
            return this.Run<jmdqe>(call, delegate
            {
                return ((ylroc)this.ipzrg).ooxxd(p0, p1, p2);
            }, new object[]
            {
                p0,
                rpqnd.lxmio(p1),
                p2
            });
        }
        /// <summary>
        /// MakeNewFileNode, shaped like the directory variant, returning the cvtbz node the inner
        /// provider creates.
        /// </summary>
        public override cvtbz ecyga(string p0, jmdqe p1, akaso p2)
        {
            mfbgf call = this.Call("MakeNewFileNode", new auult[]
            {
                "name",
                "parentNode",
                "extendedProperties"
            });
            return this.Run<cvtbz>(call, delegate
            {
                return ((ylroc)this.ipzrg).ecyga(p0, p1, p2);
            }, new object[]
            {
                p0,
                rpqnd.lxmio(p1),
                p2
            });
        }
        /// <summary>
        /// Forwards to ylroc.wgtli with the name, parent node and extended properties, logging
        /// three argument values.
        /// </summary>
        public override tgzxp wgtli(string p0, jmdqe p1, akaso p2)
        {
            mfbgf call = this.Call("name", new auult[]
            {
                "parentNode",
                "extendedProperties"
            });
            return this.Run<tgzxp>(call, delegate
            {
                return ((ylroc)this.ipzrg).wgtli(p0, p1, p2);
            }, new object[]
            {
                p0,
                rpqnd.lxmio(p1),
                p2
            });
        }
        /// <summary>
        /// Move with node and new parent node; both are converted for logging.
        /// </summary>
        public override atzyw xuuwm(atzyw p0, atzyw p1)
        {
            mfbgf call = this.Call("Move", new auult[]
            {
                "nodeToMove",
                "newParentNode"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).xuuwm(p0, p1);
            }, new object[]
            {
                rpqnd.lxmio(p0),
                rpqnd.lxmio(p1)
            });
        }
        /// <summary>
        /// Move of a node to a parent given by path; only the first argument is converted for
        /// logging.
        /// </summary>
        public override atzyw gnkuv(atzyw p0, kpyfk p1)
        {
            mfbgf call = this.Call("Move", new auult[]
            {
                "nodeToMove",
                "newParentNode"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).gnkuv(p0, p1);
            }, new object[]
            {
                rpqnd.lxmio(p0),
                p1
            });
        }
        /// <summary>
        /// Move of a node given by path under a parent node; only the second argument is converted
        /// for logging.
        /// </summary>
        public override atzyw wigdn(kpyfk p0, atzyw p1)
        {
            mfbgf call = this.Call("Move", new auult[]
            {
                "nodeToMove",
                "newParentNode"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).wigdn(p0, p1);
            }, new object[]
            {
                p0,
                rpqnd.lxmio(p1)
            });
        }
        /// <summary>
        /// Move where both ends are paths; nothing is converted and both paths are logged as
        /// passed.
        /// </summary>
        public override atzyw ghqoy(kpyfk p0, kpyfk p1)
        {
            mfbgf call = this.Call("Move", new auult[]
            {
                "nodeToMove",
                "targetNodePath"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).ghqoy(p0, p1);
            }, new object[]
            {
                p0,
                p1
            });
        }
        /// <summary>
        /// NodeToPath: the returned kpyfk is excluded from LogEnd's enumerable check and described
        /// through its ToString.
        /// </summary>
        public override kpyfk xmcob(atzyw p0)
        {
            mfbgf call = this.Call("NodeToPath", new auult[]
            {
                "node"
            });
            return this.Run<kpyfk>(call, delegate
            {
                return ((ftkuq)this.ipzrg).xmcob(p0);
            }, new object[]
            {
                rpqnd.lxmio(p0)
            });
        }
        /// <summary>
        /// Rename by node; the new name string is logged as passed.
        /// </summary>
        public override atzyw ggjnx(atzyw p0, string p1)
        {
            mfbgf call = this.Call("Rename", new auult[]
            {
                "node",
                "newName"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).ggjnx(p0, p1);
            }, new object[]
            {
                rpqnd.lxmio(p0),
                p1
            });
        }
        /// <summary>
        /// Rename by path; both the original path and the new name are logged unchanged.
        /// </summary>
        public override atzyw ahdbm(kpyfk p0, string p1)
        {
            mfbgf call = this.Call("Rename", new auult[]
            {
                "originalPath",
                "newName"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).ahdbm(p0, p1);
            }, new object[]
            {
                p0,
                p1
            });
        }
        /// <summary>
        /// Only p1.FileAttributes is logged, and p1 is dereferenced while building the argument
        /// array before Run starts, so a null p1 throws before any BEGIN entry is written.
        /// </summary>
        public override atzyw pkghe(atzyw p0, NodeAttributes p1)
        {
            mfbgf call = this.Call("node", new auult[]
            {
                "nodeAttributes"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).pkghe(p0, p1);
            }, new object[]
            {
                rpqnd.lxmio(p0),
                p1.FileAttributes
            });
        }
        /// <summary>
        /// SetNodeAttributes by path; the whole attributes value is logged.
        /// </summary>
        public override atzyw tyhni(kpyfk p0, NodeAttributes p1)
        {
            mfbgf call = this.Call("SetNodeAttributes", new auult[]
            {
                "nodePath",
                "attributes"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).tyhni(p0, p1);
            }, new object[]
            {
                p0,
                p1
            });
        }
        /// <summary>
        /// SetNodeTimeInfo by node; the time info is logged as passed.
        /// </summary>
        public override atzyw xqbbf(atzyw p0, NodeTimeInfo p1)
        {
            mfbgf call = this.Call("SetNodeTimeInfo", new auult[]
            {
                "node",
                "newTimeInfo"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).xqbbf(p0, p1);
            }, new object[]
            {
                rpqnd.lxmio(p0),
                p1
            });
        }
        /// <summary>
        /// SetNodeTimeInfo by path; path and time info are logged as passed.
        /// </summary>
        public override atzyw betdp(kpyfk p0, NodeTimeInfo p1)
        {
            mfbgf call = this.Call("SetNodeTimeInfo", new auult[]
            {
                "nodePath",
                "newTimeInfo"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).betdp(p0, p1);
            }, new object[]
            {
                p0,
                p1
            });
        }
        /// <summary>
        /// SetPropertyValue returns nothing, so the delegate returns null to fit Run&lt;object&gt;
        /// and the END entry reports NullText.
        /// </summary>
        public override void ewstz<T>(object p0, string p1, T p2)
        {
            mfbgf call = this.Call("SetPropertyValue", new auult[]
            {
                "obj",
                "key",
                "value"
            });
            this.Run<object>(call, delegate
            {
                ((gbwxv)this.ipzrg).ewstz<T>(p0, p1, p2);
                return null;
            }, new object[]
            {
                rpqnd.lxmio(p0 as atzyw),
                p1,
                p2
            });
        }
        /// <summary>
        /// SetContent by node; the content argument is logged beside the converted node.
        /// </summary>
        public override atzyw voxwb(atzyw p0, NodeContent p1)
        {
            mfbgf call = this.Call("SetContent", new auult[]
            {
                "newContent"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).voxwb(p0, p1);
            }, new object[]
            {
                rpqnd.lxmio(p0),
                p1
            });
        }
        /// <summary>
        /// SetContent by path; path and content are logged as passed.
        /// </summary>
        public override atzyw uzolq(kpyfk p0, NodeContent p1)
        {
            mfbgf call = this.Call("SetContent", new auult[]
            {
                "nodePath",
                "newContent"
            });
            return this.Run<atzyw>(call, delegate
            {
                return ((ftkuq)this.ipzrg).uzolq(p0, p1);
            }, new object[]
            {
                p0,
                p1
            });
        }
        /// <summary>
        /// Calls hbcwn first, then wraps p0 in a new decorator that shares this instance's log
        /// writer; the new one computes its own description and log area from p0.
        /// </summary>
        public override wwtzl dwecm(wwtzl p0)
        {
            this.hbcwn();
            return new gyugp(p0, this.logWriter);
        }
        public override string ToString()
        {
            return DecoratorName;
        }
        /// <summary>
        /// Only the disposing path is logged, with base disposal run inside Run so its BEGIN, END
        /// or exception entries surround it. When p0 is false, nothing is logged and base.lmqwz is
        /// not called here at all.
        /// </summary>
        protected override void lmqwz(bool p0)
        {
            // Copied into a local that the delegate below captures and passes on to BaseDispose.
            bool disposing = p0;
            if (disposing)
            {
                mfbgf call = this.Call("Dispose", Array.Empty<auult>());
                this.Run<object>(call, delegate
                {
                    this.BaseDispose(disposing);
                    // Gives LogEnd a non-null result to describe in place of NullText.
                    return DisposedMarker.Instance;
                }, new object[]
                {
                    disposing
                });
            }
        }
        /// <summary>
        /// Delegates directly to rpqnd.lxmio, the same conversion the overrides use inline.
        /// </summary>
        private kpyfk NodeToLogPath(atzyw node)
        {
            return rpqnd.lxmio(node);
        }
        /// <summary>
        /// The params signature lets call sites pass their argument arrays directly; all work
        /// happens in RunLogged.
        /// </summary>
        private T Run<T>(mfbgf call, Func<T> action, params object[] arguments)
        {
            return this.RunLogged<T>(call, action, arguments);
        }
        /// <summary>
        /// The message is built before the action runs, so it records the arguments as they were on
        /// entry.
        /// </summary>
        private T RunLogged<T>(mfbgf call, Func<T> action, object[] arguments)
        {
            string message = this.FormatCall(call, arguments);
            this.LogBegin(message);
            T result;
            try
            {
                result = action.Invoke();
            }
            catch (Exception ex)
            {
                this.LogException(message, ex);
                // A bare throw keeps the original stack trace; failed calls get an Error entry and
                // no END entry.
                throw;
            }
            // LogEnd may return a different object for enumerable results, so the cast back to T
            // relies on T being IEnumerable<object> in those callers.
            return (T)LogEnd(message, (object)result);
        }
        /// <summary>
        /// Strings, paths and nodes are kept out of the enumerable branch so they are described by
        /// DescribeResult; a string is itself an IEnumerable of chars and would otherwise take that
        /// branch.
        /// </summary>
        private object LogEnd(string message, object returnValue)
        {
            object value = returnValue;
            bool isNode = value is atzyw;
            bool flag = value is string;
            bool flag2 = value is kpyfk;
            System.Collections.IEnumerable enumerable = isNode || flag || flag2 ? null : (value as System.Collections.IEnumerable);
            bool flag3 = enumerable != null;
            if (flag3)
            {
                // The value from cbffl.gjodj, given the logWriter and a prefix, replaces the
                // result and is what the caller receives.
                value = cbffl.gjodj(Enumerable.Cast<object>(enumerable), this.logWriter, "VfsProviderLogDecorator - enumerating object: ");
            }
            // Enumerable results are reported with fixed text instead of their items, so the END
            // entry never enumerates the sequence.
            string str = (enumerable != null) ? "IEnumerable - attached WithLog() extension method" : this.DescribeResult(value);
            string str2 = "Return Value - " + str;
            // The message ends with the newline FormatCall appends, so the return value starts on
            // its own line.
            this.WriteLog("END - " + message + str2 + System.Environment.NewLine, Rebex.LogLevel.Info);
            return value;
        }
        /// <summary>
        /// A node is described by rpqnd.lxmio(node).srlfe, any other non-null value by ToString,
        /// and null by NullText.
        /// </summary>
        private string DescribeResult(object value)
        {
            atzyw node = value as atzyw;
            bool flag = node != null;
            string result;
            if (flag)
            {
                result = rpqnd.lxmio(node).srlfe;
            }
            else
            {
                bool flag2 = value != null;
                if (flag2)
                {
                    result = value.ToString();
                }
                else
                {
                    result = NullText;
                }
            }
            return result;
        }
        /// <summary>
        /// Writes at Error level, with the formatted call followed by the full exception text from
        /// ex.ToString.
        /// </summary>
        private void LogException(string message, Exception ex)
        {
            string text = "!!!EXCEPTION!!! - " + message + System.Environment.NewLine + ((ex != null) ? ex.ToString() : null) + System.Environment.NewLine;
            this.WriteLog(text, Rebex.LogLevel.Error);
        }
        private void LogBegin(string message)
        {
            this.WriteLog("BEGIN - " + message, Rebex.LogLevel.Info);
        }
        /// <summary>
        /// Every entry uses FileSystemProvider as its source type and the inner provider's hash
        /// code as its id, so entries from the same inner provider share an id.
        /// </summary>
        private void WriteLog(string message, Rebex.LogLevel level = Rebex.LogLevel.Info)
        {
            this.logWriter.Write(level, typeof(Rebex.IO.FileSystem.FileSystemProvider), ((object)this.ipzrg).GetHashCode(), this.logArea, message);
        }
        /// <summary>
        /// The result has a header line of innerDescription, Separator and call.xhwrp, then one
        /// line per parameter name, Separator and the value appended by dhqsk.kvvvn. The loop
        /// counts parameter names, so arguments must have at least that many entries, and any extra
        /// ones are not printed.
        /// </summary>
        private string FormatCall(mfbgf call, object[] arguments)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(this.innerDescription);
            stringBuilder.Append(Separator);
            stringBuilder.Append(call.xhwrp);
            stringBuilder.AppendLine();
            auult[] array = call.lapkk();
            for (int i = 0; i < array.Length; i++)
            {
                stringBuilder.Append(array[i].xxwve);
                stringBuilder.Append(Separator);
                dhqsk.kvvvn(stringBuilder, arguments[i]);
                stringBuilder.AppendLine();
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Wraps the operation name and parameter names in an mfbgf for FormatCall.
        /// </summary>
        private mfbgf Call(string name, params auult[] parameters)
        {
            return new mfbgf(name, parameters);
        }
        /// <summary>
        /// Used as the method group for GetRootDirectory and calls yopcn.axkal on the inner
        /// provider.
        /// </summary>
        private jmdqe GetInnerRootDirectory()
        {
            return ((yopcn)this.ipzrg).axkal();
        }
        /// <summary>
        /// DebuggerHidden keeps the debugger from stepping into this wrapper; the Dispose delegate
        /// in lmqwz reaches base.lmqwz through it.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        private void BaseDispose(bool disposing)
        {
            base.lmqwz(disposing);
        }
    }
}
