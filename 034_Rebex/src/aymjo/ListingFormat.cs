/*
 * Directory listing formats; Unknown is value 0 and the default.
 */
namespace aymjo
{
	internal enum ListingFormat
	{
		Unknown,
		Unix,
		Windows,
		MachineList
	}
}
