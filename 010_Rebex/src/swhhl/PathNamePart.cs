namespace swhhl;

using Rebex.IO.FileSystem;
using System;

/// <summary>
/// Represents single part of path.
/// </summary>
internal struct PathNamePart
{
  /// <summary>
  /// Node name.
  /// </summary>
  private string name;

  /// <summary>
  /// Initializes instance of this structure with specified name.
  /// </summary>
  /// <param name="name">Name that is initialized.</param>
  public PathNamePart(string name)
  {
      // The name is stored as given; null or empty names are not rejected here.
      this.name = name;
  }

  /// <summary>
  /// Gets name.
  /// </summary>
  public string Name => this.name;

  /// <summary>
  /// Implicitly converts a string to a name into the path.
  /// </summary>
  /// <param name="name">String that represents the name part of path.</param>
  /// <returns>Resulting name part of path.</returns>
  public static implicit operator PathNamePart(string name)
  {
      // Lets string literals be used where a name part is expected, for example in an array of
      // parts.
      return new PathNamePart(name);
  }
}
