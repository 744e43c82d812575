using System;

namespace Rebex.SftpServer
{
  internal static class NullableExtensions
  {
    /// <summary>
    /// If <paramref name="nullable"/> does not have value, it returns null.
    /// Otherwise, it uses <paramref name="convert"/> to map the value of <paramref name="nullable"/>
    /// into a new <see cref="Nullable{T}"/> type.
    /// </summary>
    /// <typeparam name="T">Specifies the underlying type of the nullable input.</typeparam>
    /// <typeparam name="TRes">Specifies the underlying type of the nullable result.</typeparam>
    /// <param name="nullable">Input nullable.</param>
    /// <param name="convert">Convert function running if input <paramref name="nullable"/> is not null.</param>
    /// <returns>New nullable with a different type.</returns>
    public static TRes? Map<T, TRes>(this T? nullable, Func<T, TRes> convert) where T : struct where TRes : struct
    {
      // convert runs only when a value is present. A null input gives a null result without
      // calling it.
      return nullable.HasValue ? new TRes?(convert(nullable.Value)) : null;
    }
  }
}
