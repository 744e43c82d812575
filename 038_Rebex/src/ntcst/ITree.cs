using System.Collections.Generic;

namespace ntcst;

/// <summary>
/// Represents iterator-aware tree-like node collection.
/// </summary>
internal interface ITreeNode : yatno, IEnumerable<yatno>
{
    /// <summary>
    /// Gets the actual node, i.e. the one that is considered being a node.
    /// </summary>
    yatno ActualNode {get; }

    /// <summary>
    /// Gets the child node accessor from parent node.
    /// </summary>
    yatno GetChildAccessor();

    /// <summary>
    /// Gets the list of child elements of this node.
    /// </summary>
    hclfn GetChildren();

    /// <summary>
    /// Gets the snapshot of child elements of this node.
    /// </summary>
    hclfn GetChildSnapshot();
}

/// <summary>
/// Declares the additional operations supported by a document node.
/// </summary>
internal interface IDomNode : yatno, IEnumerable<yatno>
{
    /// <summary>
    /// Gets the iterator over namespace list.
    /// </summary>
    IEnumerable<IDomNode> GetNamespaces();

    /// <summary>
    /// Gets the iterator over node attributes.
    /// </summary>
    IEnumerable<bcdkg> GetAttributes();

    /// <summary>
    /// Replaces this node with the specified node.
    /// </summary>
    yatno ReplaceWith(yatno replaceWith);

    /// <summary>
    /// Gets underlying backing system node object.
    /// </summary>
    IDataSourceNode GetBackingNode();
}
