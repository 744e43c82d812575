/*
 * Specializes the node for files, always passing File as the type and false for the root flag. A
 * copy under a new parent keeps the same name, provider, attributes, time info and context.
 */
namespace Rebex.IO.FileSystem.Internal {
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;

	using Rebex.IO.FileSystem;

	/// <summary>
	/// The file node instance.
	/// </summary>
	internal class FileNode : BasicNode, XT, NT, IEnumerable<NT>, IEnumerable {
		public FileNode(string nodeName, TT parent=null, DT provider=null, NodeAttributes attributes=null, NodeTimeInfo timeInfo=null
				, object context=null) :
				base(nodeName, NodeType.File, parent, provider, attributes, false, timeInfo, context) {
		}

		protected override NT ZO(TT parent) {
			return new FileNode(NX, parent, this.FileSystemProvider, Attributes, AX, Context);
		}
	}
}
