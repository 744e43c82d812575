using System;

namespace Rebex.Net
{
  /// <summary>
  /// Extended FTP protocol features.
  /// </summary>
  /// <remarks>
  /// <para>
  /// Reports FTP server extensions supported by the <see cref="Ftp"/> client.
  /// </para>
  /// </remarks>
  /// <seealso cref="Ftp.SupportedExtensions"/>
  /// <seealso cref="Ftp"/>
	[Flags]
	public enum FtpExtensions : long
	{
		/// <summary>
		/// MLSD support (Machine listing) 
		/// </summary>
    /// <remarks><para>
    /// As described in section 7 of RFC 3659: Machine Listing
    /// </para></remarks>
		MachineProcessingList = 0x00000001,

		/// <summary>
		/// MDTM command support (setting file modification time) 
		/// </summary>
		/// <remarks><para>
		/// As described in section 3.5 of RFC 3659: Setting the Modification Time of a File
		/// </para></remarks>
		ModifyFileModificationTime = 0x00000004,

		/// <summary>
		/// XPRE command support (for WarFTPD and IIS servers)
		/// </summary>
		/// <remarks><para>
		/// Allows to setup additional command/response exits before final command is executed.
		/// </para></remarks>
		PreTransferCommand = 0x00000008,

		/// <summary>
		/// CLNT command support (for Serv-U FTP servers)
		/// </summary>
		/// <remarks><para>
		/// An experimental command, which should be used by FTP clients to identify themselves.
		/// </para></remarks>
		SetSecuredClientNegotiation = 0x00000010,

		/// <summary>
		/// CRC command support 
		/// </summary>
		/// <remarks><para>
		/// As described in FTP POST DRAFT-1 "FTP Application Resource Control Commands" (CRC).
		/// </para></remarks>
		CrcChecksum = 0x00000020,

		/// <summary>
		/// MD5 hash support 
		/// </summary>
		/// <remarks><para>
		/// As described in section 3.5 of RFC 3659: Returning MD5 Hashes
		/// </para></remarks>
		MD5Hash = 0x00000040,

		/// <summary>
		/// SHA1 hash support 
		/// </summary>
		/// <remarks><para>
		/// As described in draft-ietf-ftpext2-hash
		/// </para></remarks>
		SHA1Hash = 0x00000080,

		/// <summary>
		/// MODE Z extension (compressed stream)
		/// </summary>
		/// <remarks><para>
		/// An experimental extension. Compression support depends on base server functionality.
		/// A public RFC extension named MODE CMPR has been proposed but has not been implemented yet.
		/// </para></remarks>
		ModeZlib = 0x00000100,

		/// <summary>
		/// HOST command support 
		/// </summary>
		/// <remarks><para>
		/// Support for remote host specification when the server hosts multiple domains..
		/// </para></remarks>
		Host = 0x00000200,

		/// <summary>
		/// UTF-8 support 
		/// </summary>
		/// <remarks><para>
		/// As described in "FTP Extensions for non-ASCII codesets" (IETF Internet Draft). This features is now standardized in RFC 2640
		/// </para></remarks>
		UTF8 = 0x00000400,
		
		/// <summary>
		/// EPSV command support 
		/// </summary>
		/// <remarks><para>
		/// As described in RFC 2428: FTP Extensions for IPv6 and NATs, section 3
		/// </para></remarks>
		ExtendedPassiveMode = 0x00000800,

		/// <summary>
		/// All extended FTP features 
		/// </summary>
		All = (0x00000001 | 0x00000002 | 0x00000004 | 0x00000008 | 0x00000010
					| 0x00000020 | 0x00000040 | 0x00000080 | 0x00000100 | 0x00000200
					| 0x00000400 | 0x00000800),
	}
}
