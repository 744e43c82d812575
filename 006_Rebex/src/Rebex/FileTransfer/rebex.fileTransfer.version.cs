/*
 * Supplies version details for the FileTransfer product kind by returning a ProductVersionInfo
 * built only from constant values.
 */
namespace Rebex.FileTransfer {
  internal static class AssemblyVersionInfo {
    public static global::Rebex.FileTransfer.ProductVersionInfo GetVersionInfo () {
      // Each call constructs a new instance rather than reusing a cached one.
      return new global::Rebex.FileTransfer.ProductVersionInfo (
        global::Rebex.FileTransfer.ProductKind.FileTransfer,
        "FileTransfer",
        9561,
        "7.0.9561",
        ".NET Framework 3.5 SP1",
        global::Rebex.FileTransfer.ReleaseKind.Release
      );
    }
  }
}
