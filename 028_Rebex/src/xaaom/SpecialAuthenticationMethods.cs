/*
 * Extra AuthenticationMethods values built by casting the numbers 8 and 16 to that enum type.
 */
namespace xaaom {
	internal static class SpecialAuthenticationMethods {
		public const Rebex.Net.Servers.Core.AuthenticationMethods Extended1 = (Rebex.Net.Servers.Core.AuthenticationMethods)8;
		public const Rebex.Net.Servers.Core.AuthenticationMethods Extended2 = (Rebex.Net.Servers.Core.AuthenticationMethods)16;
	}
}
