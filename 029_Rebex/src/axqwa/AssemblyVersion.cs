/*
 * Returns a new lozqe built from fixed build and framework values on every call.
 */
namespace axqwa {
  internal static class AssemblyVersion {
    public static lozqe GetInfo() => new lozqe((zkscu) 128, "Networking", 9820, "8.0.9820", ".NET Standard 2.1", (xdxkm) 1);
  }
}
