using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;

namespace Server;

/// <summary>
/// Represents an IP address range from the lower address to the upper one.
/// </summary>
public partial class IPRange
{
	#region Self Binding

	[DebuggerBrowsable(DebuggerBrowsableState.Never)] // Hidden, because it duplicates the BeginAddress property.
	private readonly IPAddress begin;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)] // Hidden, because it duplicates the EndAddress property.
	private readonly IPAddress end;

	#endregion

	#region Constructors
	/// <summary>
	/// Initializes a new instance of IpRange.
	/// </summary>
	/// <param name="begin">Initial address. Must not be null and must be lower than or equal to <paramref name="end"/> address.</param>
	/// <param name="end">Final address. Must not be null and also must be upper than or equal to <paramref name="begin"/> address.</param>
	/// <param name="validate">True to validate addresses; otherwise, false.</param>
	private IPRange(IPAddress begin, IPAddress end, bool validate)
	{
		// Callers that have already checked the bounds pass false to avoid repeating the
		// comparison.
		if (validate)
		{
			// Null check.
			if (begin == null)
				throw new ArgumentNullException(nameof(begin));

			if (end == null)
				throw new ArgumentNullException(nameof(end));

			// Range check.
			if (begin.Compare(end) > 0)
				throw new ArgumentException("The initial address must be lower than or equal to the final address.", nameof(begin));
		}

		this.begin = begin;
		this.end = end;
	}

	/// <summary>
	/// Initializes a new instance of IpRange.
	/// </summary>
	/// <param name="begin">Initial address. Cannot be null and have to be lower than or equal to <code>end</code> address.</param>
	/// <param name="end">Final address. Cannot be null and also has to be upper than or equal to <code>begin</code> address.</param>
	public IPRange(IPAddress begin, IPAddress end)
		: this(begin, end, true)
	{
	}
	#endregion

	public IPAddress BeginAddress => begin;

	public IPAddress EndAddress => end;

	#region Operations
	/// <summary>
	/// Determines whether the specified address is contained by the <see cref="IPRange"/> instance.
	/// </summary>
	/// <param name="address">Address to evaluate.</param>
	/// <returns>True when the address is contained by the range, including both bounding addresses; otherwise, false.</returns>
	public bool Contains(IPAddress address)
	{
		// A null comparison, as when families differ, fails both tests, so an address of another
		// family is never contained.
		return (BeginAddress.CompareOrNull(address) <= 0) && (address.CompareOrNull(EndAddress) <= 0);
	}

	/// <summary>
	/// Returns the string representation of the IpRange in the range syntax (if possible).
	/// </summary>
	/// <returns></returns>
	public override string ToString()
	{
		// When both bounds are equal only the single address is printed, so a one-address range
		// round-trips through FromString as a plain address.
		return BeginAddress.Equals(EndAddress) ? BeginAddress.ToString() : $"{BeginAddress}{str}{EndAddress}";
	}
	#endregion

	#region Parsing
	/// <summary>
	/// Parses the specified string to extract address range parts or a single address, and converts to <see cref="IPRange"/> instance.
	/// </summary>
	/// <param name="input">String to parse and convert to <see cref="IPRange"/> instance.</param>
	/// <returns><see cref="IPRange"/> instance for specified string. Cannot be null.</returns>
	/// <exception cref="ArgumentException"/>
	public static IPRange FromString(string input)
	{
		if (!TryFromString(input, out var range, out var message))
			throw new ArgumentException(message, nameof(input));

		return range;
	}

	/// <summary>
	/// Parses the specified string to extract address range parts or a single address, and converts to <see cref="IPRange"/> instance.
	/// </summary>
	/// <param name="input">String to parse and convert to <see cref="IPRange"/> instance.</param>
	/// <param name="range">If successful, an <see cref="IPRange"/> instance for specified string; otherwise, null.</param>
	/// <returns>True when the string was successfully parsed and converted to a valid <see cref="IPRange"/> instance; otherwise, false.</returns>
	public static bool TryFromString(string input, out IPRange? range)
	{
		return TryFromString(input, out range, out _);
	}

	/// <summary>
	/// Parses the specified string to extract address range parts or a single address, and converts to <see cref="IPRange"/> instance.
	/// </summary>
	/// <param name="input">String to parse and convert to <see cref="IPRange"/> instance.</param>
	/// <param name="range">If successful, an <see cref="IPRange"/> instance for specified string; otherwise, null.</param>
	/// <param name="message">If not successful, a human-readable message describing why the conversion failed; otherwise, null.</param>
	/// <returns>True when the string was successfully parsed and converted to a valid <see cref="IPRange"/> instance; otherwise, false.</returns>
	public static bool TryFromString(string input, [NotNullWhen(true)] out IPRange? range, [NotNullWhen(false)] out string? message)
	{
		if (input == null)
			throw new ArgumentNullException(nameof(input));

		input = input.Trim();

		// Empty or blank input throws instead of returning false, unlike every other bad format.
		if (input == "")
			throw new ArgumentException("Input value can not be empty.", nameof(input));

		// A lone address is tried first, because IPv6 text can hold characters that would
		// otherwise be taken for separators.
		if (IPAddress.TryParse(input, out var ip))
		{
			range = new IPRange(ip, ip);
			message = null;
			return true;
		}

		// A dash or en dash is looked for before a slash, so input holding both is parsed as a
		// from-to pair.
		var index = input.IndexOfAny(new[] { '-', '–' });

		if (index >= 0)
		{
			// ip-ip
			var lowerAddress = input.Substring(0, index);
			return TryParseRange(lowerAddress, input[(index + 1)..], out range, out message);
		}

		index = input.IndexOf('/');

		if (index >= 0)
		{
			// ip/bitcount
			var address = input.Substring(0, index);
			return TryParseCidr(address, input[(index + 1)..], out range, out message);
		}

		range = null;
		message = $"Not a supported IP range format.";
		return false;
	}

	private static bool TryParseAddress(string input, [NotNullWhen(true)] out IPAddress? ip, [NotNullWhen(false)] out string? message)
	{
		if (input == null)
			throw new ArgumentNullException(nameof(input));

		input = input.Trim();

		if (!IPAddress.TryParse(input, out ip))
		{
			message = "Not a valid IP address: " + input + ender;
			return false;
		}

		message = null;
		return true;
	}

	private static bool IsAddressRangeValid(IPAddress lower, IPAddress upper, [NotNullWhen(false)] out string? message)
	{
		var comparison = lower.CompareOrNull(upper);

		if (!comparison.HasValue)
		{
			message = "The initial address must be comparable to the final address. They differ in their address families.";
			return false;
		}

		if (comparison.Value > 0)
		{
			message = "The initial address must be lower than or equal to the final address.";
			return false;
		}

		message = null;
		return true;
	}

	private static void ConvertBitCountToMask(byte[] bytes, int bitCount, out byte[] minBytes, out byte[] maxBytes)
	{
		// The limit follows the address length, so it is 32 bits for IPv4 and 128 for IPv6.
		if (bitCount < 0 || bitCount > bytes.Length * 8)
			throw new ArgumentException("Bit count is out of supported range 0 to 128", nameof(bitCount));

		minBytes = new byte[bytes.Length];
		maxBytes = new byte[bytes.Length];

		Array.Copy(bytes, minBytes, bytes.Length);
		Array.Copy(bytes, maxBytes, bytes.Length);

		var additionalBits = bitCount % 8;

		if (additionalBits > 0)
		{
			minBytes[bitCount / 8] &= (byte)(0xFF00 >> additionalBits);
			maxBytes[bitCount / 8] |= (byte)(0xFF >> additionalBits);
		}

		// Starts after the partial byte when one was masked, so every byte below the prefix is
		// zeroed in the lower bound and filled in the upper one.
		for (var i = bitCount / 8 + (additionalBits > 0 ? 1 : 0); i < bytes.Length; i++)
		{
			minBytes[i] = 0x00;
			maxBytes[i] = 0xFF;
		}
	}

	/// <summary>
	/// Parses an address and a bit count and converts them to an <see cref="IPRange"/> instance.
	/// </summary>
	private static bool TryParseCidr(
		string address,
		string bitCount,
		[NotNullWhen(true)] out IPRange? range,
		[NotNullWhen(false)] out string? message)
	{
		range = null;

		if (!TryParseAddress(address, out var ip, out message))
			return false;

		if (!int.TryParse(bitCount.Trim(), out var bitCount0))
		{
			message = "Not a valid bit count: " + bitCount + ender;
			return false;
		}

		var bytes = ip.GetAddressBytes();

		if (bitCount0 > bytes.Length * 8)
		{
			message = $"Bit count is out of supported range 0 to {bitCount0} for address {ip}{ender}";
			return false;
		}

		if (bitCount0 < 0)
		{
			message = $"Bit count is out of supported range {bitCount0} < 0";
			return false;
		}

		ConvertBitCountToMask(bytes, bitCount0, out var minBytes, out var maxBytes);

		// Validation is skipped because masking the same address can only give a lower bound that
		// is less than or equal to the upper one, of the same family.
		range = new IPRange(new IPAddress(minBytes), new IPAddress(maxBytes), false);
		return true;
	}

	/// <summary>
	/// Parses a lower and an upper address and converts them to an <see cref="IPRange"/> instance.
	/// </summary>
	private static bool TryParseRange(string lowerAddress, string upperAddress, [NotNullWhen(true)] out IPRange? range, [NotNullWhen(false)] out string? message)
	{
		range = null;

		// The second parse runs only when the first succeeds, so message holds the first failure
		// found.
		if (!TryParseAddress(lowerAddress, out var loweredIp, out message) ||
			!TryParseAddress(upperAddress, out var upperedIp, out message))
		{
			return false;
		}

		// Addresses of different families cannot be compared and are rejected here before the
		// private constructor, which does no checks.
		if (!IsAddressRangeValid(loweredIp, upperedIp, out message))
			return false;

		range = new IPRange(loweredIp, upperedIp, false);
		return true;
	}
	#endregion
}
