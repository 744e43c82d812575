/*
 * Resumption methods; None is zero, so unset fields mean no resumption.
 */
namespace ccwsx
{
	using Rebex;
	using Rebex.Net;

	internal enum ResumptionMode : int { None = 0, SessionId = 1, Ticket = 2, Psk = 3, EarlyData = 4 }
}
