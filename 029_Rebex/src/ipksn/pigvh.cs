namespace ipksn
{
	/// <summary>
	/// Represents a thread-safe pseudorandom number generator.
	/// </summary>
	internal interface pigvh : System.IDisposable
	{
		/// <summary>
		/// Fills the elements of a specified array of bytes with random numbers of the length
		/// of the specified array.
		/// </summary>
		/// <param name="size">
		/// An array of bytes.
		/// </param>
		fouyj<byte> xqjcf(int p0);
		
		/// <summary>
		/// Returns a nonnegative random number.
		/// </summary>
		///
		/// <remarks>
		/// Returns an Int32 value that is greater than or equal to 0 and less than Int32.MaxValue.
		/// </remarks>
		uint ffxat();
		
		/// <summary>
		/// Returns a nonnegative random number less than the specified maximum.
		/// </summary>
		///
		/// <param name="maxValue">
		/// The exclusive upper bound of the random number to be generated. The value must
		/// be greater than zero.
		/// </param>
		///
		/// <remarks>
		/// Returns an integer random number that is greater than or equal to zero, and less
		/// than <c>maxValue</c>. Thus, if <c>maxValue</c> is equal to zero, resulted number
		/// will be equal to zero too.
		/// </remarks>
		uint fslij(uint p0);
	}
}
