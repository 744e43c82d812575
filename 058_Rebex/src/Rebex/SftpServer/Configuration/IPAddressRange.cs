using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using Rebex.SftpServer.Util;

namespace Rebex.SftpServer.Configuration
{
	/// <summary>
	///     Specifies an IP address range used for e.g. IP whitelisting or in firewall actions.
	///     You can equivalently specify a single IP address, an IP network denoted in the CIDR notation, or
	///     an IP range as two endpoints.
	/// </summary>
	/// <example>
	///     Examples of a range of <c>203.0.113.0 - 203.0.113.4</c> can be represented in these ways:
	///     <code>
	/// var ipRange = new IPAddressRange(IPAddress.Parse("203.0.113.0"), IPAddress.Parse("203.0.113.4"));  // equivalent
	/// var ipRange = IPAddressRange.Parse("203.0.113.0-203.0.113.4");
	/// var ipRange = IPAddressRange.Parse("203.0.113.0–203.0.113.4");  // notice that this is an endash-based separator
	/// </code>
	/// </example>
	public class IPAddressRange
	{
		/// <summary>
		///     The starting address of the IP range (inclusive).
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly IPAddress _start;

		/// <summary>
		///     The ending address of the IP range (inclusive).
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly IPAddress _end;

		/// <summary>
		///     The initializer with validation.
		/// </summary>
		/// <param name="start">The starting IP address (inclusive).</param>
		/// <param name="end">The ending IP address (inclusive).</param>
		/// <param name="validate">
		///     Whether to validate the arguments upon the call. Callers that have already validated the addresses pass
		///     <c>false</c>.
		/// </param>
		private IPAddressRange(IPAddress start, IPAddress end, bool validate)
		{
			// This loop runs at most once; the break ends it after the checks pass.
			while (validate)
			{
				if (start is null) throw new ArgumentNullException(nameof(start));
				if (end is null) throw new ArgumentNullException(nameof(end));
				if (start.CompareToWideString(end) > 0)
				{
					throw new ArgumentException("The starting IP address can't be greater than the ending IP address",
						nameof(start));
				}

				break;
			}

			_start = start;
			_end = end;
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="IPAddressRange" /> class.
		/// </summary>
		/// <param name="start">The starting IP address (inclusive).</param>
		/// <param name="end">The ending IP address (inclusive).</param>
		public IPAddressRange(IPAddress start, IPAddress end) : this(start, end, true)
		{
		}

		/// <summary>
		///     The starting IP address of this range (inclusive).
		/// </summary>
		public IPAddress Start => _start;

		/// <summary>
		///     The ending IP address of this range (inclusive).
		/// </summary>
		public IPAddress End => _end;

		/// <summary>
		///     Checks whether the specified IP address falls within this IP address range.
		/// </summary>
		/// <param name="address">The IP address to check.</param>
		/// <returns><c>true</c> if the IP address is within the range; otherwise, <c>false</c>.</returns>
		public bool Contains(IPAddress address)
		{
			// Both ends are inclusive, so an address equal to Start or End counts as contained.
			return Start.CompareTo(address) <= 0 &&
			       address.CompareTo(End) <= 0;
		}

		/// <summary>
		///     Returns a string representation of the IP address range.
		/// </summary>
		/// <returns>
		///     A string in the format "Start_IP - End_IP". If the range is a single address, returns the IP address.
		/// </returns>
		public override string ToString()
		{
			if (Start.Equals(End))
			{
				string address = Start.ToString();

				return address;
			}
			else
			{
				// The en dash separator written here is one Parse accepts, so the output of
				// ToString can be parsed back into the same range.
				string range = $"{Start}–{End}";

				return range;
			}
		}

		/// <summary>
		///     Parses the specified string into an <see cref="IPAddressRange" />.
		/// </summary>
		/// <param name="source">
		///     The string containing the IP address or IP range.
		///     <para />
		///     Hyphen-based or en dash-based ranges are supported, on top of single addresses.
		///     <para />
		///     CIDR-style <c>0.0.0.0/24</c> ranges are also supported.
		/// </param>
		/// <returns>
		///     An <see cref="IPAddressRange" /> representing the parsed IP address or IP range.
		/// </returns>
		/// <exception cref="ArgumentNullException">Thrown if the source is null.</exception>
		/// <exception cref="ArgumentException">
		///     Thrown if the source is empty or whitespace, or if the IP address or IP range is
		///     invalid.
		/// </exception>
		public static IPAddressRange Parse(string source)
		{
			bool success = TryParse(source, out IPAddressRange? result, out string? errorMessage);
			if (!success) throw new ArgumentException(errorMessage, nameof(source));

			return result;
		}

		/// <summary>
		///     Tries to parse the specified string into an <see cref="IPAddressRange" />.
		/// </summary>
		/// <param name="source">The IP address string to parse.</param>
		/// <param name="result">When this method returns, contains the parsed <see cref="IPAddressRange" /> if successful; otherwise, <c>null</c>.</param>
		/// <returns><c>true</c> if parsing succeeded; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">Thrown if the source is null.</exception>
		/// <exception cref="ArgumentException">Thrown if the source is empty or whitespace.</exception>
		public static bool TryParse(string source, out IPAddressRange? result)
		{
			return TryParse(source, out result, out _);
		}

		/// <summary>
		///     Tries to parse the specified string into an <see cref="IPAddressRange" />.
		/// </summary>
		/// <param name="source">
		///     The IP address string to parse.
		///     <para />
		///     Hyphen-based or en dash-based ranges are supported, on top of single addresses.
		///     <para />
		///     CIDR-style <c>0.0.0.0/24</c> ranges are also supported.
		/// </param>
		/// <param name="result">When this method returns, contains the parsed <see cref="IPAddressRange" /> if successful; otherwise, <c>null</c>.</param>
		/// <param name="errorMessage">When this method returns, contains the error message if parsing fails; otherwise, <c>null</c>.</param>
		/// <returns><c>true</c> if parsing succeeded; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">Thrown if the source is null.</exception>
		/// <exception cref="ArgumentException">Thrown if the source is empty or whitespace.</exception>
		public static bool TryParse(string source, [NotNullWhen(true)] out IPAddressRange? result,
			[NotNullWhen(false)] out string? errorMessage)
		{
			if (source is null) throw new ArgumentNullException(nameof(source));

			while (true)
			{
				source = source.Trim();

				// Null, empty or whitespace-only input throws even from TryParse. Only malformed
				// content makes it return false.
				if (source.Trim() == "")
					throw new ArgumentException($"'{nameof(source)}' cannot be empty or whitespace only.",
						nameof(source));

				// Try to parse as single IP address first

				if (IPAddress.TryParse(source, out IPAddress parsedAddress))
				{
					result = new IPAddressRange(parsedAddress, parsedAddress);
					errorMessage = null;

					return true;
				}

				// Range separators are checked before CIDR and split at the first hyphen or en
				// dash. A string holding both a dash and a slash is therefore treated as a range,
				// and the slash part then fails address parsing.
				int rangeSeparatorIndex = source.IndexOfAny(new[] {'-', '–'});
				if (rangeSeparatorIndex >= 0)
				{
					return TryParseRange(
						source.Substring(0, rangeSeparatorIndex),
						source.Substring(rangeSeparatorIndex + 1),
						out result,
						out errorMessage);
				}

				// Try CIDR notation
				int cidrSeparatorIndex = source.IndexOf('/');
				if (cidrSeparatorIndex >= 0)
				{
					return TryParseCidr(
						source.Substring(0, cidrSeparatorIndex),
						source.Substring(cidrSeparatorIndex + 1),
						out result,
						out errorMessage);
				}

				// Reached only when the text is neither an address nor contains a range or CIDR
				// separator.
				result = default !;
				break;
			}

			errorMessage = $"Unable to parse '{source}' as an IP address.";

			return false;
		}

		#region Support

		private static bool TryParseIpAddress(string source, [NotNullWhen(true)] out IPAddress? address,
			[NotNullWhen(false)] out string? errorMessage)
		{
			if (source is null) throw new ArgumentNullException(nameof(source));

			while (true)
			{
				source = source.Trim();

				if (IPAddress.TryParse(source, out address)) break;
				errorMessage = $"Unable to parse '{source}' as an IP address.";

				return false;
			}

			errorMessage = null;

			return true;
		}

		private static bool TryParseRange(string start, string end, [NotNullWhen(true)] out IPAddressRange? result,
			[NotNullWhen(false)] out string? errorMessage)
		{
			result = default;

			if (!TryParseIpAddress(start, out IPAddress? startAddress, out errorMessage)) return false;

			if (!TryParseIpAddress(end, out IPAddress? endAddress, out errorMessage)) return false;

			if (!ValidateRange(startAddress, endAddress, out errorMessage)) return false;

			// Validation is skipped here because ValidateRange has already checked the order of
			// the two addresses.
			result = new IPAddressRange(startAddress, endAddress, false);
			errorMessage = null;

			return true;
		}

		private static bool ValidateRange(IPAddress startAddress, IPAddress endAddress,
			[NotNullWhen(false)] out string? errorMessage)
		{
			int? comparison = startAddress.CompareTo(endAddress);

			// A comparison without a value is reported as a parse failure instead of being treated
			// as ordered.
			if (!comparison.HasValue)
			{
				errorMessage = $"Comparison of '{startAddress}' to '{endAddress}' is not supported.";

				return false;
			}

			if (comparison.Value > 0)
			{
				errorMessage = $"Address '{startAddress}' must not be greater than address '{endAddress}'.";

				return false;
			}

			errorMessage = null;

			return true;
		}

		private static void ApplyMaskIfRequired(byte[] bytes, int maskIndex, out byte[] applyLower,
			out byte[] applyUpper)
		{
			// Any prefix from 0 up to the address bit length is accepted. A /0 spans the whole
			// address space, and a full-length prefix yields a single address.
			if (maskIndex < 0 || maskIndex > bytes.Length * 8)
			{
				throw new ArgumentException("Value must be non-negative.", nameof(maskIndex));
			}

			applyLower = new byte[bytes.Length];
			applyUpper = new byte[bytes.Length];

			Array.Copy(bytes, applyLower, bytes.Length);
			Array.Copy(bytes, applyUpper, bytes.Length);

			int insidePartial = maskIndex % 8;

			if (insidePartial > 0)
			{
				applyLower[maskIndex / 8] &= (byte) (0xff00 >> insidePartial);
				applyUpper[maskIndex / 8] |= (byte) (0xff >> insidePartial);
			}

			// Whole-byte clearing starts after the boundary byte when that byte was partly masked
			// above. Otherwise it starts at the boundary byte itself. A /24 on IPv4 starts at
			// index 3.
			int bitIndex = (maskIndex / 8) + (insidePartial > 0 ? 1 : 0);
			while (bitIndex < bytes.Length)
			{
				applyLower[bitIndex] = 0;
				applyUpper[bitIndex] = 0xff;

				bitIndex++;
			}
		}

		private static bool TryParseCidr(string source, string cidr,
			[NotNullWhen(true)] out IPAddressRange? result,
			[NotNullWhen(false)] out string? errorMessage)
		{
			// The result stays null on every failure return below.
			result = default!;

			if (!TryParseIpAddress(source, out IPAddress? address, out errorMessage)) return false;

			if (!int.TryParse(cidr.Trim(), out int maskIndex))
			{
				errorMessage = $"Unable to parse '{cidr}' as CIDR.";

				return false;
			}

			byte[] bytes = address.GetAddressBytes();

			// Both bounds are checked here so that ApplyMaskIfRequired never throws when called
			// from a TryParse path.
			bool exceeds = maskIndex > (bytes.Length * 8);
			if (exceeds)
			{
				errorMessage = $@"The network mask parameter of {maskIndex} exceeds address {address} size.";

				return false;
			}

			bool negative = maskIndex < 0;

			if (negative)
			{
				errorMessage = $"{maskIndex} is a negative number.";

				return false;
			}

			ApplyMaskIfRequired(bytes, maskIndex, out byte[] applyLower, out byte[] applyUpper);

			// The byte arrays keep the original length, so the bounds stay in the same address
			// family as the parsed network address.
			IPAddress start = new IPAddress(applyLower);
			IPAddress end = new IPAddress(applyUpper);

			result = new IPAddressRange(start, end, false);

			return true;
		}

		#endregion
	}
}
