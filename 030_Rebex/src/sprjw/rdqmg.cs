/*
 * Builds an mddhr descriptor for the console "Terminal" component from fixed literal arguments.
 */
using System;

namespace sprjw;

internal static class rdqmg
{
  public static mddhr grimd() => new mddhr(usyza.Console, "Terminal", 8755, "7.0.8755", ".NET Framework 3.5 SP1", qiwfi.Release);
}
