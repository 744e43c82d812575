/*
 * Turns a DecompressionMethods flag set into a comma-separated list of encoding names, in table
 * order; for example, GZip | Deflate gives "gzip, deflate", and None gives an empty string.
 */
using System;
using System.Linq;
using System.Net;

namespace Rebex.Net
{
	static class CompressionTool
	{
		static Tuple<DecompressionMethods, string>[] supported = 
		{ 
			new Tuple<DecompressionMethods, string>(DecompressionMethods.GZip, "gzip"),
			new Tuple<DecompressionMethods, string>(DecompressionMethods.Deflate, "deflate"),
		};
		
		/// <summary>
		/// A call written as algorithm.ToString() binds to the instance Enum.ToString instead, so
		/// this runs only when called as CompressionTool.ToString(algorithm).
		/// </summary>
		public static string ToString(this DecompressionMethods algorithm)
		{
			return string.Join(", ", supported.Where(value => IsSet(algorithm, value.Item1)).Select(value => value.Item2).ToArray());
		}
		
		public static bool IsSet(this DecompressionMethods algorithms, DecompressionMethods test)
		{
			return (algorithms & test) == test;
		}
	}
}
