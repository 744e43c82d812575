namespace przdo
{
	/// <summary>
	/// ASN.1 universal tags. The negative members are not tag numbers and are never written to an
	/// encoding.
	/// </summary>
	public enum ydwri
	{
		opbrv = -4,
		cuwze = -3,
		lwkfa = -2,
		jauzs = -1,
		yaawx = 1,
		pmeqv = 2,
		qabpg = 3,
		nkxnm = 4,
		lljhf = 5,
		thlwc = 6,
		mehmm = 10,
		ghauf = 16,
		pundl = 17,
		sxjef = 19,
		noles = 20,
		qlwdv = 22,
		dxjpw = 23,
		zthhr = 24,
		jqbcq = 26,
		arulr = 27,
		vmjzv = 28,
		vgyha = 30,
		ntccg = 12,
	}
}
