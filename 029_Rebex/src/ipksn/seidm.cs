namespace ipksn
{
	/// <summary>
	/// Supports secret-key based cryptographic keyed hash operations.
	/// </summary>
	internal interface seidm : System.IDisposable
	{
		/// <summary>
		/// Gets the hash size, in bytes.
		/// </summary>
		dhrgz xhddw
		{
			get;
		}
		
		/// <summary>
		/// Gets the hash algorithm identifier.
		/// </summary>
		Rebex.Security.Cryptography.HashingAlgorithmId uryir
		{
			get;
		}
		
		/// <summary>
		/// Gets an empty value.
		/// </summary>
		///
		/// <returns>
		/// Returns an empty value.
		/// </returns>
		szdzw hlgyo
		{
			get;
		}
		
		/// <summary>
		/// Initializes instance of the hashing algorithm.
		/// </summary>
		///
		/// <param name="key">
		/// The secret key for hashing.
		/// </param>
		void rxczm(fouyj<byte> p0);
		
		/// <summary>
		/// Gets result of the hash computation once all data is hashed.
		/// </summary>
		///
		/// <returns>
		/// Returns an array that is the resulting hash code.
		/// </returns>
		dhrgz hqote
		{
			get;
		}
		
		/// <summary>
		/// Resets state of the hash.
		/// </summary>
		///
		/// <returns>
		/// Returns a copy of the object.
		/// </returns>
		///
		/// <remarks>
		/// Reinitializes object after calculating result of multiple hashes with different
		/// inputs and single initialization key.
		/// </remarks>
		seidm oovjb();
	}
}
