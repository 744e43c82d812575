using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Serilog;

namespace alrenia
{
    /// <summary>
    /// Reads key=value lines into a dictionary.
    /// </summary>
    public static class szwgq
    {
        public static IDictionary<string, string> sdmra(string file)
        {
            file = ybsaw.zocyi(file);
            if (!File.Exists(file)) throw tgfbe.zysrv(new FileNotFoundException(global::g.ad(457)), global::g.ad(490), file, global::g.ad(336));

            // A duplicate key makes ToDictionary throw, so the whole file is rejected.
            return File.ReadAllLines(file)
                .Select(ParseLine)
                .Where(x => x.Item1 != null)
                .ToDictionary(x => x.Item1, x => x.Item2);
        }

        private static (string key, string value) ParseLine(string strline)
        {
            if (strline == null) throw new ArgumentNullException(nameof(strline));

            strline = strline.Trim();
            // Blank lines and lines starting with the comment marker are skipped.
            if (strline == string.Empty || strline.StartsWith(global::g.ad(353))) return (null, null);

            var i = strline.IndexOf(global::g.ad(355), StringComparison.InvariantCulture);
            // The key ends at the first separator, so the value may itself contain separators; a
            // line starting with the separator has an empty key and is logged as invalid.
            if (i > 0) return (strline.Substring(0, i), strline.Substring(i + 1));

            Log.Error(global::g.ad(381), strline);

            return (null, null);
        }
    }
}
