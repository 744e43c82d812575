using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace qdhhk
{
    /// <summary>
    /// Represents a license entry: a product name followed by its features.
    /// </summary>
    public class LicenseInfo : Dictionary<string, string>
    {
        /// <summary>
        /// The product entry is the one whose key equals this constant; feature keys must differ
        /// from it, so it cannot be confused with a feature when parsed back.
        /// </summary>
        private const string ProductKey = "";

        private readonly string product;

        /// <summary>
        /// Creates a new license instance
        /// </summary>
        /// <param name="productName">Product name</param>
        /// <param name="features">Product features</param>
        public LicenseInfo(string productName, IEnumerable<KeyValuePair<string, string>> features)
            : base(StringComparer.OrdinalIgnoreCase)
        {
            // Null is rejected here; an empty product name is accepted.
            product = productName ?? throw new ArgumentNullException("yz");
            foreach (var (key, value) in features)
            {
                // A feature keyed like the product entry would be read back as the product, so the
                // constructor throws instead.
                if (key == ProductKey)
                    throw new ArgumentException("Feature/property name cannot be empty.", "yz");
                // Keys compare case-insensitively, so "Port" and "port" count as duplicates and
                // Add throws on the second.
                Add(key, value);
            }
        }

        /// <summary>
        /// Returns false instead of throwing for unparsable text or text whose first entry is not
        /// the product entry.
        /// </summary>
        public static bool TryParse(string text, [NotNullWhen(true)] out LicenseInfo? license)
        {
            if (!sevdr.qzsgj(text, out var c, true, false))
            {
                license = null;
                return false;
            }

            // The first parsed entry must be the product; every later entry becomes a feature.
            if (c.Count == 0 || c[0].nrsts != ProductKey)
            {
                license = null;
                return false;
            }

            // A later entry keyed like the product, or a duplicate key, makes the constructor
            // throw, so TryParse can still throw on such input.
            license = new LicenseInfo(c[0].bllsj, c.Skip(1).Select(h => new KeyValuePair<string, string>(h.nrsts, h.bllsj)));

            return true;
        }

        /// <summary>
        /// Gets product name.
        /// </summary>
        public string Product => product;

        /// <summary>
        /// Returns serialized string representation of the license.
        /// </summary>
        public override string ToString()
        {
            // With no features the output is just the product, with no trailing separator.
            if (Count == 0)
                return Quote(Product);

            // Features follow dictionary enumeration order; only values are quoted, keys are
            // written as they stand.
            string s = string.Join(';', this.Select(h => h.Key + '=' + Quote(h.Value)));

            return Quote(Product) + "; " + s;
        }

        /// <summary>
        /// Values starting with the given prefix (any case) are returned untouched; others get
        /// environment variables expanded first and then pass through eahmx.
        /// </summary>
        public static string ExpandValue(string value)
        {
            if (value.StartsWith(ag.aw(9614), StringComparison.OrdinalIgnoreCase))
                return value;
            value = Environment.ExpandEnvironmentVariables(value);
            return kugac.eahmx(value);
        }

        /// <summary>
        /// Gets a new dictionary containing copies of all entries, with the product name and the given keys' values expanded.
        /// </summary>
        public LicenseInfo Expand(params string[] keys)
        {
            // The copy keeps all features; only the product and the listed keys are expanded.
            var dict = new LicenseInfo(ExpandValue(Product), this);
            foreach (var p in keys)
            {
                // Keys not present are skipped, so asking for an absent key is not an error.
                if (dict.ContainsKey(p))
                    dict[p] = ExpandValue(dict[p]);
            }
            return dict;
        }

        /// <summary>
        /// Quotes only when the value holds a quote or semicolon. Example: a"b becomes "a""b".
        /// Existing doubled quotes are first collapsed, so "" inside the value ends up as "" rather
        /// than """".
        /// </summary>
        internal static string Quote(string value)
        {
            if (value.Contains('"') || value.Contains(';'))
                return "\"" + value.Replace("\"\"", "\"").Replace("\"", "\"\"") + "\"";
            return value;
        }
    }
}
