using System;
namespace Rebex.SftpServer
{
  /// <summary>
  /// Helper class for equality checks.
  /// </summary>
  public static class EqualityHelper
  {
    /// <summary>
    /// Creates nullable with value <paramref name="value"/> iff <paramref name="value"/> is not equal to <paramref name="def"/>.
    /// </summary>
    /// <typeparam name="T">Value type.</typeparam>
    /// <param name="def">Value to compare with.</param>
    /// <param name="value">Tested value.</param>
    /// <returns>Null if <paramref name="value"/> is equals to <paramref name="def"/>, otherwise nullable with value <paramref name="value"/>.</returns>
    public static T? NullIfDefault<T>(T def, T value) where T : struct, IEquatable<T>
    {
      // Equality uses IEquatable<T>. For example, NullIfDefault(0, 0) gives null and
      // NullIfDefault(0, 5) gives 5.
      return value.Equals(def) ? null : new T?(value);
    }

    /// <summary>
    /// Use this method only to hold value in helper variable
    /// </summary>
    /// <typeparam name="T">value type</typeparam>
    /// <param name="a">a</param>
    public static T ISA<T>(T a)
    {
      // This returns its argument unchanged, with no other effect.
      return a;
    }

    /// <summary>
    /// The argument is accepted and ignored. Calling this has no effect.
    /// </summary>
    public static void Kick<T>(T _) { }
  }
}
