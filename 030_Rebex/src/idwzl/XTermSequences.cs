using Rebex.TerminalEmulation;
using Encoding = System.Text.Encoding;

namespace idwzl {
	/// \internal
	/// <summary>
	/// XTerm helpers.
	/// </summary>
	internal static class XTermSequences {

		/// <summary>
		/// Builds a string for Code Pages change.
		/// </summary>
		/// <param name="charPageNum">Selection parameter. If 0, selects GL - if 1, selects GR (default is 0).</param>
		/// <returns>Extended terminal sequence for Code Pages change.</returns>
		/// <remarks>Selection is triggered by <c>CSI 37; id ] </c> Default code page is <c>csi 37; 0</c>.</remarks>
        public static string GetCodePageSelection(int charPageNum) {
			// Writes the parameter into the private CSI 37 sequence, for example 1 gives ESC
			// [37;1].
			return buqhy.hzwmp("\u001B[37;{0}]", charPageNum);
        }

		/// <summary>
		/// Builds a string for Encoding change.
		/// </summary>
		/// <param name="encoding">Encoding of charset.</param>
		/// <returns>Extended terminal sequence for actual encoding change.</returns>
		public static string GetEncodingSelection(Encoding encoding) {
			// The number of the encoding's code page is passed as the third parameter, for example
			// 437 gives ESC [37;1;437].
			int codePage = encoding.CodePage;
			return buqhy.hzwmp("\u001B[37;1;{0}]", codePage);
        }

		/// <summary>
		/// Builds a string for Shift Out.
		/// </summary>
		/// <returns>Extended terminal sequence for Shift Out status (GL invoke G1).</returns>
        public static string ShiftOut {
			// Parameter 2 selects shift mode; 0 here means Shift Out.
			get { return "\u001B[37;2;0]"; }
		}

		/// <summary>
		/// Builds a string for Shift In.
		/// </summary>
		/// <returns>Extended terminal sequence for Shift In status (GL invoke G0).</returns>
        public static string ShiftIn {
			// Same form as ShiftOut, with 1 meaning Shift In.
			get { return "\u001B[37;2;1]"; }
		}
	}
}
