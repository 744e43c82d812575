/*
 * An interface exposing kytnk-wrapped yaocs and Socket properties.
 */
namespace egurq
{
	internal interface ncbzb
	{
		kytnk<yaocs> oypdu { get; }

		kytnk<System.Net.Sockets.Socket> rqklj { get; }
	}
}
