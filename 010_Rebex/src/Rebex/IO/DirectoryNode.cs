/*
 * Defines a directory node type that adds no members beyond what ContainerNodeBase provides.
 */
using System.Collections;
using System.Collections.Generic;

namespace Rebex.IO;

class DirectoryNode : ContainerNodeBase, IDirectoryNode, INode, IEnumerable<INode> {
    /// <summary>
    /// Forwards every argument unchanged to the base constructor; attributes is null when omitted.
    /// </summary>
    public DirectoryNode(IDirectoryNode parent, NodeName name, INode source, NodeAttributes attributes = null) : base(parent, name, source, attributes) {
    }
}
