using System;
using System.Diagnostics;
using System.Net;

namespace Rebex.SftpServer.Cli {
  /// <summary>
  /// Represents a range in IP endpoints.
  /// </summary>
  public class IpAddressRange {
    /// <summary>Lower bound of the range.</summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly IPAddress begin;
    /// <summary>Upper bound of the range.</summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly IPAddress end;



    /// <summary>
    /// Initializes a new instance of the IpAddressRange class by using
    /// the specified range bounds.
    /// </summary>
    /// <param name="begin">IP endpoint that is the beginning of the range(inclusive).</param>
    /// <param name="end">IP endpoint that is the end of the range(inclusive).</param>
    /// <param name="validate">If set to <c>true</c>, arguments will be validated.</param>
    /// <exception cref="System.ArgumentNullException">
    /// Thrown when <paramref name="begin" /> is <c>null</c>.
    /// </exception>
    /// <exception cref="System.ArgumentException">
    /// Thrown when <paramref name="begin" /> is bigger than <paramref name="end" />.
    /// </exception>
    private IpAddressRange(IPAddress begin, IPAddress end, bool validate) {
      // Validation is skipped only for bounds that the parsers have already checked, so a range
      // built through the public constructor always has begin not above end.
      if (validate) {
        if (begin == null)
          throw new ArgumentNullException(nameof(begin));
        if (end == null)
          throw new ArgumentNullException(nameof(end));

        // Compare ranks the two addresses; an IPv4 and an IPv6 bound cannot both pass this check
        // if the comparison throws on mixed families.
        if (IPAddressExtensions.Compare(begin, end) > 0)
          throw new ArgumentException("Must not be larger than '" + nameof(end) + "'.", nameof(begin));
      }

      this.begin = begin;
      this.end = end;
    }

    /// <summary>
    /// Initializes a new instance of the IpAddressRange class by using
    /// the specifed range bounds.
    /// </summary>
    /// <param name="begin">IP endpoint that is the beginning of the range(inclusive).</param>
    /// <param name="end">IP endpoint that is the end of the range(inclusive).</param>
    /// <exception cref="System.ArgumentNullException">
    /// Thrown when <paramref name="begin" /> is <c>null</c>.
    /// </exception>
    /// <exception cref="System.ArgumentException">
    /// Thrown when <paramref name="begin" /> is bigger than <paramref name="end" />.
    /// </exception>
    public IpAddressRange(IPAddress begin, IPAddress end) : this(begin, end, true) { }



    /// <summary>
    /// Gets the lower bound of the range.
    /// </summary>
    /// <value>The IP endpoint that is the beginning of the range.</value>
    public IPAddress Begin { get { return begin; } }

    /// <summary>
    /// Gets the upper bound of the range.
    /// </summary>
    /// <value>The IP endpoint that is the end of the range.</value>
    public IPAddress End { get { return end; } }



    /// <summary>
    /// Determines whether this range contains the specified value.
    /// </summary>
    /// <param name="address">Value to check.</param>
    /// <returns><c>true</c> if the specified value is in range, otherwise <c>false</c>.</returns>
    public bool Contains(IPAddress address) {
      // TryCompare yields null when the two addresses cannot be compared, for example different
      // address families, so an IPv6 address is never reported inside an IPv4 range.
      int? begin = IPAddressExtensions.TryCompare(Begin, address);
      // Both bounds are inclusive; a null from the second comparison makes the lifted "<=" false,
      // which also rejects the address.
      return begin != null && begin <= 0 && IPAddressExtensions.TryCompare(address, End) <= 0;
    }

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this range.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String" /> that represents this range.
    /// </returns>
    public override string ToString() {
      // A single-address range prints as the bare address, so parsing the output of ToString gives
      // back an equal range.
      return (Begin.Equals(End))
        ? Begin.ToString()
        : $"{Begin}-{End}";
    }



    /// <summary>
    /// Parses the specified string representation of an IP address range and returns
    /// the result.
    /// </summary>
    /// <param name="range">String representation of the range. Accepted formats are described in remarks section.</param>
    /// <returns>Returns result of the parsing.</returns>
    /// <remarks>
    /// Accepted formats:
    /// <list type="bullet">
    ///     <item><description>reglur IP address: <c>172.26.1.1</c></description></item>
    ///     <item><description>range: <c>172.26.1.1-172.26.1.255</c></description></item>
    ///     <item><description>CIDR: <c>172.26.1.1/16</c> </description></item>
    /// </list>
    /// </remarks>
    public static IpAddressRange Parse(string range) {
      // The error text from TryParse becomes the exception message, so callers see the exact
      // reason the format was rejected.
      if (!TryParse(range, out IpAddressRange result, out string error))
        throw new ArgumentException(error, nameof(range));

      return result;
    }

    /// <summary>
    /// Determines whether the specified string representation of an IP address range
    /// can be parsed into an instance of <see cref="IpAddressRange" />.
    /// </summary>
    /// <param name="range">String representation of the range to parse.</param>
    /// <param name="result">When this method returns, contains the result of the parsing.</param>
    /// <returns><c>true</c> if the <paramref name="range" /> was successfully parsed, otherwise <c>false</c>.</returns>
    public static bool TryParse(string range, out IpAddressRange result) {
      // The error message is dropped here; null and empty input still throw rather than return
      // false.
      return TryParse(range, out result, out string error);
    }
    
    /// <summary>
    /// Parses the specified string representation of an IP address range and returns
    /// the result.
    /// </summary>
    /// <param name="range">String representation of the range. Accepted formats are described in remarks section.</param>
    /// <param name="result">Contains the result of the parsing.</param>
    /// <param name="error">Contains information about the reason of the parsing failure.</param>
    /// <returns><c>true</c> if the <paramref name="range" /> was successfully parsed, otherwise <c>false</c>.</returns>
    /// <exception cref="System.ArgumentNullException">
    /// Thrown when <paramref name="range" /> is <c>null</c>.
    /// </exception>
    /// <exception cref="System.ArgumentException">
    /// Thrown when <paramref name="range" /> is empty.
    /// </exception>
    /// <remarks>
    /// Accepted formats:
    /// <list type="bullet">
    ///     <item><description>single IP address: <c>172.26.1.1</c></description></item>
    ///     <item><description>range: <c>172.26.1.1-172.26.1.255</c></description></item>
    ///     <item><description>CIDR: <c>172.26.1.1/16</c> </description></item>
    /// </list>
    /// </remarks>
    public static bool TryParse(string range, out IpAddressRange result, out string error) {
      if (range == null)
        throw new ArgumentNullException(nameof(range));

      // The trimmed value is kept so that the single-address check below accepts surrounding
      // spaces.
      range = range.Trim();
      if (range.Trim() == "")
        throw new ArgumentException("Cannot be empty", nameof(range));

      // A plain address is tried first; IPv6 text contains no dash or slash, so it never reaches
      // the range parsers by mistake.
      if (IPAddress.TryParse(range, out IPAddress address)) {
        result = new IpAddressRange(address, address);
        error = null;
        return true;
      }

      // Both the ASCII hyphen and the en dash separate bounds, so ranges pasted from formatted
      // text still parse. Only the first dash splits, so "a-b-c" sends "b-c" to the end parser,
      // which rejects it.
      int dash = range.IndexOfAny(new char[] { '-', '–' });
      if (dash >= 0)
        return TryParseBounds(range.Substring(0, dash), range.Substring(dash + 1, range.Length - dash - 1), out result, out error);

      // The dash form is checked before the prefix form, so a string holding both is parsed as a
      // bounds range.
      int slash = range.IndexOf('/');
      if (slash >= 0)
        return TryParseCidr(range.Substring(0, slash), range.Substring(slash + 1, range.Length - slash - 1), out result, out error);

      result = null;
      error = "No supported range format was recognized: " + range;
      return false;
    }



    /// <summary>
    /// Validates and parses the specified IP address.
    /// </summary>
    /// <param name="s">The string representation of an IP address.</param>
    /// <param name="address">Result of the parsing.</param>
    /// <param name="error">Error message, if something goes wrong.</param>
    /// <returns><c>true</c>, if the specified IP address is valid, otherwise <c>false</c>.</returns>
    private static bool TryParseAddress(string s, out IPAddress address, out string error) {
      if (s == null)
        throw new ArgumentNullException(nameof(s));

      s = s.Trim();
      if (!IPAddress.TryParse(s, out address)) {
        error = "Not a valid IP address: " + s + ".";
        return false;
      }

      error = null;
      return true;
    }

    /// <summary>
    /// Validates the specified IP address range bounds.
    /// </summary>
    /// <param name="begin">Lower bound of the range.</param>
    /// <param name="end">Upper bound of the range.</param>
    /// <param name="error">Error message, if something goes wrong.</param>
    /// <returns><c>true</c>, if everything is fine, otherwise <c>false</c>.</returns>
    private static bool ValidateBounds(IPAddress begin, IPAddress end, out string error) {
      // A null comparison means the bounds are of different families, which is reported separately
      // from a reversed range.
      int? compare = IPAddressExtensions.TryCompare(begin, end);
      if (compare == null) {
        error = "Not comparable.";
        return false;
      }
      else if (compare > 0) {
        error = "Range cannot be backwards.";
        return false;
      }

      error = null;
      return true;
    }



    /// <summary>
    /// Gets the lower and upper bound of a subnet defined by a common IP address (<paramref name="address"/>)
    /// and a bitmask length (<paramref name="length"/>).
    /// </summary>
    /// <param name="address">Common IP address.</param>
    /// <param name="length">Bitmask length (number of bits).</param>
    private static void GetSubnetBounds(byte[] address, int length, out byte[] begin, out byte[] end) {
      if (length < 0 || length > address.Length * 8)
        throw new ArgumentException("Must not be greater than length of 'address'.", nameof(length));

      begin = new byte[address.Length];
      end = new byte[address.Length];
      Array.Copy(address, begin, address.Length);
      Array.Copy(address, end, address.Length);

      // This is the number of prefix bits that fall inside a partly covered byte. For /20 it is 4,
      // and byte 2 is the one that is split.
      int trailindBitLength = length % 8;
      if (trailindBitLength > 0) {
        // Shifting 0xff00 right and casting keeps the top bits of the byte. For 4 bits this gives
        // 0xf0, which keeps the network part and clears the host part.
        begin[length / 8] &= (byte)(0xff00 >> trailindBitLength);   // clear trailing bits
        end[length / 8] |= (byte)(0xff >> trailindBitLength);       // set trailing bits
      }

      // The loop starts after the split byte, or at the first host byte when the prefix ends on a
      // byte boundary. For /16 the loop covers bytes 2 and 3, so the range is x.y.0.0 to
      // x.y.255.255. For /0 it covers every byte, and for /32 it covers none.
      for (int b = length / 8 + (trailindBitLength > 0 ? 1 : 0); b < address.Length; b++) {
        begin[b] = 0x00;    // clear trailing bytes
        end[b] = 0xff;      // set trailing bytes
      }
    }



    /// <summary>
    /// Parses CIDR-notated range (e.g., 192.168.0.0/16).
    /// </summary>
    /// <param name="address">The address.</param>
    /// <param name="length">The prefix length.</param>
    /// <param name="result">When this method returns, contains the result of the parsing.</param>
    /// <param name="error">When this method returns, contains error message, if any.</param>
    /// <returns><c>true</c> if the range was successfully parsed, otherwise <c>false</c>.</returns>
    private static bool TryParseCidr(string address, string length, out IpAddressRange result, out string error) {
      result = null;

      if (!TryParseAddress(address, out IPAddress addressIp, out error))
        return false;
      if (!int.TryParse(length.Trim(), out int lengthInt)) {
        error = "Not a valid integer: " + length + ".";
        return false;
      }

      var addressBytes = addressIp.GetAddressBytes();
      // The upper limit depends on the address family: 32 bits for IPv4 and 128 bits for IPv6.
      if (lengthInt > addressBytes.Length * 8) {
        error = $"Prefix length '{lengthInt}' not valid for {addressIp}.";
        return false;
      }
      if (lengthInt < 0) {
        error = $"Prefix length '{lengthInt}' not valid.";
        return false;
      }

      GetSubnetBounds(addressBytes, lengthInt, out byte[] begin, out byte[] end);
      // GetSubnetBounds always gives begin not above end within one family, so validation is
      // skipped.
      result = new IpAddressRange(new IPAddress(begin), new IPAddress(end), false);
      return true;
    }

    /// <summary>
    /// Parses the specified string representation of an IP address range and returns
    /// the result.
    /// </summary>
    /// <param name="begin">Lower bound of the IP address range.</param>
    /// <param name="end">Upper bound of the IP address range.</param>
    /// <param name="result">When this method returns, contains the result of the parsing.</param>
    /// <param name="error">When this method returns, contains error message, if any.</param>
    /// <remarks>Parses range that is defined by its bounds.</remarks>
    /// <returns><c>true</c> if the range was successfully parsed, otherwise <c>false</c>.</returns>
    private static bool TryParseBounds(string begin, string end, out IpAddressRange result, out string error) {
      IPAddress endIp = default;

      result = null;

      // Both outputs must be assigned before returning, hence the initial value; the first failing
      // bound's error is the one reported.
      if (!TryParseAddress(begin, out IPAddress beginIp, out error) || !TryParseAddress(end, out endIp, out error))
        return false;

      if (!ValidateBounds(beginIp, endIp, out error))
        return false;

      result = new IpAddressRange(beginIp, endIp, false);
      return true;
    }
  }
}
