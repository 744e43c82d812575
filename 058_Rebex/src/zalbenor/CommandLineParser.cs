/*
 * Splits a Windows command line into arguments with the shell's CommandLineToArgvW. Each returned
 * string is copied into managed memory before the native block is released.
 */
namespace zalbenor
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    public static class CommandLineParser
    {
        // https://learn.microsoft.com/en-us/windows/win32/api/shellapi/nf-shellapi-commandlinetoargvw
        /// <summary>
        /// Parses a command line string
        /// </summary>
        /// <param name="line">The command line to parse</param>
        /// <returns>An array of command line arguments</returns>
        public static string[] Split(string line)
        {
            var argv = hgblc.knbto.CommandLineToArgvW(line, out var argc);

            // A zero pointer means the native call failed, so no array is read.
            if (argv == nint.Zero)
                throw new Win32Exception();

            try
            {
                var array = new string[argc];
                for (var i = 0; i < array.Length; i++)
                {
                    // argv is an array of argc native pointers, so element i sits at i * nint.Size
                    // bytes; on 64-bit, element 2 is at offset 16.
                    var p = Marshal.ReadIntPtr(argv, i * nint.Size);
                    array[i] = Marshal.PtrToStringUni(p)!;
                }

                return array;
            }
            finally
            {
                // Runs even when reading a string throws, so the native block is released exactly
                // once.
                Marshal.FreeHGlobal(argv);
            }
        }
    }
}
