using System.Text;
using Rebex.TerminalEmulation;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Custom Rebex escape sequences.
    /// </summary>
    internal static class RebexEscapeSequences
    {
        /// <summary>
        /// Returns Rebex 'delay' sequence for specified <paramref name="delay"/>.
        /// </summary>
        /// <param name="delay">The delay in seconds.</param>
        /// <returns>Returns Rebex 'delay' sequence.</returns>
        public static string GetDelay(int delay)
        {
            // Example: GetDelay(5) gives ESC "[37;5]". The ']' is in the final-byte range, so
            // EscapeSequenceDetector treats this as a complete CSI sequence and strips it. The
            // number is formatted with the current culture.
            return string.Format("\x1B[37;{0}]", delay);
        }

        /// <summary>
        /// Returns Rebex 'change encoding' sequence for the <paramref name="encoding"/>.
        /// </summary>
        /// <param name="encoding">The encoding.</param>
        /// <returns>Returns Rebex 'change encoding' sequence.</returns>
        public static string GetEncoding(Encoding encoding)
        {
            // The code page number identifies the encoding. For example, 65001 gives ESC
            // "[37;1;65001]".
            var encodingId = encoding.CodePage;
            return string.Format("\x1B[37;1;{0}]", encodingId);
        }

        /// <summary>
        /// Gets a value indicating the 'custom sequence' start marker.
        /// </summary>
        /// <value>A value indicating the 'custom sequence' start marker.</value>
        public static string CustomSequenceMarkerStart
        {
            // Start and stop markers differ only in the last parameter (0 or 1).
            get { return "\x1B[37;2;0]"; }
        }

        /// <summary>
        /// Gets a value indicating the 'custom sequence' end marker.
        /// </summary>
        /// <value>A value indicating the 'custom sequence' end marker.</value>
        public static string CustomSequenceMarkerStop
        {
            get { return "\x1B[37;2;1]"; }
        }
    }
}
