/*
 * Builds a trial license object for file transfer, filled with fixed product and build values.
 */
namespace evzpv
{
	/// <summary>
	/// Trial version license.
	/// </summary>
	internal static class TrialLicense
    {
        public static foltb Create()
        {
            // Each call builds a new instance; only the last argument marks it as trial.
            foltb license = new foltb(ucsxp.FileTransfer, "FileTransfer", 8943, "7.0.8943", ".NET Core 3.1", phlod.Trial);
            return license;
        }
    }
}
