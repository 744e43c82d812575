/*
 * Loads a byte table once, from an embedded resource whose name is held as Base64 text, and then
 * serves strings out of it by byte offset. The static constructor fills Data before any GetString
 * call can run. Each entry is a variable-length byte count followed by that many bytes of UTF-16
 * text.
 */
namespace A
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Text;

    [SecuritySafeCritical]
    internal class StringTable
    {
        internal static readonly byte[] Data;

        static StringTable()
        {
            if (Data == null)
            {
                string s = "UmViZXguUG9wMyQ=";
                byte[] bytes = Convert.FromBase64String(s);
                s = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(s);
                // The resource stream is passed with a fixed number to ABB.M, and the bytes it
                // returns become the shared table.
                Data = ABB.M(97L, stream);
            }
        }

        /// <summary>
        /// The high bits of the first byte choose a one-, two- or four-byte length prefix.
        /// </summary>
        internal static string GetString(int offset)
        {
            int len = 0;
            if ((StringTable.Data[offset] & 128) == 0)
            {
                len = StringTable.Data[offset];
                offset++;
            }
            else
            {
                // For example, lead bytes 0x81 0x02 take this branch: clearing bit 7 gives (0x01
                // << 8) | 0x02 = 258 bytes.
                if ((StringTable.Data[offset] & 64) == 0)
                {
                    len = ((StringTable.Data[offset] & -129) << 8);
                    len |= StringTable.Data[offset + 1];
                    offset += 2;
                }
                else
                {
                    // The four-byte form clears bits 6 and 7, leaving a 30-bit length.
                    len = ((StringTable.Data[offset] & -193) << 24);
                    len |= (StringTable.Data[offset + 1] << 16);
                    len |= (StringTable.Data[offset + 2] << 8);
                    len |= StringTable.Data[offset + 3];
                    offset += 4;
                }
            }
            if (len < 1)
            {
                return string.Empty;
            }
            else
            {
                string s = Encoding.Unicode.GetString(StringTable.Data, offset, len);
                // Interning makes repeated reads of the same offset return one shared instance.
                return string.Intern(s);
            }
        }
    }
}
