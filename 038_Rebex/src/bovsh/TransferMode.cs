/*
 * Six transfer modes numbered from 0 to 5 in order.
 */
namespace bovsh
{
	public enum TransferMode
	{
		Mode0,
		Mode1,
		Mode2,
		Mode3,
		Mode4,
		Mode5
	}
}
