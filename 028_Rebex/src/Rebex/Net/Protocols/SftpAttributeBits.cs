namespace Rebex.Net.Protocols
{
	// Attributes that can be applied to a file.
	internal enum SftpAttributeBits : uint
	{
		ReadOnly = 1u,
		System = 2u,
		Hidden = 4u,
		CaseInsensitive = 8u,
		Archive = 16u,
		Encrypted = 32u,
		Compressed = 64u,
		/// <summary>
		/// All is 127, the union of the seven bits above.
		/// </summary>
		All = 127u
	}
}
