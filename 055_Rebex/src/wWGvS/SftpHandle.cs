/*
 * Wraps a byte array and returns the same array from Handle.
 */
namespace wWGvS
{
	internal class SftpHandle
	{
		byte[] _handle;

		public byte[] Handle
		{
			get
			{
				return _handle;
			}
		}

		public SftpHandle(byte[] handle)
		{
			_handle = handle;
		}
	}
}
