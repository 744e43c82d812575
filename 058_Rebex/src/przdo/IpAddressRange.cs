/*
 * Holds an inclusive range of IP addresses and parses it from text. The text can be a single
 * address, begin-end (ASCII hyphen or en dash), or address/prefix CIDR, tried in that order.
 * Malformed text makes TryParse return false with an error message, while null or blank text
 * throws. The public constructor checks for null and for order. Parser results use the private
 * constructor with checks off, because they were already validated or were derived from CIDR with
 * begin never above end.
 */
namespace przdo;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;

/// <summary>
/// IP address simple range.
/// </summary>
public class IpAddressRange
{
	public IpAddressRange(IPAddress begin, IPAddress end)
		: this(begin, end, true)
	{
	}

	private IpAddressRange(IPAddress begin, IPAddress end, bool checkBounds)
	{
		if (checkBounds)
		{
			if (begin == null) throw new ArgumentNullException(nameof(begin));
			if (end == null) throw new ArgumentNullException(nameof(end));
			// A positive result means begin sorts after end, which is rejected.
			if (vdkrr.kumar(begin, end) > 0)
				throw new ArgumentException("Invalid IP address range.", nameof(begin));
		}

		this.Begin = begin;
		this.End = end;
	}

	public IPAddress Begin { get; }

	public IPAddress End { get; }

	public bool Contains(IPAddress address)
	{
		// Both ends are inclusive. If either comparison yields null, as ValidateRange treats an
		// IPv4/IPv6 mix, the lifted <= is false and the address counts as outside.
		return vdkrr.gsbcm(Begin, address) <= 0 && vdkrr.gsbcm(address, End) <= 0;
	}

	public override string ToString()
	{
		return (Begin.Equals(End))
			? Begin.ToString()
			: $"{Begin}-{End}";
	}

	public static IpAddressRange Parse(string text)
	{
		if (!TryParse(text, out IpAddressRange result, out string error))
			throw new ArgumentException(error, nameof(text));

		return result;
	}

	public static bool TryParse(string text, [NotNullWhen(true)] out IpAddressRange? result)
	{
		return TryParse(text, out result, out _);
	}

	public static bool TryParse(string text, [NotNullWhen(true)] out IpAddressRange? result, [NotNullWhen(false)] out string? error)
	{
		if (text == null) throw new ArgumentNullException(nameof(text));
		// Blank input throws instead of returning false, unlike malformed input.
		text = text.Trim();
		if (text.Trim() == "") throw new ArgumentException("Expected valid IP or IP range.", nameof(text));

		// single IP address
		if (IPAddress.TryParse(text, out IPAddress ip))
		{
			result = new IpAddressRange(ip, ip);
			error = null;
			return true;
		}

		// begin-end address
		int dashIndex = text.IndexOfAny(new[] { '-', '–' });
		if (dashIndex >= 0)
			return TryParseBeginEnd(left: text[..dashIndex], right: text[(dashIndex + 1)..], out result, out error);

		// address/mask
		int slashIndex = text.IndexOf('/');
		if (slashIndex >= 0)
			return TryParseCidr(address: text[..slashIndex], mask: text[(slashIndex + 1)..], out result, out error);

		// Anything else, such as a host name, fails here.
		result = null;
		error = "Invalid IP/IP range format.";
		return false;
	}

	private static bool TryParseAddress(string text, [NotNullWhen(true)] out IPAddress? ip, [NotNullWhen(false)] out string? error)
	{
		if (text == null) throw new ArgumentNullException(nameof(text));
		text = text.Trim();
		if (!IPAddress.TryParse(text, out ip))
		{
			error = "Invalid IP address: " + text + ".";
			return false;
		}

		error = null;
		return true;
	}

	private static bool ValidateRange(IPAddress begin, IPAddress end, [NotNullWhen(false)] out string? error)
	{
		int? compare = vdkrr.gsbcm(begin, end);

		switch (compare)
		{
			case null:
				error = "Cannot compare IPv4 to IPv6.";
				return false;

			case > 0:
				error = "Invalid IP address range.";
				return false;
		}

		error = null;
		return true;
	}

	private static void GetCidrRange(byte[] address, int bitmaskBitCount, out byte[] addressMask, out byte[] endMask)
	{
		int bitCount = bitmaskBitCount;

		if (bitCount < 0 || bitCount > (address.Length) * 8)
			throw new ArgumentException("CIDR bit mask out of range.", nameof(bitmaskBitCount));

		addressMask = new byte[address.Length];
		endMask = new byte[address.Length];
		System.Array.Copy(address, addressMask, address.Length);
		System.Array.Copy(address, endMask, address.Length);
		int buIdx = bitCount % 8;
		if (buIdx > 0)
		{
			addressMask[bitCount / 8] &= (byte)(0xFF00 >> buIdx);
			endMask[bitCount / 8] |= (byte)(0xFF >> buIdx);
		}

		// With a whole-byte prefix such as /24, no byte is split and filling starts at index 3.
		// For /32 nothing is filled, so begin equals end.
		int remainIdx = (bitCount / 8) + ((buIdx > 0) ? 1 : 0);   // next byte idx
		while (remainIdx < address.Length)
		{
			addressMask[remainIdx] = 0;
			endMask[remainIdx] = 0xFF;
			remainIdx++;
		}
	}

	private static bool TryParseCidr(string address, string mask, [NotNullWhen(true)] out IpAddressRange? result, [NotNullWhen(false)] out string? error)
	{
		result = null;
		if (!TryParseAddress(address, out IPAddress ip, out error))
			return false;
		int bitOffset;
		if (!int.TryParse(mask.Trim(), out bitOffset))
		{
			error = "Invalid IP address bit offset: " + mask + ".";
			return false;
		}

		byte[] ipBytes = ip.GetAddressBytes();
		// Both bound checks run before GetCidrRange, so bad prefixes produce error messages rather
		// than its exception. A prefix of /0 covers the whole address family.
		if (bitOffset > ipBytes.Length * 8)
		{
			error = $"Invalid IP address bit offset: {bitOffset} Out of range for given address type: {ip}.";
			return false;
		}

		if (bitOffset < 0)
		{
			error = $"Invalid IP address bit offset: {bitOffset}. Must be non-negative number.";
			return false;
		}

		GetCidrRange(ipBytes, bitOffset, out byte[] ipAddressMask, out byte[] ipEndMask);
		result = new IpAddressRange(new IPAddress(ipAddressMask), new IPAddress(ipEndMask), checkBounds: false);
		return true;
	}

	private static bool TryParseBeginEnd(string left, string right, [NotNullWhen(true)] out IpAddressRange? result, [NotNullWhen(false)] out string? error)
	{
		result = null;
		if (!TryParseAddress(left, out IPAddress begin, out error))
			return false;
		if (!TryParseAddress(right, out IPAddress end, out error))
			return false;
		if (!ValidateRange(begin, end, out error))
			return false;

		result = new IpAddressRange(begin, end, checkBounds: false);
		return true;
	}
}
