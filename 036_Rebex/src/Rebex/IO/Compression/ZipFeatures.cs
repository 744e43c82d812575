/*
 * Feature flags. Standard (3) is Basic|Extended, Full (7) and All (15) add further low bits, and
 * Unicode (256) and Encrypted (16384) stand apart.
 */
using System;

namespace Rebex.IO.Compression
{
        [Flags]
        internal enum ZipFeatures
        {
                Basic = 1,
                Extended = 2,
                Standard = 3,
                Full = 7,
                All = 15,
                Unicode = 256,
                Encrypted = 16384
        }
}
