/*
 * One bit per product. The pack members are wider masks, and TotalPack uses int.MaxValue so every
 * product bit is set.
 */
namespace Rebex
{
	internal enum ProductId
	{
		Time = 1,
		Zip = 2,
		Security = 4,
		Ftp = 8,
		Sftp = 16,
		FileServer = 32,
		Mail = 64,
		SshShell = 128,
		Https = 256,
		WebSocket = 512,
		Tls = 1024,
		Syslog = 2048,
		Msg = 4096,
		Graph = 8192,
		Imap = 16384,
		Pop3 = 32768,
		Ews = 65536,
		Smtp = 131072,
		SshPack = 15728816,
		FileTransferPack = 251658296,
		TotalPack = int.MaxValue,
	}
}
