namespace Rebex {
	using A;

	/// <exclude />
	internal static class UTP {
		// Product ID and version information
		public static EB B() {
			// The two casts pass plain numbers into the EB constructor; 6586 triggers a
			// deprecation warning that is suppressed here.
			return new EB(
				(BB)4096,
				"SshShell",
#pragma warning disable 618
				6586,
#pragma warning restore 618
				"2017 R6.3",
				".NET 2.0-3.5",
				(NB)0
			);
		}
	}
}
