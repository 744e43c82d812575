#nullable enable
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Versioning;
using System.Security.Principal;

namespace kotiy
{
    /// <summary>
    /// File system enumeration item, it can either contain directory or file information using the EntryKind information.
    /// </summary>
    /// <see cref="rgwjg"/>
    internal class FileSystemEntryEx : rgwjg, dbkrn, vhlwe, IEnumerable<vhlwe>, IEnumerable
    {
        /// <summary>
        /// Create a new enumeration entry.
        /// </summary>
        /// <param name="parameters">Enumeration configuration.</param>
        /// <param name="info">Item information.</param>
        /// <param name="instanceInfo">Instance cached information (ex. LocalProvider `DirectoryInfo` or `FileInfo`.</param>
        /// <param name="context">Optional context.</param>
        public FileSystemEntryEx(
            dbkrn parameters,
            cauap info,
            vhlwe instanceInfo,
            bpsgv? context = null)
            : base(parameters, info, instanceInfo, context)
        {
        }
    }
}
