using Rebex.Net;
using System;
using System.IO;

namespace Rebex.Legacy
{
	/// <summary>
	/// Provides the legacy Begin* and End* asynchronous extension methods for <see cref="Scp"/>.
	/// </summary>
	public static class ScpExtensions
	{
		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginConnect"]/member[@name="M:ScpExtensions.BeginConnect(Rebex.Net.Scp,System.String,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginConnect(this Scp instance, string serverName, AsyncCallback? callback, object? state) =>
			instance.BeginConnect(serverName, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginConnect"]/member[@name="M:ScpExtensions.BeginConnect(Rebex.Net.Scp,System.String,System.Int32,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginConnect(this Scp instance, string serverName, int serverPort, AsyncCallback? callback, object? state) =>
			instance.BeginConnect(serverName, serverPort, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_EndConnect"]/member[@name="M:ScpExtensions.EndConnect(Rebex.Net.Scp,System.IAsyncResult)"]/*' />
		public static void EndConnect(this Scp instance, IAsyncResult asyncResult) =>
			instance.EndConnect(asyncResult);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginDisconnect"]/member[@name="M:ScpExtensions.BeginDisconnect(Rebex.Net.Scp,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginDisconnect(this Scp instance, AsyncCallback? callback, object? state) =>
			instance.BeginDisconnect(callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_EndDisconnect"]/member[@name="M:ScpExtensions.EndDisconnect(Rebex.Net.Scp,System.IAsyncResult)"]/*' />
		public static void EndDisconnect(this Scp instance, IAsyncResult asyncResult) =>
			instance.EndDisconnect(asyncResult);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginLogin"]/member[@name="M:ScpExtensions.BeginLogin(Rebex.Net.Scp,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginLogin(this Scp instance, AsyncCallback? callback, object? state) =>
			instance.BeginLogin(callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginLogin_String"]/member[@name="M:ScpExtensions.BeginLogin(Rebex.Net.Scp,System.String,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginLogin(this Scp instance, string userName, AsyncCallback? callback, object? state) =>
			instance.BeginLogin(userName, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginLogin_String_String"]/member[@name="M:ScpExtensions.BeginLogin(Rebex.Net.Scp,System.String,System.String,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginLogin(this Scp instance, string userName, string password, AsyncCallback? callback, object? state) =>
			instance.BeginLogin(userName, password, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginLogin_String_SshPrivateKey"]/member[@name="M:ScpExtensions.BeginLogin(Rebex.Net.Scp,System.String,Rebex.Net.SshPrivateKey,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginLogin(this Scp instance, string userName, SshPrivateKey privateKey, AsyncCallback? callback, object? state) =>
			instance.BeginLogin(userName, privateKey, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginLogin_String_SshAuthenticationAgent"]/member[@name="M:ScpExtensions.BeginLogin(Rebex.Net.Scp,System.String,Rebex.Net.SshAuthenticationAgent,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginLogin(this Scp instance, string userName, SshAuthenticationAgent sshAuthenticationAgent, AsyncCallback? callback, object? state) =>
			instance.BeginLogin(userName, sshAuthenticationAgent, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginLogin_String_String_SshAuthenticationAgent"]/member[@name="M:ScpExtensions.BeginLogin(Rebex.Net.Scp,System.String,System.String,Rebex.Net.SshAuthenticationAgent,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginLogin(this Scp instance, string userName, string password, SshAuthenticationAgent sshAuthenticationAgent, AsyncCallback? callback, object? state) =>
			instance.BeginLogin(userName, password, sshAuthenticationAgent, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginLogin_String_String_SshPrivateKey"]/member[@name="M:ScpExtensions.BeginLogin(Rebex.Net.Scp,System.String,System.String,Rebex.Net.SshPrivateKey,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginLogin(this Scp instance, string userName, string password, SshPrivateKey privateKey, AsyncCallback? callback, object? state) =>
			instance.BeginLogin(userName, password, privateKey, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginLogin_SshGssApiCredentials"]/member[@name="M:ScpExtensions.BeginLogin(Rebex.Net.Scp,Rebex.Net.SshGssApiCredentials,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginLogin(this Scp instance, SshGssApiCredentials credentials, AsyncCallback? callback, object? state) =>
			instance.BeginLogin(credentials, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_EndLogin"]/member[@name="M:ScpExtensions.EndLogin(Rebex.Net.Scp,System.IAsyncResult)"]/*' />
		public static void EndLogin(this Scp instance, IAsyncResult asyncResult) =>
			instance.EndLogin(asyncResult);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginUpload"]/member[@name="M:ScpExtensions.BeginUpload(Rebex.Net.Scp,System.String,System.String,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginUpload(this Scp instance, string localPath, string remotePath, AsyncCallback? callback, object? state) =>
			instance.BeginUpload(localPath, remotePath, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_EndUpload"]/member[@name="M:ScpExtensions.EndUpload(Rebex.Net.Scp,System.IAsyncResult)"]/*' />
		public static void EndUpload(this Scp instance, IAsyncResult asyncResult) =>
			instance.EndUpload(asyncResult);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginDownload"]/member[@name="M:ScpExtensions.BeginDownload(Rebex.Net.Scp,System.String,System.String,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginDownload(this Scp instance, string remotePath, string localPath, AsyncCallback? callback, object? state) =>
			instance.BeginDownload(remotePath, localPath, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_EndDownload"]/member[@name="M:ScpExtensions.EndDownload(Rebex.Net.Scp,System.IAsyncResult)"]/*' />
		public static void EndDownload(this Scp instance, IAsyncResult asyncResult) =>
			instance.EndDownload(asyncResult);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginCreateDirectory"]/member[@name="M:ScpExtensions.BeginCreateDirectory(Rebex.Net.Scp,System.String,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginCreateDirectory(this Scp instance, string remotePath, AsyncCallback? callback, object? state) =>
			instance.BeginCreateDirectory(remotePath, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_EndCreateDirectory"]/member[@name="M:ScpExtensions.EndCreateDirectory(Rebex.Net.Scp,System.IAsyncResult)"]/*' />
		public static void EndCreateDirectory(this Scp instance, IAsyncResult asyncResult) =>
			instance.EndCreateDirectory(asyncResult);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginPutFile_Stream"]/member[@name="M:ScpExtensions.BeginPutFile(Rebex.Net.Scp,System.IO.Stream,System.String,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginPutFile(this Scp instance, Stream sourceStream, string remotePath, AsyncCallback? callback, object? state) =>
			instance.BeginPutFile(sourceStream, remotePath, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginPutFile_String"]/member[@name="M:ScpExtensions.BeginPutFile(Rebex.Net.Scp,System.String,System.String,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginPutFile(this Scp instance, string localPath, string remotePath, AsyncCallback? callback, object? state) =>
			instance.BeginPutFile(localPath, remotePath, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_EndPutFile"]/member[@name="M:ScpExtensions.EndPutFile(Rebex.Net.Scp,System.IAsyncResult)"]/*' />
		public static long EndPutFile(this Scp instance, IAsyncResult asyncResult) => instance.EndPutFile(asyncResult);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginGetFile_String_String"]/member[@name="M:ScpExtensions.BeginGetFile(Rebex.Net.Scp,System.String,System.String,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginGetFile(this Scp instance, string remotePath, string localPath, AsyncCallback? callback, object? state) =>
			instance.BeginGetFile(remotePath, localPath, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_BeginGetFile_String_Stream"]/member[@name="M:ScpExtensions.BeginGetFile(Rebex.Net.Scp,System.String,System.IO.Stream,System.AsyncCallback,System.Object)"]/*' />
		public static IAsyncResult BeginGetFile(this Scp instance, string remotePath, Stream outputStream, AsyncCallback? callback, object? state) =>
			instance.BeginGetFile(remotePath, outputStream, callback, state);

		/// <include file='docs.xml' path='docs/instance[@name="ScpEx_EndGetFile"]/member[@name="M:ScpExtensions.EndGetFile(Rebex.Net.Scp,System.IAsyncResult)"]/*' />
		public static long EndGetFile(this Scp instance, IAsyncResult asyncResult) => instance.EndGetFile(asyncResult);
	}
}
