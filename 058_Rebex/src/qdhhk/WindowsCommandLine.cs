/*
 * Wraps CommandLineToArgvW, copying the native argument array into managed strings and freeing the
 * native block even when copying fails.
 */
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace qdhhk;

/// <summary>
/// Splits a command line string into arguments the way Windows does.
/// </summary>
public static class WindowsCommandLine
{
    [NotNull]
    [PublicAPI]
    public static string[] ParseArguments(string commandLineString)
    {
        var parsedArgs = yxefc.byvrm.CommandLineToArgvW(commandLineString, out var count);

        // A zero pointer means the call failed, and Win32Exception builds its message from the
        // last Win32 error code.
        if (parsedArgs == IntPtr.Zero) throw new Win32Exception();
        try
        {
            var args = new string[count];
            for (var i = 0; i < args.Length; i++)
            {
                // The native block holds count pointers one after another, so entry i is at offset
                // i times IntPtr.Size.
                var p = Marshal.ReadIntPtr(parsedArgs, i * IntPtr.Size);
                args[i] = Marshal.PtrToStringUni(p);
            }
            return args;
        }
        finally
        {
            Marshal.FreeHGlobal(parsedArgs);
        }
    }
}
