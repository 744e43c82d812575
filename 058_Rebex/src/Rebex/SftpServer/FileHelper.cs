using System;
using System.Globalization;

namespace Rebex.SftpServer
{
  /// <summary>
  /// Provides helper methods for working with files.
  /// </summary>
  public static class FileHelper
  {
    /// <summary>
    /// Converts a hex string to a byte array.
    /// </summary>
    /// <param name="hex">The hex string to convert.</param>
    /// <param name="bytes">When this method returns, contains the byte array representation of the hex string, if the conversion succeeded, or null if the conversion failed.</param>
    /// <returns><c>true</c> if the conversion succeeded; otherwise, <c>false</c>.</returns>
    /// <exception cref="System.ArgumentNullException">The hex string is null.</exception>
    public static bool TryConvertFromHex(string hex, out byte[] bytes)
    {
      if (hex == null)
        throw new ArgumentNullException(nameof(hex));
      if (hex.Length == 0)
      {
        bytes = Array.Empty<byte>();
        return true;
      }

      // The "0x" prefix is optional and matched in any case. "0x" alone leaves an empty span,
      // which passes the even-length check and gives an empty array with true.
      var span = hex.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase) ? hex.AsSpan(2) : hex.AsSpan();

      //uneven hex
      if (span.Length % 2 != 0)
      {
        bytes = null;
        return false;
      }

      bytes = new byte[span.Length / 2];

      // Two characters make one byte. For example, "0A1B" gives {0x0A, 0x1B}.
      for (int i = 0; i < span.Length;)
      {
        // Parsing writes straight into the result array. On failure the partial array is dropped
        // and bytes is set to null.
        if (!byte.TryParse(span.Slice(i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bytes[i / 2]))
        {
          bytes = null;
          return false;
        }
        i += 2;
      }

      return true;
    }
  }
}
