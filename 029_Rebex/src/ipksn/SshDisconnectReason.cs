namespace ipksn
{
	/// <summary>
	/// Represents reason of connection request rejection.
	/// </summary>
	internal enum SshDisconnectReason : int
	{
		zslbj = 1,
		aodtl,
		zpeah,
		duhlr,
		avdvs = 6,
		znqbu,
		zcmtq,
		xcucg,
		japdn,
		udmbv,
		ekawp = 14,
		bseeg,
		kfycw
	}
}
