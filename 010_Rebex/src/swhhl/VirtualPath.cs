namespace swhhl;

using Rebex;
using Rebex.IO.FileSystem;

/// <summary>
/// Represents immutable virtual path.
/// </summary>
internal struct VirtualPath
{
  [tzqds]
  private string protocolName;
  [tzqds]
  private PathNamePart[] nameParts;

  /// <summary>
  /// Initializes instance of this structure with specified protocol name and name parts.
  /// </summary>
  /// <param name="protocolName">Protocol name.</param>
  /// <param name="nodeName">Name parts.</param>
  public VirtualPath(string protocolName, PathNamePart[] nodeName)
  {
    // The array is stored as given, not copied, so a caller that keeps the array can still change
    // the parts of this path.
    this.protocolName = protocolName;
    this.nameParts = nodeName;
  }

  /// <summary>
  /// Gets protocol name.
  /// </summary>
  public string ProtocolName => this.protocolName;

  /// <summary>
  /// Gets name parts.
  /// </summary>
  public PathNamePart[] GetNameParts()
  {
    // Returns the stored array itself; writing into it changes this path.
    return this.nameParts;
  }
}
