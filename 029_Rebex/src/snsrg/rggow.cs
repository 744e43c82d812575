/*
 * Delegate that takes a username and a password and returns an isnhw<bool>.
 */
namespace snsrg
{
internal delegate isnhw<bool> PasswordAuthenticator(string username, string password);
}
