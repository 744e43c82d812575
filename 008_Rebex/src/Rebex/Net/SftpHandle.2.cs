namespace Rebex.Net
{
	/// <summary>
	/// Gets file or directory handle. Used internally.
	/// </summary>
	internal class SftpHandle
	{
		/// <summary>
		/// Raw handle bytes as sent by the server, kept as given.
		/// </summary>
		private byte[] _handle;

		public byte[] Value
		{
			get { return _handle; }
		}

		public SftpHandle(byte[] handle)
		{
			_handle = handle;
		}
	}
}
