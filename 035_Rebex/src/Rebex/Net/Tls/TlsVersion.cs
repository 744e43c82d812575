using Rebex;

// Assembly information
namespace Rebex.Net.Tls
{
    /// <summary>
    /// Version construction.
    /// </summary>
    internal static class TlsVersion
    {
        /// <summary>
        /// Constructs the <see cref="ProductVersionInfo"/> structure.
        /// </summary>
        public static ProductVersionInfo GetVersionInfo()
        {
            // Build number 9083 matches the last part of "7.0.9083"; both should change together.
            return new ProductVersionInfo(
                ProductFlags.Tls,
                "Tls",                    /* Assembly name */ 
                9083,                     /* Build number */ 
                "7.0.9083",               /* Version number */ 
                ".NET Standard 2.1",      /* Platform name */ 
                TargetLevel.Standard);    /* Target code level */ 
        }
    }
}
