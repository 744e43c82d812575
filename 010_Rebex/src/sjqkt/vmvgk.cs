/*
 * Serializes calls into a wrapped virtual file system provider by holding one private monitor
 * around each forwarded operation and property read. As a result, calls through one decorator
 * instance never run at the same time. Each locked member only delegates to the base
 * implementation inside the lock and returns its result, and the lock object is the only state
 * kept. Because C# locks are reentrant, a base call that re-enters this same instance on the same
 * thread does not block. dwecm is not locked and returns a new instance with its own lock.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace sjqkt
{
	/// <summary>
	/// A node decorator that synchronizes all operations via lock.
	/// </summary>
	internal class vmvgk : pgnrt
	{
		private const string DisplayName = "VfsProviderLockDecorator";

		/// <summary>
		/// Created per instance and kept private, so only this object's members lock on it. Two
		/// decorators over the same target do not exclude each other.
		/// </summary>
		private readonly object syncRoot;

		public vmvgk(wwtzl target) : base(target)
		{
			syncRoot = new object();
		}

		public override dulfy vtiyi
		{
			get
			{
				// Property reads take the same lock as operations, so a read waits for any
				// operation running through this instance to finish.
				lock (syncRoot)
				{
					return base.vtiyi;
				}
			}
		}
		public override string pjpqy
		{
			get
			{
				lock (syncRoot)
				{
					return base.pjpqy;
				}
			}
		}

		public override atzyw wtipf(atzyw parentDirectoryNode, atzyw directoryNode)
		{
			lock (syncRoot)
			{
				// Moves, renames, writes and lookups all share this one lock, so for example a
				// move and a lookup through this instance never overlap.
				return base.wtipf(parentDirectoryNode, directoryNode);
			}
		}

		public override atzyw lomcb(kpyfk parentDirectoryNodePath, atzyw directoryNode)
		{
			lock (syncRoot)
			{
				return base.lomcb(parentDirectoryNodePath, directoryNode);
			}
		}

		public override atzyw huirn(kpyfk nodePath)
		{
			lock (syncRoot)
			{
				return base.huirn(nodePath);
			}
		}

		public override TNode wyvno<TNode>(kpyfk nodePath)
		{
			lock (syncRoot)
			{
				return base.wyvno<TNode>(nodePath);
			}
		}

		public override atzyw ywkxb(atzyw parentOfFileNodeToMove, atzyw fileNodeToMove)
		{
			lock (syncRoot)
			{
				return base.ywkxb(parentOfFileNodeToMove, fileNodeToMove);
			}
		}

		public override atzyw juqqo(atzyw fileNodeToMove, kpyfk parentOfNewFileNodePath)
		{
			lock (syncRoot)
			{
				return base.juqqo(fileNodeToMove, parentOfNewFileNodePath);
			}
		}

		public override atzyw jeaxf(kpyfk directoryNodeToMovePath, atzyw parentOfNewDirectoryToMove)
		{
			lock (syncRoot)
			{
				return base.jeaxf(directoryNodeToMovePath, parentOfNewDirectoryToMove);
			}
		}

		public override kpyfk xmcob(atzyw node)
		{
			lock (syncRoot)
			{
				return base.xmcob(node);
			}
		}

		public override atzyw tarnp(atzyw node)
		{
			lock (syncRoot)
			{
				return base.tarnp(node);
			}
		}

		public override atzyw wwpjs(kpyfk node)
		{
			lock (syncRoot)
			{
				return base.wwpjs(node);
			}
		}

		public override bool bfwov(atzyw node)
		{
			lock (syncRoot)
			{
				return base.bfwov(node);
			}
		}

		public override bool gclwv(kpyfk nodePath)
		{
			lock (syncRoot)
			{
				return base.gclwv(nodePath);
			}
		}

		public override IEnumerable<TNode> lbwgt<TNode>(atzyw parentDirectoryNode, NodeType filter = NodeType.Any)
		{
			lock (syncRoot)
			{
				// The lock is held only while base.lbwgt returns the sequence. If the sequence is
				// produced lazily, items the caller pulls from it later are read after the lock is
				// released.
				return base.lbwgt<TNode>(parentDirectoryNode, filter);
			}
		}

		public override IEnumerable<TNode> eqcib<TNode>(kpyfk parentDirectoryNodePath, NodeType filter = NodeType.Any)
		{
			lock (syncRoot)
			{
				return base.eqcib<TNode>(parentDirectoryNodePath, filter);
			}
		}

		public override NodeAttributes uscng(atzyw node)
		{
			lock (syncRoot)
			{
				return base.uscng(node);
			}
		}

		public override NodeAttributes bzbhg(kpyfk nodePath)
		{
			lock (syncRoot)
			{
				return base.bzbhg(nodePath);
			}
		}

		public override NodeTimeInfo lwhdc(atzyw node)
		{
			lock (syncRoot)
			{
				return base.lwhdc(node);
			}
		}

		public override NodeTimeInfo prrak(kpyfk nodePath)
		{
			lock (syncRoot)
			{
				return base.prrak(nodePath);
			}
		}

		public override long tfjac(atzyw node)
		{
			lock (syncRoot)
			{
				return base.tfjac(node);
			}
		}

		public override long vlgff(kpyfk nodePath)
		{
			lock (syncRoot)
			{
				return base.vlgff(nodePath);
			}
		}

		public override IEnumerable<atzyw> efzac(IEnumerable<kpyfk> nodePaths)
		{
			lock (syncRoot)
			{
				// The same holds for bulk lookups here and in hrwjv: only the call that produces
				// the sequence is serialized.
				return base.efzac(nodePaths);
			}
		}

		public override IEnumerable<TNode> hrwjv<TNode>(IEnumerable<kpyfk> nodePaths)
		{
			lock (syncRoot)
			{
				return base.hrwjv<TNode>(nodePaths);
			}
		}

		public override T bnzbg<T>(object obj, string name)
		{
			lock (syncRoot)
			{
				// Named generic reads, and ewstz writes below, go through the same lock as the
				// node operations.
				return base.bnzbg<T>(obj, name);
			}
		}

		public override NodeContent cebkl(atzyw node, NodeContentParameters nodeContentParameters)
		{
			lock (syncRoot)
			{
				return base.cebkl(node, nodeContentParameters);
			}
		}

		public override NodeContent acumm(kpyfk nodePath, NodeContentParameters nodeContentParameters)
		{
			lock (syncRoot)
			{
				return base.acumm(nodePath, nodeContentParameters);
			}
		}

		public override jmdqe axkal()
		{
			lock (syncRoot)
			{
				return base.axkal();
			}
		}

		public override jmdqe ooxxd(string nodeScheme, jmdqe nodeId, akaso tasks)
		{
			lock (syncRoot)
			{
				// The scheme, id and tasks arguments are passed through unchanged, as in ecyga and
				// wgtli, with the lock held for the whole base call.
				return base.ooxxd(nodeScheme, nodeId, tasks);
			}
		}

		public override cvtbz ecyga(string nodeScheme, jmdqe nodeId, akaso tasks)
		{
			lock (syncRoot)
			{
				return base.ecyga(nodeScheme, nodeId, tasks);
			}
		}

		public override tgzxp wgtli(string nodeScheme, jmdqe nodeId, akaso tasks)
		{
			lock (syncRoot)
			{
				return base.wgtli(nodeScheme, nodeId, tasks);
			}
		}

		public override atzyw xuuwm(atzyw parentOfDirectoryNodeToMove, atzyw directoryNodeToMove)
		{
			lock (syncRoot)
			{
				return base.xuuwm(parentOfDirectoryNodeToMove, directoryNodeToMove);
			}
		}

		public override atzyw ghqoy(kpyfk directoryNodeToMovePath, kpyfk newParentDirectoryNodePath)
		{
			lock (syncRoot)
			{
				return base.ghqoy(directoryNodeToMovePath, newParentDirectoryNodePath);
			}
		}

		public override atzyw gnkuv(atzyw oldParent, kpyfk newParentDirectoryNode)
		{
			lock (syncRoot)
			{
				return base.gnkuv(oldParent, newParentDirectoryNode);
			}
		}

		public override atzyw wigdn(kpyfk fileNodeMainPath, atzyw fileNodeToDelete)
		{
			lock (syncRoot)
			{
				return base.wigdn(fileNodeMainPath, fileNodeToDelete);
			}
		}

		public override void htvxh(wwtzl fromProvider)
		{
			lock (syncRoot)
			{
				// Only this instance's lock is taken here, and it is held for the whole base call.
				base.htvxh(fromProvider);
			}
		}

		public override wwtzl dwecm(wwtzl target)
		{
			// Not locked: hbcwn runs and a decorator with a new lock object is returned, so the
			// copy and this instance serialize independently.
			hbcwn();
			return new vmvgk(target);
		}

		public override atzyw ggjnx(atzyw fileNode, string newName)
		{
			lock (syncRoot)
			{
				return base.ggjnx(fileNode, newName);
			}
		}

		public override atzyw ahdbm(kpyfk fileNodePath, string newName)
		{
			lock (syncRoot)
			{
				return base.ahdbm(fileNodePath, newName);
			}
		}

		public override atzyw pkghe(atzyw node, NodeAttributes attributes)
		{
			lock (syncRoot)
			{
				return base.pkghe(node, attributes);
			}
		}

		public override atzyw tyhni(kpyfk node, NodeAttributes attributes)
		{
			lock (syncRoot)
			{
				return base.tyhni(node, attributes);
			}
		}

		public override atzyw xqbbf(atzyw node, NodeTimeInfo timeInfo)
		{
			lock (syncRoot)
			{
				return base.xqbbf(node, timeInfo);
			}
		}

		public override atzyw betdp(kpyfk nodePath, NodeTimeInfo timeInfo)
		{
			lock (syncRoot)
			{
				return base.betdp(nodePath, timeInfo);
			}
		}

		public override void ewstz<T>(object obj, string name, T value)
		{
			lock (syncRoot)
			{
				base.ewstz<T>(obj, name, value);
			}
		}

		public override atzyw voxwb(atzyw fileNode, NodeContent content)
		{
			lock (syncRoot)
			{
				return base.voxwb(fileNode, content);
			}
		}

		public override atzyw uzolq(kpyfk filenodePath, NodeContent content)
		{
			lock (syncRoot)
			{
				return base.uzolq(filenodePath, content);
			}
		}

		/// <summary>
		/// Returns a constant, so no lock is needed.
		/// </summary>
		public override string ToString() => DisplayName;
	}
}
