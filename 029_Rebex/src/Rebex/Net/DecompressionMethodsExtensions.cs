/*
 * Maps a set of DecompressionMethods flags to a comma-separated list of encoding names, using a
 * fixed lookup table.
 */
using System;
using System.Linq;
using System.Net;

namespace Rebex.Net
{
    static class DecompressionMethodsExtensions
    {
        static Tuple<DecompressionMethods, string>[] EncodingNames =
        {
            new Tuple<DecompressionMethods, string>(DecompressionMethods.GZip, "gzip"),
            new Tuple<DecompressionMethods, string>(DecompressionMethods.Deflate, "deflate"),
        };

        public static string ToEncodingList(this DecompressionMethods dm)
        {
            // Order follows the table, not the flags: GZip|Deflate gives "gzip, deflate"; None
            // gives an empty string.
            return string.Join(", ", EncodingNames.Where(p => dm.HasFlag(p.Item1)).Select(p => p.Item2).ToArray());
        }
    }
}
