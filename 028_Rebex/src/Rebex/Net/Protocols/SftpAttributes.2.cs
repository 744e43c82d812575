/*
 * Bit flags for the attributes an SFTP attribute block carries. AccessModifyTime and AccessTime
 * share the value 8.
 */
namespace Rebex.Net.Protocols
{
	internal enum SftpAttributes : uint
	{
		Size = 1u,
		UidGid = 2u,
		Permissions = 4u,
		AccessModifyTime = 8u,
		AccessTime = 8u,
		CreateTime = 16u,
		ModifyTime = 32u,
		Acl = 64u,
		OwnerGroup = 128u,
		SubsecondTimes = 256u,
		Extended = 2147483648u,
	}
}
