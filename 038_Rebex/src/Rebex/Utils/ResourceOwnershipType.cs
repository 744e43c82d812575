namespace Rebex.Utils
{
	/// <summary>
	/// Enumerates possible resource ownership types in a context of the <see cref="SafeRange"/> type.
	/// </summary>
	internal enum ResourceOwnershipType : byte
	{
		/// <summary>
		/// Unknown is zero, so a default value asserts no ownership.
		/// </summary>
		Unknown = 0,
		ExclusiveOwner = 1,
		Shared = 2,
	}
}
