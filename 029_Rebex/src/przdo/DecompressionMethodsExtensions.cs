/*
 * Builds an Accept-Encoding value from DecompressionMethods flags by keeping the table entries
 * whose flag is set and joining their names.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace przdo
{
    internal static class DecompressionMethodsExtensions
    {
        /// <summary>
        /// Each entry pairs a flag with its name, and the table order is the order of the names in
        /// the output.
        /// </summary>
        private static Tuple<DecompressionMethods, string>[] methods = new Tuple<DecompressionMethods, string>[]
        {
            new Tuple<DecompressionMethods, string>(DecompressionMethods.GZip, gp.he(27593)),
            new Tuple<DecompressionMethods, string>(DecompressionMethods.Deflate, gp.he(27590))
        };
        /// <summary>
        /// Converts the specified automatic decompression method to an Accept-Encoding string.
        /// </summary>
        /// <param name="dm">Automatic decompression method.</param>
        /// <returns>Accept-Encoding string.</returns>
        public static string ToAcceptEncoding(this DecompressionMethods dm)
        {
            // With DecompressionMethods.None no entry matches, and string.Join over the empty
            // array returns an empty string.
            return string.Join(gp.he(27598), (from m in DecompressionMethodsExtensions.methods
                                     where dm.HasFlag(m.Item1)
                                     select m.Item2).ToArray<string>());
        }
    }
}
