namespace kqsdr
{
	/// <summary>
	/// Provides assembly libray identification information.
	/// </summary>
	internal static class ClientPackageData
	{
		/// <summary>
		/// Obtains library identification information for Rebex.SshShell.
		/// </summary>
		public static tflpx GetLibraryInfo()
		{
			// The numeric build value and the version string's last part are both 8865, so they
			// must change together.
			return new tflpx(jjehd.dryuh, "SshShell", 8865, "7.0.8865", ".NET Standard 2.1", dtftg.dsspe);
		}
	}
}
