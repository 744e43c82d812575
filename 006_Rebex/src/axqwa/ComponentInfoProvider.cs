#pragma warning disable CS1591
#pragma warning disable 618

namespace axqwa
{
  /// <summary>
  /// Class for obtaining information about the Rebex FileTransfer for .NET Standard assembly.
  /// </summary>
  internal static class ComponentInfoProvider
  {
    /// <summary>
    /// Returns information about the Rebex FileTransfer assembly.
    /// </summary>
    public static
    global::Rebex.ComponentInfo
    GetComponentInfo()
    {
      // Build number 9820 must match the last part of the version text "8.0.9820"; when bumping
      // the version, update both arguments together.
      return new global::Rebex.ComponentInfo(
        global::Rebex.Product.FileTransfer,
        "FileTransfer", 9820, "8.0.9820", ".NET Standard 2.1", global::Rebex.Release.Release
      );
    }
  }
}
