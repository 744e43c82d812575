/*
 * Builds a fixed version record for the FileTransfer product on .NET 8.0, creating a new
 * AssemblyInfo on each call.
 */
using System;
using System.Runtime.CompilerServices;

using Rebex;

namespace Rebex
{
    internal static class Version
    {
        public static AssemblyInfo GetVersion()
        {
#pragma warning disable format
            // The integer 8755 repeats the last component of "7.0.8755", so both must change
            // together.
            return new AssemblyInfo(
                Product.FileTransfer,
                "FileTransfer",
                8755,
                "7.0.8755",
                ".NET 8.0",
                ProductPlatform.NET_Core);
#pragma warning restore format
        }
    }
}
