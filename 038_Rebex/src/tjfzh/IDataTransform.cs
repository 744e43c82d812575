// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IDataTransform
	{
		/// <summary>
		/// Maps one byte array to another.
		/// </summary>
		byte[] Transform(byte[] data);
	}
}
