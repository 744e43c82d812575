/*
 * Event arguments that wrap an nmnsq<ntvjs, ghgjg> pair. The constructor exposes the pair's xabiw
 * node as vcviz, and its naawg id, converted by mbckr, as the settable jgyra path; a null naawg
 * gives a null path. Assigning jgyra calls ediyb. khofe builds a fresh pair from the original node
 * and jgyra converted back by pdkra.
 */
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;
namespace swhhl {
	class ekcda : FileSystemOperationEventArgs {
		private NodePath linkPath;
		private NodeBase node;
		internal ekcda(nmnsq<ntvjs, ghgjg> original) {
			if (original == null) throw new System.ArgumentNullException("original");
			originalArgs = original;
			vcviz = waolr.ornol<NodeBase>(original.xabiw);
			linkPath = original.naawg == null ? null : original.naawg.mbckr();
		}
		private readonly nmnsq<ntvjs, ghgjg> originalArgs;
		public NodeBase vcviz {
			get {
				return node;
			}
			private set {
				node = value;
			}
		}
		public NodePath jgyra {
			get {
				return linkPath;
			}
			set {
				linkPath = value;
				ediyb();
			}
		}
		internal override xsnju khofe() {
			return xsnju.paafa<nmnsq<ntvjs, ghgjg>>(mftmj.zyxzx<ntvjs, ghgjg>(originalArgs.xabiw, jgyra.pdkra()));
		}
	}
}
