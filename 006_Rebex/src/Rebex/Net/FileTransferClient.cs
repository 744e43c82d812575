// Written from its caller, 006's FileTransferSettings (the client it is made for: its Inner, the active protocol's
// client, Ftp or Sftp): one client over 052's Ftp and 055's Sftp, chosen by protocol, with
// the settings handed on (the TLS options to Ftp's TlsParameters, the SSH parameters to Sftp's Connect). It stood in
// no file. The FileTransfer product's licence is checked first (006's descriptor, basaq.ProductInfo, by 038's check).
using System;
using System.IO;

namespace Rebex.Net
{
	/// <summary>
	/// The protocol a <see cref="FileTransferClient"/> connects with.
	/// </summary>
	public enum FileTransferProtocol
	{
		Ftp = 0,
		Sftp = 1,
	}

	/// <summary>
	/// A file transfer client: FTP or SFTP, chosen when it connects; the same calls run over either.
	/// </summary>
	public class FileTransferClient : IDisposable
	{
		private FileTransferSettings settings;
		private Ftp ftp;
		private object inner;

		public FileTransferClient()
		{
			przdo.vdyep.onwkl(basaq.ProductInfo.Create());
			Initialize();
		}

		private void Initialize()
		{
			settings = new FileTransferSettings(this);
			Timeout = 60000;
		}

		/// <summary>
		/// The settings of both protocols; those of the protocol in use are handed on to its client.
		/// </summary>
		public FileTransferSettings Settings
		{
			get { return settings; }
		}

		/// <summary>
		/// Time-out of each operation in milliseconds (60 s by default).
		/// </summary>
		public int Timeout { get; set; }

		/// <summary>
		/// The protocol's client while connected (Ftp or Sftp), else null.
		/// </summary>
		internal object Inner
		{
			get { return inner; }
		}

		/// <summary>
		/// Connects with the given protocol (for FTP, with the given TLS security).
		/// </summary>
		public void Connect(string serverName, int serverPort, FileTransferProtocol protocol, FtpSecurity security = FtpSecurity.Unsecure)
		{
			if (inner != null)
				throw new InvalidOperationException("Already connected.");
			switch (protocol)
			{
				case FileTransferProtocol.Ftp:
					if (ftp == null)
						ftp = new Ftp();
					ftp.Timeout = Timeout;
					TlsParameters tls = ftp.TlsParameters;
					tls.Version = settings.SslAllowedVersions;
					tls.CommonName = settings.SslServerName;
					if (settings.SslServerCertificateVerifier != null)
						tls.CertificateVerifier = settings.SslServerCertificateVerifier;
					tls.CertificateRequestHandler = settings.SslClientCertificateRequestHandler;
					ftp.Connect(serverName, serverPort, security);
					inner = ftp;
					settings.Inner = new FtpSettings();
					break;
				case FileTransferProtocol.Sftp:
					Sftp sftp = new Sftp();
					sftp.Timeout = Timeout;
					sftp.Connect(serverName, serverPort, settings.SshParameters);
					inner = sftp;
					settings.Inner = new SftpSettings();
					break;
				default:
					throw new ArgumentOutOfRangeException("protocol", protocol, "Unsupported protocol.");
			}
		}

		public void Login(string userName, string password)
		{
			if (inner is Ftp)
				((Ftp)inner).Login(userName, password);
			else if (inner is Sftp)
				((Sftp)inner).Login(userName, password);
			else
				throw NotConnected();
		}

		/// <summary>
		/// The names of the items of a remote folder (the current one when null).
		/// </summary>
		public string[] GetNameList(string remotePath = null)
		{
			if (inner is Ftp)
				return ((Ftp)inner).GetNameList(remotePath);
			if (inner is Sftp)
				return ((Sftp)inner).GetNameList(remotePath);
			throw NotConnected();
		}

		public long PutFile(Stream inputStream, string remotePath)
		{
			if (inner is Ftp)
				return ((Ftp)inner).PutFile(inputStream, remotePath);
			if (inner is Sftp)
				return ((Sftp)inner).PutFile(inputStream, remotePath);
			throw NotConnected();
		}

		public long GetFile(string remotePath, Stream outputStream)
		{
			if (inner is Ftp)
				return ((Ftp)inner).GetFile(remotePath, outputStream);
			if (inner is Sftp)
				return ((Sftp)inner).GetFile(remotePath, outputStream);
			throw NotConnected();
		}

		public void DeleteFile(string remotePath)
		{
			if (inner is Ftp)
				((Ftp)inner).DeleteFile(remotePath);
			else if (inner is Sftp)
				((Sftp)inner).DeleteFile(remotePath);
			else
				throw NotConnected();
		}

		public void Disconnect()
		{
			object current = inner;
			inner = null;
			settings.Inner = null;
			if (current is Ftp)
				((Ftp)current).Disconnect();
			else if (current is Sftp)
				((Sftp)current).Dispose();
		}

		public void Dispose()
		{
			if (inner != null)
				Disconnect();
		}

		private static InvalidOperationException NotConnected()
		{
			return new InvalidOperationException("Not connected.");
		}
	}
}
