/*
 * Models an inclusive port range whose start never exceeds its end, with a throwing and a
 * non-throwing factory and a check against valid port numbers.
 */
using System;

namespace Rebex.SftpServer;

public readonly struct PortRange
{
	/// <summary>
	/// Equal bounds are allowed, giving a one-port range such as 8080-8080.
	/// </summary>
	private PortRange(int start, int end)
	{
		int num = start;
		if (num > end)
			throw new ArgumentException("Start position must be less than or equal to the end position.");
		StartIndex = start;
		EndIndex = end;
	}

	public int StartIndex { get; }
	public int EndIndex { get; }

	public static PortRange Create(int start, int end)
	{
		return new PortRange(start, end);
	}

	public static bool TryCreate(int start, int end, out PortRange range)
	{
		int startPosition = start;
		if (startPosition > end)
		{
			// default gives 0-0, which Validate rejects.
			range = default;
			return false;
		}

		range = Create(start, end);
		return true;
	}

	public override string ToString()
	{
		return $"{StartIndex}-{EndIndex}";
	}
}

public static class PortRangeExtensions
{
	/// <summary>
	/// The start is checked first, so 0-70000 reports only the start error. 1024-70000 fails as too
	/// large, and 1-65535 passes.
	/// </summary>
	public static Result<ReadableRange> Validate(this PortRange range)
	{
		if (range.StartIndex <= 0)
		{
			return Result<ReadableRange>.Failure("Range out of range");
		}
		else
		{
			if (range.EndIndex >= 65536)
				return Result<ReadableRange>.Failure("Range too large");
		}

		return Result<ReadableRange>.Success(new ReadableRange(range.StartIndex, range.EndIndex));
	}
}
