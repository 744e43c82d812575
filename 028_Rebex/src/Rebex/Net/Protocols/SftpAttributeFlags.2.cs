/*
 * SFTP attribute flag bits; AccessTime and AcModTime share the value 8, and Extended is the top
 * bit.
 */
using System;

namespace Rebex.Net.Protocols
{
	// Attribute flags of SFTP protocol.
	internal enum SftpAttributeFlags : uint
	{
		Size = 1u,
		UidGid = 2u,
		Permissions = 4u,
		AccessTime = 8u,
		AcModTime = 8u,
		CreateTime = 16u,
		ModifyTime = 32u,
		Acl = 64u,
		OwnerGroup = 128u,
		SubsecondTimes = 256u,
		Extended = 2147483648u
	}
}
