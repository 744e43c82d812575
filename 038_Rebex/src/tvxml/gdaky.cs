/*
 * Shared int size constants and the message text used when an authentication tag check fails.
 */
namespace tvxml
{
	internal static class gdaky
	{
		public const int pistn = 8;
		
		public const int smloz = 16;
		
		public const int kgxib = 12;
		
		public const int hbfky = 16;
		
		public const string kuxgp = "Authentication tag check failed.";
	}
}
