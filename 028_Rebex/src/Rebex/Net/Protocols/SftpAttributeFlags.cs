/*
 * SFTP attribute field flags; the uint values are single bits, so several fields combine with
 * bitwise OR.
 */
using Rebex.IO;

namespace Rebex.Net.Protocols
{
    internal enum SftpAttributeFlags : uint
    {
        Size = 1u,
        UidGid = 2u,
        Permissions = 4u,
        AccessModifyTime = 8u,
        /// <summary>
        /// AccessTime has the same value, 8, as AccessModifyTime, so a bit test cannot tell the two
        /// apart.
        /// </summary>
        AccessTime = 8u,
        CreateTime = 16u,
        ModifyTime = 32u,
        Acl = 64u,
        OwnerGroup = 128u,
        SubsecondTimes = 256u,
        Extended = 2147483648u,
    }
}
