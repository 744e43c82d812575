/*
 * Server products that can be told apart; Unknown is the zero default.
 */
namespace FtpInternal
{
	enum ServerType{
		Unknown = 0,
		GlobalScape,
		ConnectEnterpriseUnix,
		WsFtp,
		Nofeel,
		FileZilla,
		Gene6,
		MsFtp7,
		Tumbleweed,
		MsFtp5,
		Xfb,
		Zftp,
		Servu,
		VsFtpd,
		VShell,
		EdiPubnet
	}
}
