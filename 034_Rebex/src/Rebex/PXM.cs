/*
 * Builds a new SO from fixed values, including the component name Ftp.
 */
namespace Rebex {
  internal static class PXM {
    public static SO O() => new SO(KO.P, "Ftp", 6586, "2017 R6.3", ".NET 4.0-4.7", WO.N);
  }
}
