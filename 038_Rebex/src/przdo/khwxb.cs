using System;

namespace przdo
{
	/// <summary>
	/// Creates the argument exceptions that the callers throw.
	/// </summary>
	internal static class khwxb
	{
		public static ArgumentOutOfRangeException sirmd(string paramName, object actualValue, string message)
		{
			return new ArgumentOutOfRangeException(paramName, actualValue, message);
		}
	}
}
