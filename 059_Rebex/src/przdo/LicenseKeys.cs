using System;
using System.IO;
using System.Reflection;

namespace przdo
{
    /// <summary>
    /// Manages public keys which are used to detect/verify presence of license and validate licensed values.
    /// </summary>
    public class LicenseKeys
    {
        /// <summary>
        /// Built once on first use of the type. A missing resource makes type initialization fail,
        /// surfacing as TypeInitializationException.
        /// </summary>
        public static LicenseKeys Default { get; } = new LicenseKeys(new xgavb(ReadResource("Rebex.SftpServer.Licensing.Key.pub.licpub")).nczwx(), new xgavb(ReadResource("Rebex.SftpServer.Licensing.SKey.pub.licpub")).nczwx());
        public LicenseKeys(ltojo trackingKey, ltojo signingKey)
        {
            TrackingKey = trackingKey ?? throw new ArgumentNullException("Invalid Track & Trace Public Key.");
            SigningKey = signingKey ?? throw new ArgumentNullException("Invalid Rebex Public Key.");
            // The tracking key comes first, then the signing key, and the array is fixed at
            // construction.
            AllKeys = new[] { TrackingKey, SigningKey };
        }

        private static byte[] ReadResource(string resource)
        {
            string file = resource;
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(file))
            {
                // Resource names are case-sensitive and include the default namespace, so a
                // renamed or unembedded file ends up here.
                if (stream == null) throw new ArgumentException("Resource not found: " + resource);
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }

        /// <summary>
        /// A public key which is used only for Track&amp;Trace purposes.
        /// </summary>
        public ltojo TrackingKey { get; }

        /// <summary>
        /// A public key which is used only for Rebex purposes.
        /// </summary>
        public ltojo SigningKey { get; }

        /// <summary>
        /// An array that contains all available public keys.
        /// </summary>
        public ltojo[] AllKeys { get; }
    }
}
