/*
 * Declares a delegate taking a username and password and returning thvwn<bool>.
 */
namespace TlsInternals
{
	internal delegate thvwn<bool> PasswordAuthenticationHandler(string username, string password);
}
