/*
 * Returns the default of U for a null input; otherwise applies func to the input and returns its
 * result.
 */
using System;

namespace Rebex;

public static class Extensions
{
  public static U IfNotNull<T, U>(T input, Func<T, U> func) where T : class
  {
    return input is null ? default : func(input);
  }
}
