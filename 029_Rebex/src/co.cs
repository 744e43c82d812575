/*
 * Stores a pair of wpyze<byte> values, a validated primary and an unchecked secondary, both set
 * once at construction, and offers static default values for each slot read from faknk.
 */
using System; using System.Collections; using System.Collections.Generic; using System.ComponentModel; using System.Diagnostics; using System.Diagnostics.CodeAnalysis; using System.Drawing; using System.Globalization; using System.IO; using System.IO.MemoryMappedFiles; using System.IO.Pipelines; using System.IO.Pipes; using System.Linq; using System.Net; using System.Net.NetworkInformation; using System.Net.Sockets; using System.Net.WebSockets; using System.Reflection; using System.Runtime; using System.Runtime.CompilerServices; using System.Runtime.ExceptionServices; using System.Runtime.InteropServices; using System.Runtime.Serialization; using System.Runtime.Serialization.Json; using System.Runtime.Versioning; using System.Security.Authentication; using System.Security.Cryptography; using System.Security.Cryptography.X509Certificates; using System.Text; using System.Text.RegularExpressions; using System.Text.Unicode; using System.Threading; using System.Threading.Tasks; namespace ifmzl { using go = global::go; internal class BufferPair {
        /// <summary>
        /// Only the primary is validated: if its vzkmj flag is true, the constructor throws
        /// ArgumentNullException before assigning anything, while the secondary is stored exactly
        /// as given.
        /// </summary>
        public BufferPair(wpyze<byte> primary, wpyze<byte> secondary) { if (primary.vzkmj) { throw new ArgumentNullException(go.hd(63577)); }
            this.Primary = primary;
            this.Secondary = secondary;
        }
        /// <summary>
        /// Only the constructor assigns these private setters, so both values stay fixed once the
        /// pair exists.
        /// </summary>
        public wpyze<byte> Primary { get; private set; }
        public wpyze<byte> Secondary { get; private set; }
        /// <summary>
        /// This expression-bodied property stores nothing itself and reads faknk.nexdv again on
        /// each access, as the secondary default does with faknk.ufwej.
        /// </summary>
        public static wpyze<byte> DefaultPrimary => faknk.nexdv;
        public static wpyze<byte> DefaultSecondary => faknk.ufwej;
    }
}
