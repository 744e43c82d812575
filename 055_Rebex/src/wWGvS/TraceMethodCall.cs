/*
 * Keeps reflection handles for a set of public Sftp methods, each found by name and exact
 * parameter types so that the intended overload is picked. The fields are static readonly, so each
 * lookup runs at most once, before the fields are first read.
 */
using System;

namespace wWGvS
{
	/// <summary>
	/// Sealed and with a private constructor, so it serves only as a holder of these fields.
	/// </summary>
	sealed class TraceMethodCall
	{
		/// <summary>
		/// An empty Type array selects the overload with no parameters. If no public method matches
		/// a name and signature, Type.GetMethod returns null and the field stays null instead of
		/// failing at startup.
		/// </summary>
		public static readonly System.Reflection.MethodInfo Disconnect																	= typeof(Rebex.Net.Sftp).GetMethod("Disconnect", new Type[]{});
		public static readonly System.Reflection.MethodInfo Rename																		= typeof(Rebex.Net.Sftp).GetMethod("Rename", new Type[]{typeof(string), typeof(string)});
		/// <summary>
		/// Uses the GetMethod overload that also takes parameter modifiers, passed as null, which
		/// still selects by name and types as the other lines do.
		/// </summary>
		public static readonly System.Reflection.MethodInfo Login																		= typeof(Rebex.Net.Sftp).GetMethod("Login", new Type[]{typeof(string), typeof(string), typeof(Rebex.Net.SshPrivateKey)}, null);
		public static readonly System.Reflection.MethodInfo Connect																		= typeof(Rebex.Net.Sftp).GetMethod("Connect", new Type[]{typeof(string), typeof(int), typeof(Rebex.Net.SshParameters)});
		public static readonly System.Reflection.MethodInfo DeleteFile																	= typeof(Rebex.Net.Sftp).GetMethod("DeleteFile", new Type[]{typeof(string)});
		public static readonly System.Reflection.MethodInfo ChangeDirectory																= typeof(Rebex.Net.Sftp).GetMethod("ChangeDirectory", new Type[]{typeof(string)});
		public static readonly System.Reflection.MethodInfo CreateDirectory																= typeof(Rebex.Net.Sftp).GetMethod("CreateDirectory", new Type[]{typeof(string)});
		public static readonly System.Reflection.MethodInfo RemoveDirectory																= typeof(Rebex.Net.Sftp).GetMethod("RemoveDirectory", new Type[]{typeof(string)});
		public static readonly System.Reflection.MethodInfo GetFileLength																= typeof(Rebex.Net.Sftp).GetMethod("GetFileLength", new Type[]{typeof(string)});
		public static readonly System.Reflection.MethodInfo GetFileDateTime																= typeof(Rebex.Net.Sftp).GetMethod("GetFileDateTime", new Type[]{typeof(string)});
		/// <summary>
		/// The two-argument overload is chosen, so a GetInfo that takes only a path is not the one
		/// held here.
		/// </summary>
		public static readonly System.Reflection.MethodInfo GetInfo																		= typeof(Rebex.Net.Sftp).GetMethod("GetInfo", new Type[]{typeof(string), typeof(bool)});
		public static readonly System.Reflection.MethodInfo SetAttributes																= typeof(Rebex.Net.Sftp).GetMethod("SetAttributes", new Type[]{typeof(string), typeof(Rebex.Net.SftpAttributes)});
		public static readonly System.Reflection.MethodInfo ResolveSymlink																= typeof(Rebex.Net.Sftp).GetMethod("ResolveSymlink", new Type[]{typeof(string)});
		public static readonly System.Reflection.MethodInfo DirectoryExists																= typeof(Rebex.Net.Sftp).GetMethod("DirectoryExists", new Type[]{typeof(string)});
		public static readonly System.Reflection.MethodInfo FileExists																	= typeof(Rebex.Net.Sftp).GetMethod("FileExists", new Type[]{typeof(string)});
		public static readonly System.Reflection.MethodInfo SetFileDateTime																= typeof(Rebex.Net.Sftp).GetMethod("SetFileDateTime", new Type[]{typeof(string), typeof(DateTime)});

		private TraceMethodCall() {}
	}
}
