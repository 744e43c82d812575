/*
 * Exposes one read-only flag, Enabled, which is initialized to true.
 */
namespace ntcst {
   internal static class CoreTrace {

      public static readonly bool Enabled = true;

   }
}
