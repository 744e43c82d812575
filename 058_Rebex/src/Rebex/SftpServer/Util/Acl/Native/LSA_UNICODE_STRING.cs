/*
 * Mirrors the native counted Unicode string passed to LSA calls, with the text marshaled as a
 * wide-character pointer.
 */
using System.Runtime.InteropServices;

namespace Rebex.SftpServer.Util.Acl.Native
{
    /// <summary>
    /// https://docs.microsoft.com/en-us/windows/win32/api/ntdef/ns-ntdef-_lsa_unicode_string
    /// </summary>
    internal struct LSA_UNICODE_STRING
    {
        public ushort Length;
        public ushort MaximumLength;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Buffer;

        public LSA_UNICODE_STRING(string s)
        {
            // Lengths are in bytes, two per UTF-16 char, so "abc" gives 6.
            Length = (ushort)(s.Length * 2);
            MaximumLength = (ushort)(s.Length * 2);
            Buffer = s;
        }
    }
}
