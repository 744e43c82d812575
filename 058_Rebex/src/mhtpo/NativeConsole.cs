/*
 * Reads a password from the console with an asterisk echo, and asks for a new password twice until
 * both entries agree, calling ReadPassword once per prompt. It also splits a command-line string
 * into arguments through a native call, copying each string out before the native buffer is freed.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace mhtpo
{
    /// <summary>
    /// Safe native console input capturing
    /// </summary>
    public sealed class NativeConsole
    {
        /// <summary>
        /// Prompt for typing a password that is masked on the console
        /// </summary>
        public static string ReadPassword()
        {
            if (wrsrw.exdkt(dtgtb.umtxp))
            {
                return wrsrw.ybeav;
            }
            else
            {
                // Full-featured console with keyboard and screen.

                var result = new StringBuilder();
                while (true)
                {
                    ConsoleKeyInfo key;
                    try
                    {
                        // Console.ReadKey throws InvalidOperationException when input is
                        // redirected. A newline is written first so later output starts on a fresh
                        // line.
                        key = Console.ReadKey(true);
                    }
                    catch (InvalidOperationException exc)
                    {
                        Console.WriteLine();
                        throw itzhy.nxlsr(new InvalidOperationException("Unable to read the password from the console.", exc));
                    }

                    switch (key.Key)
                    {
                        case ConsoleKey.Backspace:
                            if (result.Length > 0)
                            {
                                // Backspace: remove one character
                                Console.Write("\b \b");
                                result.Length--;
                            }
                            continue;
                        case ConsoleKey.Enter:
                            // Finish
                            Console.WriteLine();
                            return result.ToString();
                        default:
                            // Every other key is appended as its KeyChar and echoed as one
                            // asterisk, so the echo length matches result.Length.
                            Console.Write("*");
                            result.Append(key.KeyChar);
                            continue;
                    }
                }
            }
        }

        public static string ReadNewPassword(string prompt1 = "Enter password: ", string prompt2 = "Retype password: ", string error = "Passwords do not match!")
        {
            // Both prompts are padded to the longer length so they line up on the right. "Enter
            // password: " has 16 characters and "Retype password: " has 17, so the first gets one
            // leading space.
            int len = Math.Max(prompt1.Length, prompt2.Length);
            while (true)
            {
                Console.Write(prompt1.PadLeft(len));
                var p1 = ReadPassword();

                Console.Write(prompt2.PadLeft(len));
                string p2 = ReadPassword();
                // The comparison is ordinal string equality. On a mismatch the error is printed
                // and both entries are asked for again, with no limit on attempts.
                if (p1 == p2)
                {
                    // Passwords match
                    return p1;
                }
                Console.WriteLine(error);
            }
        }

        public static string[] SplitCommandLine(string cmdLine)
        {
            int argc;
            var i = qpree.ngagi.CommandLineToArgvW(cmdLine, out argc);
            if (i == IntPtr.Zero)
            {
                // The parameterless Win32Exception takes the last Win32 error code set by the
                // failed native call.
                throw new System.ComponentModel.Win32Exception();
            }
            try
            {
                var args = new string[argc];
                for (int j = 0; j < args.Length; j++)
                {
                    // The block holds argc consecutive pointers to UTF-16 strings. Entry j is read
                    // at byte offset j * IntPtr.Size; for example, entry 2 sits at offset 16 in a
                    // 64-bit process.
                    var p = Marshal.ReadIntPtr(i, j * IntPtr.Size);
                    args[j] = Marshal.PtrToStringUni(p);
                }

                return args;
            }
            finally
            {
                // The strings are already copied into managed memory, so the block can be freed
                // here, even when a read above throws.
                Marshal.FreeHGlobal(i);
            }
        }
    }
}
