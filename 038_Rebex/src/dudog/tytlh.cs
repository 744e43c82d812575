/*
 * Groups int size constants and a failure message for a failed authentication tag check.
 */
using System.Security.Cryptography;

namespace dudog {

    internal static class tytlh {

        public const int lzsgn = 8;


        /// <summary>
        /// Derived from lzsgn, so 2 * 8 = 16, and it follows any change to lzsgn.
        /// </summary>
        public const int olbxh = 2 * lzsgn;


        public const int dtgze = 12;


        public const int kizdd = 16;


        public const string plapz = "Authentication tag check failed.";
    }
}
