/*
 * Returns a new fflut, built each call from fixed constant arguments.
 */
namespace lacdk
{
	internal static class mfphr
	{
		public static fflut eqtzf()
		{
			// The 9209 argument repeats the last part of "7.0.9209".
			return new fflut(yipup.FileTransfer, "FileTransfer", 9209, "7.0.9209", ".NET Framework 4.0-4.8", blfgd.FREE);
		}
	}
}
