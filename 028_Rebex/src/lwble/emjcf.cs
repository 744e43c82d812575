namespace lwble
{
	/// <summary>
	/// Numbers seven members from 1 to 7; none is 0, so default(emjcf) matches no member.
	/// buuov.xvrfa takes one.
	/// </summary>
	internal enum emjcf : int {
		fgrxg = 1,
		xbubl = 2,
		bsymv = 3,
		sanak = 4,
		bzvjt = 5,
		pbfxn = 6,
		qutxn = 7,
	}
}
