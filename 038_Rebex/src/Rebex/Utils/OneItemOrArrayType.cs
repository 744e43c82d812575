namespace Rebex.Utils
{
	/// <summary>
	/// Type of payload of the <see cref="OneItemOrArray{T}"/> type union.
	/// </summary>
	internal enum OneItemOrArrayType : byte
	{
		/// <summary>
		/// None is the zero value, so a default union carries no payload.
		/// </summary>
		None,
		OneItem,
		Array
	}
}
