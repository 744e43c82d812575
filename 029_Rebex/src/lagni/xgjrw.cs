namespace lagni
{
	/// <summary>
	/// Represents the IETF registered values for key exchange groups.
	/// </summary>
	internal enum xgjrw : ushort
	{
		nlnrd = 29,

		fzeya = 30,

		sdvbi = 31,
		fkayt = 32,
		srlzp = 33,

		wxegc = 256,
		npcss = 257,
		jjwnn = 258,
		wwwha = 259,
		iwbwv = 260,

		yvmhj = 4588,
		obzzx = 4587,
		rhhyj = 4589,

		/// <summary>
		/// Zero is a member, so default(xgjrw) is a named group.
		/// </summary>
		asacl = 0,

		tyuat = 23,

		tbogu = 24,

		napla = 25,
	}
}
