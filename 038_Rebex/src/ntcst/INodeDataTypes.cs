using System.Linq;

namespace ntcst;

/// <summary>
/// Encapsulates the functions dealing with data types of nodes.
/// </summary>
internal interface INodeDataTypes
{
    /// <summary>
    /// Gets the data type guessed from the primitive node.
    /// </summary>
    dshvp GuessDataType(eeera node);

    /// <summary>
    /// Gets the value whether the data of a primitive <see cref="eeera"/> node
    /// contains exclusively white-space characters.
    /// </summary>
    bool IsWhiteSpace(eeera node);

    /// <summary>
    /// Gets the data type for the node category.
    /// </summary>
    dshvp GetDataType(NodeCategory type);

    /// <summary>
    /// Gets the value whether the specified node category is considered to be a value
    /// (a primitive data).
    /// </summary>
    bool IsValue(NodeCategory type);
}
