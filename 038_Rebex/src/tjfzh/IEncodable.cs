// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IEncodable
	{
		/// <summary>
		/// Produces the byte encoding of the object.
		/// </summary>
		byte[] Encode();
	}
}
