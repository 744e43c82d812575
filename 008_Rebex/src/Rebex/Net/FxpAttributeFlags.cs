namespace Rebex.Net
{
	/// <summary>
	/// Defines which attributes are contained in a file attribute structure.
	/// </summary>
	internal enum FxpAttributeFlags : uint
	{
		/// <summary>
		/// No attribute.
		/// </summary>
		None = 0x00000000,

		/// <summary>
		/// Size (uint64).
		/// </summary>
		SSH_FILEXFER_ATTR_SIZE = 0x00000001,

		/// <summary>
		/// UID,GID (uint32,uint32).
		/// </summary>
		SSH_FILEXFER_ATTR_UIDGID = 0x00000002,

		/// <summary>
		/// Permissions (uint32).
		/// </summary>
		SSH_FILEXFER_ATTR_PERMISSIONS = 0x00000004,

		/// <summary>
		/// ACCESSTIME,MODIFYTIME (uint32,uint32) (v3).
		/// </summary>
		SSH_FILEXFER_ATTR_ACMODTIME = 0x00000008,

		/// <summary>
		/// ACCESSTIME,[ATT-SUBSEC] (uint64,uint32) (v4+).
		/// </summary>
		SSH_FILEXFER_ATTR_ACCESSTIME = 0x00000008,

		/// <summary>
		/// CREATETIME,[ATT-SUBSEC] (uint64,uint32) (v4+).
		/// </summary>
		SSH_FILEXFER_ATTR_CREATETIME = 0x00000010,

		/// <summary>
		/// MODIFYTIME,[ATT-SUBSEC] (uint64,uint32) (v4+).
		/// </summary>
		SSH_FILEXFER_ATTR_MODIFYTIME = 0x00000020,

		/// <summary>
		/// ACL,[default_acl] (string,string) (v5).
		/// </summary>
		SSH_FILEXFER_ATTR_ACL = 0x00000040,

		/// <summary>
		/// OWNERGROUP (string,string) (v5).
		/// </summary>
		SSH_FILEXFER_ATTR_OWNERGROUP = 0x00000080,

		/// <summary>
		/// SUBSECOND-TIMES (IMPLIES MODIFYTIME|CREATETIME|ACCESSTIME) (v6).
		/// </summary>
		SSH_FILEXFER_ATTR_SUBSECOND_TIMES = 0x00000100,

		/// <summary>
		/// Extended (v3).
		/// </summary>
		SSH_FILEXFER_ATTR_EXTENDED = 0x80000000,

		/// <summary>
		/// All attributes supported by the client (v0 - v6).
		/// </summary>
		Supported = SSH_FILEXFER_ATTR_SIZE | SSH_FILEXFER_ATTR_UIDGID | SSH_FILEXFER_ATTR_PERMISSIONS | SSH_FILEXFER_ATTR_ACMODTIME | SSH_FILEXFER_ATTR_ACCESSTIME | SSH_FILEXFER_ATTR_CREATETIME | SSH_FILEXFER_ATTR_MODIFYTIME | SSH_FILEXFER_ATTR_OWNERGROUP,

		/// <summary>
		/// All attributes supported by the client (v4+).
		/// </summary>
		Supported4 = SSH_FILEXFER_ATTR_SIZE | SSH_FILEXFER_ATTR_PERMISSIONS | SSH_FILEXFER_ATTR_CREATETIME | SSH_FILEXFER_ATTR_MODIFYTIME | SSH_FILEXFER_ATTR_OWNERGROUP,

		/// <summary>
		/// All attributes (including extended).
		/// </summary>
		All = 0x800001FF,
	}
}
