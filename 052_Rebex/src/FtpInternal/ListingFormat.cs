/*
 * Kinds of directory listing format, with Unknown as 0 and the rest numbered in order.
 */
namespace FtpInternal
{
	enum ListingFormat
	{
		Unknown = 0,
		Unix,
		Dos,
		EpLf,
		Vms,
		VmsError,
		Custom,
		Mlsd,
		Ibm4690,
		Zos,
		TandemGuardian,
		Transnet,
		As400
	}
}
