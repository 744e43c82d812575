using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace przdo;

/// <summary>
/// Provides utility methods for parsing command-line strings using native Windows API calls.
/// </summary>
/// <remarks>This class includes methods that leverage native functionality to interpret and split command-line
/// strings into arguments, following the same rules as the operating system. It is intended for scenarios where
/// standard argument parsing is required, mimicking the behavior of native Windows applications.</remarks>
public static class NativeHelper {
    /// <summary>
    /// Parses a command-line string into an array of individual arguments using the Windows shell parsing rules.
    /// </summary>
    /// <remarks>This method uses the Windows shell API to ensure that the input is parsed according to the
    /// same rules as the operating system. It is useful for applications that need to replicate command-line argument
    /// parsing, such as launching new processes or handling user input that mimics shell behavior.</remarks>
    /// <param name="commandLine">The command-line string to be split into arguments. Cannot be null.</param>
    /// <returns>An array of strings, where each element represents an individual argument extracted from the command-line
    /// string.</returns>
    /// <exception cref="Win32Exception">Thrown if the command-line string cannot be parsed due to a system error.</exception>
    public static string[] CmdLineToArgvW(string commandLine) {
        // The native call allocates one block holding the pointer array and all strings; numArgs
        // gives the element count.
        var argvPtr = Win32.CommandLineToArgvW(commandLine, out var numArgs);

        // A zero pointer means the call failed; Win32Exception without arguments takes the last
        // error code.
        if (argvPtr == IntPtr.Zero)
            throw new Win32Exception();
        try {
            var argv = new string[numArgs];
            for (var i = 0; i < argv.Length; i++) {
                // Each element is a pointer read at its index times the pointer size, 8 bytes per
                // entry on a 64-bit process.
                var p = Marshal.ReadIntPtr(argvPtr, i * IntPtr.Size);
                argv[i] = Marshal.PtrToStringUni(p);
            }

            return argv;
        } finally {
            // The whole block is released in one call after the strings have been copied into
            // managed memory.
            Marshal.FreeHGlobal(argvPtr);
        }
    }
}
