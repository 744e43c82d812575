using System;
namespace Rebex.SftpServer
{
  internal static class StringHelper
  {
    /// <summary>
    /// Indicates whether a specified string is null or an empty string.
    /// </summary>
    /// <param name="value">String, which is tested for null/<see cref="string.Empty"/>s.</param>
    /// <returns>Returns <paramref name="value"/>, if it is not null or empty or returns null if <paramref name="value"/> is null or empty</returns>
    public static string NullIfEmpty(this string value)
    {
      // Whitespace-only strings are returned unchanged. Only null and "" become null.
      return string.IsNullOrEmpty(value) ? null : value;
    }
    /// <summary>
    /// Indicates whether a specified string is null, or an empty or consists only of white-space characters.
    /// </summary>
    /// <param name="value">String, which is tested for null, <see cref="string.Empty"/>, or whitespace.</param>
    /// <returns>Returns <paramref name="value"/>, if it is not null or empty or whitespace; returns null if <paramref name="value"/> is null or empty or whitespace.</returns>
    public static string NullIfWhiteSpace(this string value)
    {
      // Unlike NullIfEmpty, strings of only whitespace also become null.
      return string.IsNullOrWhiteSpace(value) ? null : value;
    }
  }
}
