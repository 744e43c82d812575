using System;
using Microsoft.FSharp.Core;

namespace Rebex.DorviFen.WA.Shared
{
    /// <summary>
    /// Determines if you have read, write, delete access to a file.
    /// </summary>
    [Serializable]
    [Flags]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public enum FileAccessRights
    {
        /// Access denied.
        None = 0b0,

        // Always specified in .NET, add explicitly here to be sure.

        /// All supported permissions.
        All = 0b1 - 0b10, // able to true up all bits

        /// Allow read access.
        Read = 0b1,

        /// Allow write access.
        Write = 0b10,

        /// Allow delete access.
        Delete = 0b100,

        /// <summary>
        /// Mask of supported access rights.
        /// </summary>
        _SupportedMask = Read | Write | Delete
    }
}
