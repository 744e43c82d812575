/*
 * Holds sixteen static string-to-int dictionaries shared by everything in the assembly that reads
 * them. No instance state exists, so creating a wlbur gives access to nothing extra.
 */
using System.Collections.Generic;

namespace cyveno
{
    internal class wlbur
    {
        #region Dependencies

        /// <summary>
        /// None of these fields has an initializer, so each stays null until some code assigns it.
        /// Dictionary is also unsafe for concurrent writes, so any filling must finish before other
        /// threads read.
        /// </summary>
        internal static Dictionary<string, int> lomxv;
        internal static Dictionary<string, int> pzmui;
        internal static Dictionary<string, int> llpzu;
        internal static Dictionary<string, int> bidow;
        internal static Dictionary<string, int> qhoav;
        internal static Dictionary<string, int> ckbkg;
        internal static Dictionary<string, int> bglgu;
        internal static Dictionary<string, int> bqfqw;
        internal static Dictionary<string, int> gmfbr;
        internal static Dictionary<string, int> dxcjz;
        internal static Dictionary<string, int> bjogf;
        internal static Dictionary<string, int> dzlct;
        internal static Dictionary<string, int> fxbng;
        internal static Dictionary<string, int> eajet;
        internal static Dictionary<string, int> ldnrq;
        internal static Dictionary<string, int> doyqo;
        #endregion

    }
}
