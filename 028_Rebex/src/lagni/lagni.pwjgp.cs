/*
 * AuthenticationMethods values made by casting the numbers 8 and 16.
 */
namespace lagni
{
	using Rebex.Net.Servers;

	internal static class pwjgp
	{
		public const AuthenticationMethods avgbj = (AuthenticationMethods)8;

		public const AuthenticationMethods cdnhv = (AuthenticationMethods)16;
	}
}
