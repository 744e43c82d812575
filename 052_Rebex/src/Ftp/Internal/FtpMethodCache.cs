/*
 * Resolves MethodInfo handles for public members of Rebex.Net.Ftp and FtpWebRequest once and
 * exposes them as static read-only fields. Each lookup passes an exact parameter type array to
 * Type.GetMethod, which selects one overload among methods sharing a name; an empty array selects
 * the parameterless overload. When no public method matches the exact list, GetMethod returns null
 * and the field stays null. The fields are set by the static initializer, and the private
 * constructor means the class is never instantiated.
 */
using System;
using System.Reflection;
using System.IO;
using Rebex;
using Rebex.Net;

namespace Ftp.Internal {
	// Ftp.cs, FtpWebRequest.cs

	/// <exclude/>
	internal sealed class FtpMethodCache
	{
		// Ftp overloaded methods
		public static readonly MethodInfo Disconnect = typeof(Rebex.Net.Ftp).GetMethod("Disconnect", new Type[0]);
		/// <summary>
		/// Both arguments are strings, so only an overload taking exactly two strings matches.
		/// </summary>
		public static readonly MethodInfo Rename = typeof(Rebex.Net.Ftp).GetMethod("Rename", new Type[2] { typeof(string), typeof(string) });
		public static readonly MethodInfo GetRawList = typeof(Rebex.Net.Ftp).GetMethod("GetRawList", new Type[2] { typeof(string), typeof(FtpListingType) });
		public static readonly MethodInfo GetList = typeof(Rebex.Net.Ftp).GetMethod("GetList", new Type[1] { typeof(string) });
		public static readonly MethodInfo Login = typeof(Rebex.Net.Ftp).GetMethod("Login", new Type[2] { typeof(string), typeof(string) });
		/// <summary>
		/// The field name separates this two-argument Connect from the four-argument Connect that
		/// ConnectSecure resolves; both share the method name.
		/// </summary>
		public static readonly MethodInfo ConnectBasic = typeof(Rebex.Net.Ftp).GetMethod("Connect", new Type[2] { typeof(string), typeof(int) });
		public static readonly MethodInfo SetTransferType = typeof(Rebex.Net.Ftp).GetMethod("SetTransferType", new Type[1] { typeof(FtpTransferType) });
		public static readonly MethodInfo SendCommand = typeof(Rebex.Net.Ftp).GetMethod("SendCommand", new Type[1] { typeof(string) });
		/// <summary>
		/// new Type[0] selects the parameterless ReadResponse, not any overload taking arguments.
		/// </summary>
		public static readonly MethodInfo ReadResponse = typeof(Rebex.Net.Ftp).GetMethod("ReadResponse", new Type[0]);
		public static readonly MethodInfo Logoff = typeof(Rebex.Net.Ftp).GetMethod("Logoff", new Type[0]);
		/// <summary>
		/// Download and upload streams are looked up with the same (string, SeekOrigin, long) list
		/// and differ only in method name.
		/// </summary>
		public static readonly MethodInfo GetDownloadStream = typeof(Rebex.Net.Ftp).GetMethod("GetDownloadStream", new Type[3] { typeof(string), typeof(SeekOrigin), typeof(long) });
		public static readonly MethodInfo GetUploadStream = typeof(Rebex.Net.Ftp).GetMethod("GetUploadStream", new Type[3] { typeof(string), typeof(SeekOrigin), typeof(long) });
		public static readonly MethodInfo Reinitialize = typeof(Rebex.Net.Ftp).GetMethod("Reinitialize", new Type[0]);
		public static readonly MethodInfo KeepAlive = typeof(Rebex.Net.Ftp).GetMethod("KeepAlive", new Type[0]);
		public static readonly MethodInfo GetSystemName = typeof(Rebex.Net.Ftp).GetMethod("GetSystemName", new Type[0]);
		public static readonly MethodInfo Site = typeof(Rebex.Net.Ftp).GetMethod("Site", new Type[1] { typeof(string) });
		public static readonly MethodInfo DeleteFile = typeof(Rebex.Net.Ftp).GetMethod("DeleteFile", new Type[1] { typeof(string) });
		public static readonly MethodInfo ChangeDirectory = typeof(Rebex.Net.Ftp).GetMethod("ChangeDirectory", new Type[1] { typeof(string) });
		public static readonly MethodInfo CreateDirectory = typeof(Rebex.Net.Ftp).GetMethod("CreateDirectory", new Type[1] { typeof(string) });
		public static readonly MethodInfo RemoveDirectory = typeof(Rebex.Net.Ftp).GetMethod("RemoveDirectory", new Type[1] { typeof(string) });
		public static readonly MethodInfo GetCurrentDirectory = typeof(Rebex.Net.Ftp).GetMethod("GetCurrentDirectory", new Type[0]);
		public static readonly MethodInfo GetFileLength = typeof(Rebex.Net.Ftp).GetMethod("GetFileLength", new Type[1] { typeof(string) });
		public static readonly MethodInfo GetFileDateTime = typeof(Rebex.Net.Ftp).GetMethod("GetFileDateTime", new Type[1] { typeof(string) });
		public static readonly MethodInfo SetFileDateTime = typeof(Rebex.Net.Ftp).GetMethod("SetFileDateTime", new Type[2] { typeof(string), typeof(DateTime) });
		/// <summary>
		/// PutFile has a Stream-based and a path-based overload; they differ in the first parameter
		/// type and in count, four versus five.
		/// </summary>
		public static readonly MethodInfo PutFileStream = typeof(Rebex.Net.Ftp).GetMethod("PutFile", new Type[4] { typeof(Stream), typeof(string), typeof(long), typeof(long) });
		public static readonly MethodInfo PutFilePath = typeof(Rebex.Net.Ftp).GetMethod("PutFile", new Type[5] { typeof(string), typeof(string), typeof(long), typeof(long), typeof(long) });
		/// <summary>
		/// AppendFile follows the same split: the Stream overload has three parameters and the path
		/// overload four.
		/// </summary>
		public static readonly MethodInfo AppendFileStream = typeof(Rebex.Net.Ftp).GetMethod("AppendFile", new Type[3] { typeof(Stream), typeof(string), typeof(long) });
		public static readonly MethodInfo AppendFilePath = typeof(Rebex.Net.Ftp).GetMethod("AppendFile", new Type[4] { typeof(string), typeof(string), typeof(long), typeof(long) });
		/// <summary>
		/// Each of these PutUniqueFile overloads takes one argument, so the Stream versus string
		/// type alone decides which one is returned.
		/// </summary>
		public static readonly MethodInfo PutUniqueFileStream = typeof(Rebex.Net.Ftp).GetMethod("PutUniqueFile", new Type[1] { typeof(Stream) });
		public static readonly MethodInfo PutUniqueFilePath = typeof(Rebex.Net.Ftp).GetMethod("PutUniqueFile", new Type[1] { typeof(string) });
		/// <summary>
		/// GetFile mirrors that pattern, with the remote path first and a local Stream or path
		/// second.
		/// </summary>
		public static readonly MethodInfo GetFileStream = typeof(Rebex.Net.Ftp).GetMethod("GetFile", new Type[3] { typeof(string), typeof(Stream), typeof(long) });
		public static readonly MethodInfo GetFilePath = typeof(Rebex.Net.Ftp).GetMethod("GetFile", new Type[4] { typeof(string), typeof(string), typeof(long), typeof(long) });
		public static readonly MethodInfo FileExists = typeof(Rebex.Net.Ftp).GetMethod("FileExists", new Type[1] { typeof(string) });
		public static readonly MethodInfo DirectoryExists = typeof(Rebex.Net.Ftp).GetMethod("DirectoryExists", new Type[1] { typeof(string) });
		/// <summary>
		/// Matches only when TlsParameters and FtpSecurity follow host and port in this order.
		/// </summary>
		public static readonly MethodInfo ConnectSecure = typeof(Rebex.Net.Ftp).GetMethod("Connect", new Type[4] { typeof(string), typeof(int), typeof(TlsParameters), typeof(FtpSecurity) });
		public static readonly MethodInfo Secure = typeof(Rebex.Net.Ftp).GetMethod("Secure", new Type[2] { typeof(TlsParameters), typeof(FtpSecureUpgradeType) });
		public static readonly MethodInfo ClearCommandChannel = typeof(Rebex.Net.Ftp).GetMethod("ClearCommandChannel", new Type[0]);
		// FtpWebRequest overloaded methods
		public static readonly MethodInfo GetResponse = typeof(FtpWebRequest).GetMethod("GetResponse", new Type[0]);
		public static readonly MethodInfo GetRequestStream = typeof(FtpWebRequest).GetMethod("GetRequestStream", new Type[0]);
		///ranges
		public static readonly MethodInfo CalculateLocalChecksumPathBasic = typeof(Rebex.Net.Ftp).GetMethod("CalculateLocalChecksum", new Type[2] { typeof(FtpChecksumType), typeof(string) });
		public static readonly MethodInfo CalculateLocalChecksumPath = typeof(Rebex.Net.Ftp).GetMethod("CalculateLocalChecksum", new Type[4] { typeof(FtpChecksumType), typeof(string), typeof(long), typeof(long) });
		public static readonly MethodInfo CalculateLocalChecksumStreamBasic = typeof(Rebex.Net.Ftp).GetMethod("CalculateLocalChecksum", new Type[2] { typeof(FtpChecksumType), typeof(Stream) });
		public static readonly MethodInfo CalculateLocalChecksumStream = typeof(Rebex.Net.Ftp).GetMethod("CalculateLocalChecksum", new Type[3] { typeof(FtpChecksumType), typeof(Stream), typeof(long) });
		// Misc
		public static readonly MethodInfo PutFiles = typeof(Rebex.Net.Ftp).GetMethod("PutFiles", new Type[4] { typeof(string), typeof(string), typeof(FtpBatchTransferOptions), typeof(FtpActionOnExistingFiles) });
		public static readonly MethodInfo GetFiles = typeof(Rebex.Net.Ftp).GetMethod("GetFiles", new Type[4] { typeof(string), typeof(string), typeof(FtpBatchTransferOptions), typeof(FtpActionOnExistingFiles) });
		/// <summary>
		/// The first parameter is another Ftp instance.
		/// </summary>
		public static readonly MethodInfo CopyToAnotherServer = typeof(Rebex.Net.Ftp).GetMethod("CopyToAnotherServer", new Type[3] { typeof(Rebex.Net.Ftp), typeof(string), typeof(string) });

		/// <summary>
		/// Private, so the class cannot be created; all its members are static.
		/// </summary>
		private FtpMethodCache()
		{
		}
	}
}
