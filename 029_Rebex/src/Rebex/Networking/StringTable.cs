/*
 * Loads a byte table once from an embedded resource in the static constructor, then GetString
 * reads length-prefixed UTF-16 strings from it by byte offset.
 */
namespace Rebex.Networking
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Security;
    using System.Text;

    [SecuritySafeCritical]
    internal class StringTable
    {
        // Methods
        static StringTable()
        {
            if (Data == null)
            {
                // The resource name is stored as Base64 of UTF-8 text and decoded before the
                // lookup.
                string base64string = "UmViZXguTmV0d29ya2luZyQ=";
                byte[] nameBytes = Convert.FromBase64String(base64string);
                base64string = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(base64string);
                // Data is readonly, so this assignment is the only place it gets set.
                Data = ZZ.M(0x61L, manifestResourceStream);
            }
        }

        internal static string GetString(int offset)
        {
            int length = 0;

            // A clear top bit means a one-byte length from 0 to 127.
            if ((StringTable.Data[offset] & 128) == 0)
            {
                length = StringTable.Data[offset];
                offset++;
            }
            else if ((StringTable.Data[offset] & 64) == 0)
            {
                // A 10 prefix means a 14-bit length over two bytes. The -129 mask clears only bit
                // 7, so bytes 0x81 0x02 give a length of 258.
                length = (StringTable.Data[offset] & -129) << 8;
                length |= StringTable.Data[offset + 1];
                offset += 2;
            }
            else
            {
                // An 11 prefix means a 30-bit length over four bytes, after clearing bits 7 and 6.
                length = (StringTable.Data[offset] & -193) << 24;
                length |= (StringTable.Data[offset + 1] << 16);
                length |= (StringTable.Data[offset + 2] << 8);
                length |= StringTable.Data[offset + 3];
                offset += 4;
            }
            if (length < 1)
            {
                return string.Empty;
            }
            // The length counts bytes, not characters, so 258 bytes decode to 129 UTF-16
            // characters.
            string str = Encoding.Unicode.GetString(StringTable.Data, offset, length);
            return string.Intern(str);
        }

        // Fields
        internal static readonly byte[] Data;
    }
}
