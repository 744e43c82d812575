using System.IO;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Length and GetByte use long indices, so the contents may exceed the int range that ToArray
	/// can return.
	/// </summary>
	internal interface IByteBuffer
	{
		byte[] ToArray();

		void WriteTo(Stream output);
		byte GetByte(long index);

		long Length { get; }
	}
}
