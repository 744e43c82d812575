/*
 * FTP command verbs, numbered from 0 in the listed order.
 */
namespace aymjo
{
	internal enum FtpCommand
	{
		Abor,
		Acct,
		Allo,
		Appe,
		Cdup,
		Cwd,
		Dele,
		Feat,
		List,
		Mdtm,
		Mkd,
		Mlsd,
		Mode,
		Nlst,
		Noop,
		Opts,
		Pass,
		Pasv,
		Port,
		Pwd,
		Quit,
		Rest,
		Retr,
		Stor
	}
}
