/*
 * Hands a caller's stream to the lktqy base with a fixed false flag, and makes the base's immmw
 * step public as Finish.
 */
using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace chfvc
{
    sealed class OwnedCompressionStream : lktqy
    {
        /// <summary>
        /// Callers cannot choose the second base argument; it is always false.
        /// </summary>
        public OwnedCompressionStream(Stream p) : base(p, false) { }
        public void Finish() { base.immmw(); }
    }
}
