/*
 * Extension helpers: one totals the encoded length of a list of entries, and the other tests TLS
 * option flags on a parameters object.
 */
using System;
using Rebex.Net;

namespace idwzl
{
    internal static class hraon
    {
        public static int mahww(this supgy<dqxzw> entries)
        {
            var length = 0;
            var enumerator = entries.wxdve();
            try
            {
                while (enumerator.MoveNext())
                {
                    var entry = enumerator.Current;
                    var data = entry.uqssq();
                    // Each entry adds fixed amounts of 3 and 2 to its two variable lengths; for
                    // example, gecka 10 and wgwqz() 4 give 19.
                    length += 3 + data.gecka + 2 + entry.wgwqz();
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            return length;
        }
        public static bool cvnmk(this TlsParameters parameters, TlsOptions options)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }
            // True only when every requested flag is set, so an options value of zero always
            // yields true.
            return (parameters.Options & options) == options;
        }
    }
}
