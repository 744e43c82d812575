namespace ipksn
{
	internal enum cdegx
	{
		/// <summary>
		/// Represents a value that has not been initialized.
		/// </summary>
		pkokc,
		/// <summary>
		/// Connection has been accepted.
		/// </summary>
		qyurz,
		/// <summary>
		/// Connection has been rejected.
		/// </summary>
		eruxb,
		/// <summary>
		/// The channel was connected successfully.
		/// </summary>
		dlmbc,
		lpqsp,
		ubash,
		oxpjj
	}
}
