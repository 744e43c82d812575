/*
 * Delegate that checks a username and password, returning a sermo of bool.
 */
namespace ccwsx
{
	using Rebex.Net;
	using System.Security.Cryptography.X509Certificates;

	internal delegate sermo<bool> CredentialsValidator(
		string username,
		string password);
}
