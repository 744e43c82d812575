// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal enum ConnectionSide
	{
		/// <summary>
		/// There is no zero member, so default(ConnectionSide) is neither side.
		/// </summary>
		Client = 1,
		Server = 2,
	}
}
