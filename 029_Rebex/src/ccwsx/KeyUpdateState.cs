/*
 * Key update progress, numbered in order from None 0 to Completed 3.
 */
namespace ccwsx
{
	using Rebex.Net.Tls13;
	using System.Net.Cache;

	internal enum KeyUpdateState : int { None = 0, Requested = 1, Sent = 2, Completed = 3 }
}
