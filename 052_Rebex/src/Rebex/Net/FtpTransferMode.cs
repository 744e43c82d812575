namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe how data transfer are processed internally.
	/// </summary>
	public enum FtpTransferMode
	{
		/// <summary>  
		/// Data are sent raw.
		/// </summary>
		Stream = 1,

		/// <summary>
		/// Data are packed with Zlib when sent.
		/// </summary>
		/// <remarks>
		/// This is most useful when combined with a binary transfer type
		/// for transferring native-format compressed files.  It may provide 
		/// significant performance improvement if your internet connection 
		/// is slow and not already compressed. Zlib transfer mode are defined
		/// in z-ftp transfer mode Internet Draft. 
		///</remarks>
		Zlib,

		/// <summary>
		/// Data are sent in blocks of up to 65536 bytes.
		/// </summary> 
		/// <remarks>
		/// Block operating mode is defined in RFC 959. It is little slower than stream mode, however
		/// it is less communicative with server, because the server (theoretically) does not have
		/// to send the byte count and file number to client.
		/// </remarks>
		Block
	}
}
