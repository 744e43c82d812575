/*
 * Looks up public methods of the Ftp client class, and two methods of FtpWebRequest, by reflection
 * and keeps each one as a MethodInfo. Each lookup uses a method name plus a parameter-type list.
 * Every member is a static readonly field set by the type initializer, so all lookups run together
 * the first time the class is touched. After that, the same MethodInfo objects are shared and can
 * only be read. Overloads that share a name, such as Connect, PutFile, AppendFile, GetFile,
 * PutUniqueFile and CalculateLocalChecksum, each get their own field, and the field name tells
 * which signature was picked.
 */
using System.Reflection;
using System;
using Rebex.Net;

namespace wWGvS
{
	/// <summary>
	/// Sealed and holding only static fields, the class works purely as a shared lookup table of
	/// method handles.
	/// </summary>
	sealed class hDuRA
	{
		/// <summary>
		/// The private constructor stops instances from being created, since every field is static.
		/// </summary>
		private hDuRA() { }

		/// <summary>
		/// An empty Type array picks the overload with no parameters. GetMethod returns null when
		/// no public method fits the name and types, so a renamed or re-typed method leaves its
		/// field null instead of failing the type initializer.
		/// </summary>
		public static readonly MethodInfo Disconnect = typeof(Ftp).GetMethod("Disconnect", new Type[]
		{

		});

		public static readonly MethodInfo Rename = typeof(Ftp).GetMethod("Rename", new Type[]
		{
			typeof(string),
			typeof(string)
		});

		public static readonly MethodInfo GetRawList = typeof(Ftp).GetMethod("GetRawList", new Type[]
		{
			typeof(string),
			typeof(FtpListingType)
		});

		public static readonly MethodInfo GetList = typeof(Ftp).GetMethod("GetList", new Type[]
		{
			typeof(string)
		});

		public static readonly MethodInfo Login = typeof(Ftp).GetMethod("Login", new Type[]
		{
			typeof(string),
			typeof(string),
			typeof(string)
		});

		/// <summary>
		/// ConnectBasic and ConnectSecure both look up "Connect". Only the type lists tell them
		/// apart: (string, int) here, and (string, int, TlsParameters, FtpSecurity) for
		/// ConnectSecure.
		/// </summary>
		public static readonly MethodInfo ConnectBasic = typeof(Ftp).GetMethod("Connect", new Type[]
		{
			typeof(string),
			typeof(int)
		});

		public static readonly MethodInfo SetTransferType = typeof(Ftp).GetMethod("SetTransferType", new Type[]
		{
			typeof(FtpTransferType)
		});

		public static readonly MethodInfo SendCommand = typeof(Ftp).GetMethod("SendCommand", new Type[]
		{
			typeof(string)
		});

		public static readonly MethodInfo ReadResponse = typeof(Ftp).GetMethod("ReadResponse", new Type[]
		{

		});

		public static readonly MethodInfo Logoff = typeof(Ftp).GetMethod("Logoff", new Type[]
		{

		});

		public static readonly MethodInfo GetDownloadStream = typeof(Ftp).GetMethod("GetDownloadStream", new Type[]
		{
			typeof(string),
			typeof(System.IO.SeekOrigin),
			typeof(long)
		});

		public static readonly MethodInfo GetUploadStream = typeof(Ftp).GetMethod("GetUploadStream", new Type[]
		{
			typeof(string),
			typeof(System.IO.SeekOrigin),
			typeof(long)
		});

		public static readonly MethodInfo Reinitialize = typeof(Ftp).GetMethod("Reinitialize", new Type[]
		{

		});

		public static readonly MethodInfo KeepAlive = typeof(Ftp).GetMethod("KeepAlive", new Type[]
		{

		});

		public static readonly MethodInfo GetSystemName = typeof(Ftp).GetMethod("GetSystemName", new Type[]
		{

		});

		public static readonly MethodInfo Site = typeof(Ftp).GetMethod("Site", new Type[]
		{
			typeof(string)
		});

		public static readonly MethodInfo DeleteFile = typeof(Ftp).GetMethod("DeleteFile", new Type[]
		{
			typeof(string)
		});

		public static readonly MethodInfo ChangeDirectory = typeof(Ftp).GetMethod("ChangeDirectory", new Type[]
		{
			typeof(string)
		});

		public static readonly MethodInfo CreateDirectory = typeof(Ftp).GetMethod("CreateDirectory", new Type[]
		{
			typeof(string)
		});

		public static readonly MethodInfo RemoveDirectory = typeof(Ftp).GetMethod("RemoveDirectory", new Type[]
		{
			typeof(string)
		});

		public static readonly MethodInfo GetCurrentDirectory = typeof(Ftp).GetMethod("GetCurrentDirectory", new Type[]
		{

		});

		public static readonly MethodInfo GetFileLength = typeof(Ftp).GetMethod("GetFileLength", new Type[]
		{
			typeof(string)
		});

		public static readonly MethodInfo GetFileDateTime = typeof(Ftp).GetMethod("GetFileDateTime", new Type[]
		{
			typeof(string)
		});

		public static readonly MethodInfo SetFileDateTime = typeof(Ftp).GetMethod("SetFileDateTime", new Type[]
		{
			typeof(string),
			typeof(DateTime)
		});

		/// <summary>
		/// PutFileStream and PutFilePath both resolve "PutFile". The stream overload is (Stream,
		/// string, long, long), while the path overload is (string, string, long, long, long): it
		/// has a string in first place and one extra long.
		/// </summary>
		public static readonly MethodInfo PutFileStream = typeof(Ftp).GetMethod("PutFile", new Type[]
		{
			typeof(System.IO.Stream),
			typeof(string),
			typeof(long),
			typeof(long)
		});

		public static readonly MethodInfo PutFilePath = typeof(Ftp).GetMethod("PutFile", new Type[]
		{
			typeof(string),
			typeof(string),
			typeof(long),
			typeof(long),
			typeof(long)
		});

		/// <summary>
		/// AppendFile is split the same way. The stream form takes (Stream, string, long), and the
		/// path form takes (string, string, long, long).
		/// </summary>
		public static readonly MethodInfo AppendFileStream = typeof(Ftp).GetMethod("AppendFile", new Type[]
		{
			typeof(System.IO.Stream),
			typeof(string),
			typeof(long)
		});

		public static readonly MethodInfo AppendFilePath = typeof(Ftp).GetMethod("AppendFile", new Type[]
		{
			typeof(string),
			typeof(string),
			typeof(long),
			typeof(long)
		});

		/// <summary>
		/// PutUniqueFile has two one-parameter overloads. They differ only in whether that
		/// parameter is a Stream or a string.
		/// </summary>
		public static readonly MethodInfo PutUniqueFileStream = typeof(Ftp).GetMethod("PutUniqueFile", new Type[]
		{
			typeof(System.IO.Stream)
		});

		public static readonly MethodInfo PutUniqueFilePath = typeof(Ftp).GetMethod("PutUniqueFile", new Type[]
		{
			typeof(string)
		});

		/// <summary>
		/// For GetFile the remote name comes first, followed by either a Stream or a local path
		/// string. The path overload takes one more long than the stream overload.
		/// </summary>
		public static readonly MethodInfo GetFileStream = typeof(Ftp).GetMethod("GetFile", new Type[]
		{
			typeof(string),
			typeof(System.IO.Stream),
			typeof(long)
		});

		public static readonly MethodInfo GetFilePath = typeof(Ftp).GetMethod("GetFile", new Type[]
		{
			typeof(string),
			typeof(string),
			typeof(long),
			typeof(long)
		});

		public static readonly MethodInfo FileExists = typeof(Ftp).GetMethod("FileExists", new Type[]
		{
			typeof(string)
		});

		public static readonly MethodInfo DirectoryExists = typeof(Ftp).GetMethod("DirectoryExists", new Type[]
		{
			typeof(string)
		});

		public static readonly MethodInfo ConnectSecure = typeof(Ftp).GetMethod("Connect", new Type[]
		{
			typeof(string),
			typeof(int),
			typeof(TlsParameters),
			typeof(FtpSecurity)
		});

		public static readonly MethodInfo Secure = typeof(Ftp).GetMethod("Secure", new Type[]
		{
			typeof(TlsParameters),
			typeof(FtpSecureUpgradeType)
		});

		public static readonly MethodInfo ClearCommandChannel = typeof(Ftp).GetMethod("ClearCommandChannel", new Type[]
		{

		});

		/// <summary>
		/// GetResponse and GetRequestStream are looked up on FtpWebRequest rather than Ftp. They
		/// hold handles to that type's parameterless methods.
		/// </summary>
		public static readonly MethodInfo GetResponse = typeof(FtpWebRequest).GetMethod("GetResponse", new Type[]
		{

		});

		public static readonly MethodInfo GetRequestStream = typeof(FtpWebRequest).GetMethod("GetRequestStream", new Type[]
		{

		});

		/// <summary>
		/// CalculateLocalChecksum is resolved four times. The Basic fields take only the checksum
		/// type and a path or stream, while the other two add trailing long parameters (two for the
		/// path form, one for the stream form).
		/// </summary>
		public static readonly MethodInfo CalculateLocalChecksumPathBasic = typeof(Ftp).GetMethod("CalculateLocalChecksum", new Type[]
		{
			typeof(FtpChecksumType),
			typeof(string)
		});

		public static readonly MethodInfo CalculateLocalChecksumPath = typeof(Ftp).GetMethod("CalculateLocalChecksum", new Type[]
		{
			typeof(FtpChecksumType),
			typeof(string),
			typeof(long),
			typeof(long)
		});

		public static readonly MethodInfo CalculateLocalChecksumStreamBasic = typeof(Ftp).GetMethod("CalculateLocalChecksum", new Type[]
		{
			typeof(FtpChecksumType),
			typeof(System.IO.Stream)
		});

		public static readonly MethodInfo CalculateLocalChecksumStream = typeof(Ftp).GetMethod("CalculateLocalChecksum", new Type[]
		{
			typeof(FtpChecksumType),
			typeof(System.IO.Stream),
			typeof(long)
		});

		public static readonly MethodInfo PutFiles = typeof(Ftp).GetMethod("PutFiles", new Type[]
		{
			typeof(string),
			typeof(string),
			typeof(FtpBatchTransferOptions),
			typeof(FtpActionOnExistingFiles)
		});

		public static readonly MethodInfo GetFiles = typeof(Ftp).GetMethod("GetFiles", new Type[]
		{
			typeof(string),
			typeof(string),
			typeof(FtpBatchTransferOptions),
			typeof(FtpActionOnExistingFiles)
		});

		/// <summary>
		/// CopyToAnotherServer's first parameter type is Ftp itself, so the method takes a second
		/// client instance along with two strings.
		/// </summary>
		public static readonly MethodInfo CopyToAnotherServer = typeof(Ftp).GetMethod("CopyToAnotherServer", new Type[]
		{
			typeof(Ftp),
			typeof(string),
			typeof(string)
		});
	}
}
