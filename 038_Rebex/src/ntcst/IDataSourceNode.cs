using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace ntcst;

/// <summary>
/// Represents a node in the data source.
/// </summary>
internal interface IDataSourceNode : IConstantStore, wgvav, IDisposable, vmytz
{
    /// <summary>
    /// Gets the string name of the node, i.e. the source node name.
    /// </summary>
    string Name {get; }

    /// <summary>
    /// Gets the type name of the node, i.e. the source node object type name.
    /// </summary>
    vwfrp TypeName {get; }

    /// <summary>
    /// Gets or sets the object stored in the node.
    /// </summary>
    object Value {get; set; }

    /// <summary>
    /// Gets the node based on this node but altered with the node specified.
    /// </summary>
    yatno MergeNode(yatno node, yatno from);

    /// <summary>
    /// Gets the node based on this node but altered with the node specified.
    /// </summary>
    yatno MergeNode(cngqc path, yatno from);

    /// <summary>
    /// Gets the node based on this node but altered with the node specified.
    /// </summary>
    yatno MergeNode(yatno node, string path);

    /// <summary>
    /// Gets the node based on this node but altered with the node specified.
    /// </summary>
    yatno MergeNode(cngqc path1, string path2);

    /// <summary>
    /// Gets the node based on this node but overridden with the node specified.
    /// </summary>
    yatno OverrideNode(yatno node1, yatno node2);

    /// <summary>
    /// Gets the node based on this node but overridden with the node specified.
    /// </summary>
    yatno OverrideNode(yatno node, cngqc path);

    /// <summary>
    /// Gets the node based on this node but overridden with the node specified.
    /// </summary>
    yatno OverrideNode(cngqc path, yatno node);

    /// <summary>
    /// Gets the node combined from the nodes specified.
    /// </summary>
    yatno CombineNode(yatno node1, yatno node2);

    /// <summary>
    /// Gets the node combined from the nodes specified.
    /// </summary>
    yatno CombineNode(cngqc path1, cngqc path2);

    /// <summary>
    /// Gets the node combined from the nodes specified.
    /// </summary>
    yatno CombineNode(cngqc path, yatno node);

    /// <summary>
    /// Gets the node combined from the nodes specified.
    /// </summary>
    yatno CombineNode(yatno node, cngqc path);

    /// <summary>
    /// Gets primitive value representing this node.
    /// </summary>
    yatno GetPrimitiveValue(yatno node);

    /// <summary>
    /// Gets the value node found under the path specified.
    /// </summary>
    yatno GetValueNode(cngqc path);

    /// <summary>
    /// Gets the byte sequence by processing the binary data found under this node, using the information
    /// provided by <see cref="knpnf"/> argument.
    /// </summary>
    kseuw GetBytes(cngqc path, knpnf options);

    /// <summary>
    /// Gets the byte sequence by processing the binary data found under this node, using the information
    /// provided by <see cref="knpnf"/> argument.
    /// </summary>
    kseuw GetBytes(yatno node, knpnf options);

    /// <summary>
    /// Gets a primitive binary node for the byte sequence provided.
    /// </summary>
    yatno CreateBinaryNode(cngqc path, kseuw value);

    /// <summary>
    /// Gets a primitive binary node for the byte sequence provided.
    /// </summary>
    yatno CreateBinaryNode(yatno node, kseuw value);

    /// <summary>
    /// Gets the node matching the type information provided.
    /// </summary>
    yatno GetNodeOfType(yatno node, zfiba info);

    /// <summary>
    /// Gets the node matching the type information provided.
    /// </summary>
    yatno GetNodeOfType(cngqc path, zfiba info);

    /// <summary>
    /// Gets the number of child elements of this node.
    /// </summary>
    long GetChildCount(yatno node);

    /// <summary>
    /// Gets the number of child elements of this node.
    /// </summary>
    long GetChildCount(cngqc path);

    /// <summary>
    /// Gets <see cref="zfiba"/> object for the node given.
    /// </summary>
    zfiba GetNodeInfo(yatno node);

    /// <summary>
    /// Gets <see cref="zfiba"/> object for the node given.
    /// </summary>
    zfiba GetNodeInfo(cngqc path);

    /// <summary>
    /// Gets <see cref="jslby"/> object for the node given.
    /// </summary>
    jslby GetTextData(yatno node);

    /// <summary>
    /// Gets <see cref="jslby"/> object for the node given.
    /// </summary>
    jslby GetTextData(cngqc path);

    /// <summary>
    /// Converts value provided to a primitive node.
    /// </summary>
    yatno CreateTextNode(yatno meta, jslby value);

    /// <summary>
    /// Converts value provided to a primitive node.
    /// </summary>
    yatno CreateTextNode(cngqc path2, jslby options);

    /// <summary>
    /// Gets zero or more nodes.
    /// <see cref="NodeSelectionOptions"/> argument may specify some options to deal with an element
    /// or the iterator itself.
    /// </summary>
    System.Collections.Generic.IEnumerable<TNode> SelectNodes<TNode>(yatno node, NodeSelectionOptions options = NodeSelectionOptions.All) where TNode : class, yatno;

    /// <summary>
    /// Gets zero or more nodes.
    /// <see cref="NodeSelectionOptions"/> argument may specify some options to deal with an element
    /// or the iterator itself.
    /// </summary>
    System.Collections.Generic.IEnumerable<TNode> SelectNodes<TNode>(cngqc path, NodeSelectionOptions options = NodeSelectionOptions.All) where TNode : class, yatno;

    /// <summary>
    /// Gets the <see cref="cngqc"/> for the node specified.
    /// </summary>
    cngqc GetPath(yatno node);
}
