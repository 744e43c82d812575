/*
 * Describes one configured key path with its resolved path, a load error and the keys found there;
 * Path is the only required member, and the others may be null.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

namespace Rebex.SftpServer.AdminWeb.Models
{
    [PublicAPI]
    public class PrivateKeyGroup
    {
        [NotNull]
        public required string Path { get; init; }

        [CanBeNull]
        public string EffectivePath { get; init; }

        [CanBeNull]
        public string Error { get; init; }

        [CanBeNull]
        [ItemNotNull]
        public ICollection<KeyInfo> AssociatedKeys { get; init; }
    }
}
