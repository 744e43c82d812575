namespace przdo
{
	/// <summary>
	/// Creates the algorithm object for a key pair (beycr), for a public key (fgemb), or a new one
	/// with a generated key (fnzri).
	/// </summary>
	internal interface itggd
	{
		ehhym beycr(bbaen privateKey);

		ehhym fgemb(ltojo publicKey);

		ehhym fnzri();
	}
}
