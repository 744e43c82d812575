// Written from its callers (LocalItem's checksum methods validate the algorithm argument).
using System;

namespace Rebex
{
	internal static class ArgumentCheck
	{
		/// <summary>
		/// Throws when the value is not one of the named checksum algorithms.
		/// </summary>
		public static void Validate(Rebex.IO.ChecksumAlgorithm value, string paramName)
		{
			if (!Enum.IsDefined(typeof(Rebex.IO.ChecksumAlgorithm), value))
				throw new ArgumentOutOfRangeException(paramName, value, "Unsupported checksum algorithm.");
		}
	}
}
