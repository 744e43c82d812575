/*
 * Shared constants for the agent code: the message numbers match those dtazn writes and checks,
 * tkgfi matches the "query" extension name, nhtgy equals the 65540-byte reply limit in
 * dtazn.eyltd, and nzdhb points at the Pageant pipe name.
 */
using System;

namespace axqwa
{
    internal static class blhdh
    {
        public const byte dgbim = 5;
        public const byte otnsn = 6;
        public const byte fassj = 11;
        public const byte ikbpo = 12;
        public const byte yutib = 13;
        public const byte meqjp = 14;
        public const byte kftas = 18;
        public const byte hgsnp = 19;
        public const byte qucyt = 22;
        public const byte tdjku = 23;
        public const byte liyxq = 27;
        public const byte mtgkc = 28;

        public const string tkgfi = "query";
        public const int qucbk = 1;
        public const int tilwv = 4;
        public const int jllsp = 4;
        public const int nhtgy = 65540;

        /// <summary>
        /// Same Lazy instance as pzoit.wezdo.jkjaz, so the name is still built only once.
        /// </summary>
        public static System.Lazy<string> nzdhb = pzoit.wezdo.jkjaz;
    }
}
