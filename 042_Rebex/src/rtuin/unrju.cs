/*
 * Returns a new cqaxs built from fixed arguments on every call.
 */
namespace rtuin {
  using Rebex;

  internal static class unrju {
    public static cqaxs nplqv() {
      return new cqaxs((rhchs)2, "Ews", 8432, "R6.11", ".NET 4.0-4.8", (eldse)0);
    }
  }
}
