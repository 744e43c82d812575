/*
 * A yes or no answer with Unknown as a third value.
 */
namespace FtpInternal
{
	enum TriState
	{
		No = 0,
		Yes = 1,
		Unknown = 2
	}
}
