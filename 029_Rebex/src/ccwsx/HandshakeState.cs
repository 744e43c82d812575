/*
 * Handshake progress; Initial is zero, so a new field starts as Initial.
 */
namespace ccwsx
{
	internal enum HandshakeState : int { Initial = 0, InProgress = 1, Completed = 2, Failed = 3 }
}
