/*
 * Parses date text into a Result. It tries current-culture parsing first, then approximate formats
 * resolved against a reference time.
 */
using System;
using System.Globalization;

namespace Rebex.SftpServer;

public static class GeneralExtensions
{
	public static Result<DateTime> ParseDateTimeResult(string value, DateTime? relativeTo = null)
	{
		ArgumentNullException.ThrowIfNull(value);

		string text = value.Trim();

		// Whitespace-only input becomes an error result, while a null reference throws.
		if (text == string.Empty)
			return Result<DateTime>.Error("Value cannot be null or empty.");

		// try native formats
		if (DateTime.TryParse(text, DateTimeFormatInfo.CurrentInfo, DateTimeStyles.AssumeLocal, out DateTime sysOut))
			return Result<DateTime>.Value(sysOut);

		// try other formats
		var result = ApproximateDateTimeResult.Parse(text);

		if (result.HasError)
			return Result<DateTime>.Error(result.GetError());

		var approx = result.GetValue();
		// Approximate values resolve against relativeTo, or against the current local time when it
		// is omitted.
		return Result<DateTime>.Value(approx.ToDateTime(relativeTo ?? DateTime.Now));
	}
}
